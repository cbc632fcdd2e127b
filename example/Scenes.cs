// The game's scenes, built in code as the editor would build them: every object the scripts use,
// each inspector reference wired, arrays of the sizes the code indexes and the start-up active
// states that the code expects. "match_scene" has no scripts in this code and is not registered.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builders make objects with new GameObject, whose constructor appends them to Engine.objects, so
/// build order is also the order of printing and of running.
/// </summary>
public static class Scenes
{
    // The panel each object is drawn on: an object is seen only while it and its panels are
    // active. This is for printing alone; the engine has no parenting.
    static readonly Dictionary<GameObject, GameObject> panels = new Dictionary<GameObject, GameObject>();

    /// <summary>
    /// Must run before the host's first Load, since Engine.Load indexes Engine.scenes by name and
    /// Application.LoadLevel accepts only registered names; the three levels share one builder and
    /// start identical.
    /// </summary>
    public static void Register()
    {
        Scene("main menu", MainMenu);
        Scene("Level_Select", () => Add<levelSelect>("levelSelect").wo_coin_label = Add<UILabel>("wo_coin_label"));
        Scene("loading", () => Add<LoadingScript>("LoadingScript").slider = Add<UISlider>("slider").gameObject);
        Scene("newLevel_1", Level);
        Scene("newLevel_2", Level);
        Scene("newLevel_3", Level);
    }

    static void Scene(string name, System.Action build)
    {
        // Clearing first keeps panel entries of the previous scene's objects out of the new one.
        Engine.scenes[name] = () =>
        {
            panels.Clear();
            build();
        };
    }

    public static bool Shown(GameObject o)
    {
        // Walks up the panels: score_name[0] is active, but scoreboard_obj starts inactive, so it
        // stays hidden until that is activated, and then only while first_Obj is active too. Every
        // panel is built before the objects on it, so the walk ends.
        return o.activeSelf && (!panels.TryGetValue(o, out GameObject panel) || Shown(panel));
    }

    static GameObject Obj(string name, GameObject panel = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        if (panel != null)
        {
            panels[o] = panel;
        }
        // A new object starts active, so only false changes anything; components on an inactive
        // object get no OnEnable until it is activated.
        o.SetActive(active);
        return o;
    }

    static T Add<T>(string name, GameObject panel = null, bool active = true) where T : Component, new()
    {
        // On an active object the component's OnEnable runs here, before the builder assigns its
        // fields; Start comes in the first frame, after all wiring.
        return Obj(name, panel, active).AddComponent<T>();
    }

    static T[] Many<T>(string name, int count, GameObject panel) where T : Component, new()
    {
        // Elements are named with their index, as score_name[3], so host commands can find each;
        // they are active and rely on the panel to be seen.
        return Enumerable.Range(0, count).Select(i => Add<T>(name + "[" + i + "]", panel)).ToArray();
    }

    // The shop's item buttons Stick_Sprite_first .. first+2, each with its sprite.
    static UISprite[] Items(int first, GameObject list)
    {
        // Numbers go on across the lists, 1..3, 4..6 and 7..9, so each name is unique for
        // Host.Find; the sprite comes before the UIButton so a normalSprite set later reaches it.
        return Enumerable.Range(first, 3).Select(i =>
        {
            UISprite sprite = Add<UISprite>("Stick_Sprite_" + i, list);
            sprite.gameObject.AddComponent<UIButton>();
            return sprite;
        }).ToArray();
    }

    static void MainMenu()
    {
        Add<gettime>("gettime");
        main m = Add<main>("main");
        m.first_Obj = Obj("first_Obj");
        m.exit_Obj = Obj("exit_Obj", null, false);
        m.main_obj = Obj("main_obj", m.first_Obj);
        m.wo_coin_label = Add<UILabel>("wo_coin_label", m.first_Obj);
        m.now_time_LB = Add<UILabel>("now_time_LB", m.first_Obj);
        m.throw_Label_obj = Obj("throw_Label_obj", m.main_obj);
        m.start_label_obj = Obj("start_label_obj", m.main_obj);
        m.throw_Big_Fish_Val_label = Add<UILabel>("throw_Big_Fish_Val_label", m.main_obj);

        m.scoreboard_obj = Obj("scoreboard_obj", m.first_Obj, false);
        m.score_name = Many<UILabel>("score_name", 12, m.scoreboard_obj);
        m.score_date = Many<UILabel>("score_date", 12, m.scoreboard_obj);
        m.score_score = Many<UILabel>("score_score", 12, m.scoreboard_obj);

        // The shop opens on the tools tab, with the overview shown and the item lists hidden.
        GameObject tools = m.tools_obj = Obj("tools_obj", m.first_Obj, false);
        string[] tabs = { "Stick_Button", "Line_Button", "food_Button", "tools_Button" };
        // Tab i gets (4 - i) plus _2, the last plus _1, so tools_Button, the tab the shop opens
        // on, alone shows 1_1; the sprite comes first so the setter copies the name onto it.
        m.tools_bttn = tabs.Select((name, i) =>
        {
            UIButton tab = Add<UISprite>(name, tools).gameObject.AddComponent<UIButton>();
            tab.normalSprite = (4 - i) + (i == 3 ? "_1" : "_2");
            return tab;
        }).ToArray();
        m.scroll_sprite = Obj("scroll_sprite", tools);
        m.stick_bttn_1 = Many<UISprite>("stick_bttn_1", 3, m.scroll_sprite);
        m.line_bttn_1 = Many<UISprite>("line_bttn_1", 3, m.scroll_sprite);
        m.food_bttn_1 = Many<UISprite>("food_bttn_1", 3, m.scroll_sprite);
        m.stick_scroll = Obj("stick_scroll", tools, false);
        m.line_scroll = Obj("line_scroll", tools, false);
        m.food_scroll = Obj("food_scroll", tools, false);
        m.stick_bttn = Items(1, m.stick_scroll);
        m.line_bttn = Items(4, m.line_scroll);
        m.food_bttn = Items(7, m.food_scroll);

        m.buy_sprite = Obj("buy_sprite", tools, false);
        m.ch_sprite = Add<UISprite>("ch_sprite", m.buy_sprite);
        m.chLabel_1 = Add<UILabel>("chLabel_1", m.buy_sprite);
        m.chLabel_2 = Add<UILabel>("chLabel_2", m.buy_sprite);
        // The object is named Buy_button, not after the field; host commands use the object name.
        m.Buy_button_sprite = Add<UISprite>("Buy_button", m.buy_sprite);
        m.buy_label_change = Add<UILabel>("buy_label_change", m.buy_sprite);

        // The purchase alert waits off screen until tools_buy slides it in.
        m.sprite_Alam = Obj("sprite_Alam", tools);
        // With no parenting this is the world position too, printed as pos (-1500.00, 0.00, 0.00)
        // once the tools panel shows.
        m.sprite_Alam.transform.localPosition = new Vector3(-1500, 0, 0);
        m.last_alam_sprite = Add<UISprite>("last_alam_sprite", m.sprite_Alam);
        m.last_label = Add<UILabel>("last_label", m.sprite_Alam);
        m.buy_slider_sprite = Add<UISprite>("buy_slider_sprite", m.sprite_Alam);
        m.buy_Ok_button = Obj("buy_Ok_button", m.sprite_Alam, false);
    }

    static void Level()
    {
        switchCamera sc = Add<switchCamera>("switchCamera");
        // The fishing view, the reel view and the result view.
        sc.objects = new[] { Obj("objects[0]"), Obj("objects[1]", null, false), Obj("objects[2]", null, false) };
        sc.second_fish = Enumerable.Range(0, 13).Select(i =>
        {
            // The thirteen fish start inactive on the inactive result view, so their components
            // get neither OnEnable nor Start until each is activated.
            MegaBend bend = Add<MegaBend>("second_fish[" + i + "]", sc.objects[2], false);
            bend.gameObject.AddComponent<fishOncePlay>();
            return bend.gameObject;
        }).ToArray();
        sc.buler_sprite_obj = Obj("buler_sprite_obj", null, false);
        sc.start_UI = Obj("start_UI");
        sc.tools_show_coin_lb = Add<UILabel>("tools_show_coin_lb", sc.start_UI);
        // These labels are on no panel, but the host skips a label object whose text is empty and
        // which prints nothing else, so they appear once text is set.
        sc.S_num_lb = Add<UILabel>("S_num_lb");
        sc.L_num_lb = Add<UILabel>("L_num_lb");
        sc.F_num_lb = Add<UILabel>("F_num_lb");
        sc.show_Coin = Add<UILabel>("show_Coin");
        sc.mm_UI = Obj("mm_UI", null, false);
        sc.shell_bttn = Obj("shell_bttn", sc.mm_UI);
        sc.miss_bttn = Obj("miss_bttn", sc.mm_UI);
        // Shell and miss buttons show once mm_UI is activated; next_match_button needs its own
        // activation too.
        sc.next_match_button = Obj("next_match_button", sc.mm_UI, false);

        GameObject fish = Obj("fish");
        fish.transform.position = new Vector3(0, -3, 12);
        fish.AddComponent<fishingAnimation>().animCp = new[] { new AnimationClip() };
        fish.AddComponent<fishRound>();
        Add<fishUpoRound>("fish_2").transform.position = new Vector3(5, -4, 16);

        fishingStickMove rod = Add<fishingStickMove>("fishing_stick");
        rod.transform.position = new Vector3(0.5f, 2, 1);
        // The host's press and release find this component through GetComponent<UIButtonColor>,
        // since UIButton derives from it, and set pressWhat on this instance.
        rod.btcolor = Add<UIButton>("reel_button", sc.start_UI);

        cameraLookRot cam = Add<cameraLookRot>("camera");
        cam.transform.position = new Vector3(0, 4, 0);
        cam.fish_Obj = fish;
        cam.camera_direction = Obj("camera_direction");
        cam.camera_direction.transform.eulerAngles = new Vector3(10, 150, 0);
        cmFollow follow = Add<cmFollow>("fish_camera");
        follow.target_Fish = fish;
        follow.transform.position = new Vector3(3, 1, 6);
        lookfish spot = Add<lookfish>("fish_spot");
        spot.fish = fish.transform;
        spot.transform.position = new Vector3(-2, 6, 4);

        Add<boat_jindong>("boat");
        Add<RopPos>("rope").Pos = fish;
        Add<RopeTopScript>("rope_top").RopTopPosGob = rod.gameObject;

        LightScript light = Add<LightScript>("light");
        light.Start_Obj = Obj("light_start");
        light.Start_Obj.transform.position = new Vector3(-10, 20, 30);
        light.End_Obj = Obj("light_end");
        light.End_Obj.transform.position = new Vector3(10, 20, 30);
    }
}
