/*
 * Exercises the game's scenes end to end: each test loads a scene by name through Host, sends it
 * command strings (script method calls, key presses, button press and release, field sets and
 * timed waits), then reads labels, sprites, active flags, transforms, PlayerPrefs and the
 * GlovalScripts statics. State carries between tests through those statics, Engine's fields and
 * Time.timeScale, so the constructor resets them before every test and parallel runs are turned
 * off. Several tests chain scenes, from main menu through level select and loading into a level
 * and back, to check that purchases, coins and stock counts survive each load through PlayerPrefs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/DESIGN.md, then the rules they rest on. Each test starts from an empty
// PlayerPrefs file, loads its scene through the host's registry and drives it as the host does.
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test; static fields
    /// keep their values across instances, which is why each one a test may touch is set back here.
    /// </summary>
    public JobTests()
    {
        // GetTempFileName creates a fresh empty file, so each test reads PlayerPrefs with no saved
        // keys unless it sets them itself before loading a scene.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
        Scenes.Register();
        Engine.quit = false;
        Time.timeScale = 1;
        GlovalScripts.next_bubble_window = GlovalScripts.fishing_chaching_flag = GlovalScripts.chache_Up_falg = false;
        GlovalScripts.pause_flag = GlovalScripts.match_bool_flag = GlovalScripts.ThrowBoolFlag = false;
        GlovalScripts.stick_Number = GlovalScripts.rope_Index = GlovalScripts.kambuk_num = GlovalScripts.fish_num = 0;
        GlovalScripts.fish_Positon = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Commands run strictly in order, so a "wait" placed after an action lets that action's timed
    /// effects play out before the next assertion.
    /// </summary>
    static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Do(command);
        }
    }

    /// <summary>
    /// Every helper looks the object up again by name on each call, so it sees the object in
    /// whatever scene is loaded at that moment.
    /// </summary>
    static bool Shown(string name) => Host.Find(name).activeSelf;
    static string Text(string name) => Host.Find(name).GetComponent<UILabel>().text;
    static string Sprite(string name) => Host.Find(name).GetComponent<UISprite>().spriteName;
    static Transform At(string name) => Host.Find(name).transform;
    /// <summary>
    /// The order is fixed as S, L, F, which the three-element assertions on counts depend on.
    /// </summary>
    static string[] Counts() => new[] { Text("S_num_lb"), Text("L_num_lb"), Text("F_num_lb") };

    [Fact]
    public void MainMenuStartsNewProgress()
    {
        Host.Load("main menu");
        Assert.Equal("10000", Text("wo_coin_label"));
        Assert.Equal(20, PlayerPrefs.GetInt("s_number_8"));
        // A fresh save marks slots 1, 4 and 7 with B_2_1 while slot 2 has no sprite name at all.
        Assert.Equal(new[] { "B_2_1", null, "B_2_1", "B_2_1" }, new[] { 1, 2, 4, 7 }.Select(i => Sprite("Stick_Sprite_" + i)));
        Assert.NotEmpty(Text("now_time_LB"));
    }

    [Fact]
    public void NegativeBalanceShowsZero()
    {
        // The balance is saved before loading, because the menu reads it when the scene starts.
        PlayerPrefs.SetInt("W_Coin", -50);
        Host.Load("main menu");
        Assert.Equal("0", Text("wo_coin_label"));
    }

    [Fact]
    public void ShopTabsShowTheChosenList()
    {
        Host.Load("main menu");
        Do("main.tools_func", "main.tools_button Line_Button");
        Assert.False(Shown("main_obj"));
        Assert.Equal(new[] { false, true, false }, new[] { "scroll_sprite", "line_scroll", "stick_scroll" }.Select(Shown));
        Assert.Equal(new[] { "4_2", "3_1", "2_2", "1_2" }, new[] { "Stick_Button", "Line_Button", "food_Button", "tools_Button" }.Select(Sprite));
        Do("main.tools_button tools_Button");
        Assert.Equal(new[] { true, false }, new[] { "scroll_sprite", "line_scroll" }.Select(Shown));
        Do("main.tools_back_func");
        Assert.Equal(new[] { false, true }, new[] { "tools_obj", "main_obj" }.Select(Shown));
    }

    [Fact]
    public void ShopBuysAndEquipsAnItem()
    {
        Host.Load("main menu");
        Do("main.tools_func", "main.tools_stick_select Stick_Sprite_5");
        // Sprite slot 5 costs 600, so buying it from the default 10000 leaves 9400.
        Assert.Equal(new[] { "+ 10 %", "- 600$", "buy" }, new[] { "chLabel_1", "chLabel_2", "buy_label_change" }.Select(Text));
        Assert.Equal("Line_3", Sprite("ch_sprite"));
        Do("main.tools_buy");
        Assert.Equal("9400", Text("wo_coin_label"));
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("Rope_selected_1"), GlovalScripts.rope_Index));
        Assert.False(Shown("buy_Ok_button"));
        // The tabs wait while the fill runs; then the OK button shows.
        Do("main.tools_button Stick_Button", "wait 2");
        Assert.Equal("4_2", Sprite("Stick_Button"));
        Assert.True(Shown("buy_Ok_button"));
        Assert.Equal(0, At("sprite_Alam").localPosition.x);
        // The alarm sprite slides from x 0 to -1500, and 1.1 seconds is enough for it to arrive.
        Do("main.alam_buttn", "wait 1.1");
        Assert.Equal(-1500, At("sprite_Alam").localPosition.x);
    }

    [Fact]
    public void ShopChargesOnlyForNewItemsItCanPay()
    {
        PlayerPrefs.SetInt("W_Coin", 500);
        Host.Load("main menu");
        // At 500 coins slot 2 cannot be paid for, so the balance, the saved selection and
        // stick_Number all stay at 0 or 500, while the fill is still shown full.
        Do("main.tools_stick_select Stick_Sprite_2", "main.tools_buy");
        Assert.Equal(("500", 0, 0), (Text("wo_coin_label"), PlayerPrefs.GetInt("Stick_selected_1"), GlovalScripts.stick_Number));
        Assert.Equal(1f, Host.Find("buy_slider_sprite").GetComponent<UISprite>().fillAmount);
        // Slot 7 is already in use on a fresh save, so buying it again charges nothing.
        Do("main.tools_stick_select Stick_Sprite_7", "main.tools_buy");
        Assert.Equal(("500", "In use"), (Text("wo_coin_label"), Text("buy_label_change")));
    }

    [Fact]
    public void EquippedLineAndLureKeepTheirOwnSlots()
    {
        Host.Load("main menu");
        // Slots 2, 5, 4 and 9 are bought in turn; slot 4 takes rope_Index back to 0 after slot 5
        // set it to 1, while slot 2 sets the stick and slot 9 the lure.
        Do("main.tools_stick_select Stick_Sprite_2", "main.tools_buy", "main.tools_stick_select Stick_Sprite_5", "main.tools_buy");
        Do("main.tools_stick_select Stick_Sprite_4", "main.tools_buy", "main.tools_stick_select Stick_Sprite_9", "main.tools_buy");
        Assert.Equal((1, 0, 2), (GlovalScripts.stick_Number, GlovalScripts.rope_Index, GlovalScripts.kambuk_num));
        // A trip into level 1 and back to the menu must leave all three equipped values as they
        // were.
        Do("main.main_Func", "levelSelect.Level_1_Func", "wait 0.2", "switchCamera.main_menu");
        Assert.Equal((1, 0, 2), (GlovalScripts.stick_Number, GlovalScripts.rope_Index, GlovalScripts.kambuk_num));
        Do("main.tools_stick_select Stick_Sprite_9");
        Assert.Equal("bought", Text("buy_label_change"));
        // Slot 5 was bought earlier but was replaced in the same slot by slot 4, so it offers
        // "buy" again.
        Do("main.tools_stick_select Stick_Sprite_5");
        Assert.Equal("buy", Text("buy_label_change"));
        // Buying slot 7 resets only kambuk_num to 0, leaving the stick and line choices untouched.
        Do("main.tools_stick_select Stick_Sprite_7", "main.tools_buy");
        Assert.Equal((1, 0, 0, "In use"), (GlovalScripts.stick_Number, GlovalScripts.rope_Index, GlovalScripts.kambuk_num, Text("buy_label_change")));
    }

    [Fact]
    public void ScoreBoardShowsSavedCatches()
    {
        // Row 1 gets a name but no score, so its score label is expected to show an empty string.
        PlayerPrefs.SetString("name0", "amur");
        PlayerPrefs.SetInt("score0", 70);
        PlayerPrefs.SetString("ctime0", "today");
        PlayerPrefs.SetString("name1", "stingray");
        Host.Load("main menu");
        Do("main.Scoreboard_func");
        Assert.Equal(new[] { true, false }, new[] { "scoreboard_obj", "main_obj" }.Select(Shown));
        Assert.Equal(new[] { "amur", "70", "today", "stingray", "" }, new[] { "score_name[0]", "score_score[0]", "score_date[0]", "score_name[1]", "score_score[1]" }.Select(Text));
        Do("main.back_func");
        Assert.Equal(new[] { false, true }, new[] { "scoreboard_obj", "main_obj" }.Select(Shown));
    }

    [Fact]
    public void QuitAsksFirst()
    {
        Host.Load("main menu");
        // Escape opens the exit dialog and hides first_Obj; No must undo that without quitting,
        // and only Exit_Func followed by Exit_yes sets Engine.quit.
        Do("key Escape");
        Assert.Equal(new[] { true, false }, new[] { "exit_Obj", "first_Obj" }.Select(Shown));
        Do("main.Exit_no");
        Assert.Equal(new[] { false, true }, new[] { "exit_Obj", "first_Obj" }.Select(Shown));
        Assert.False(Engine.quit);
        Do("main.Exit_Func", "main.Exit_yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LevelSelectGoesToLoadingOrBack()
    {
        Host.Load("main menu");
        Do("main.main_Func");
        Assert.Equal(("Level_Select", "10000"), (Engine.scene, Text("wo_coin_label")));
        // Button 3 stores level_select 4; the loading test below maps 4 to newLevel_3.
        Do("levelSelect.Level_3_Func");
        Assert.Equal(("loading", 4), (Engine.scene, GlovalScripts.level_select));
        Host.Load("Level_Select");
        Do("key Escape");
        Assert.Equal("main menu", Engine.scene);
    }

    [Fact]
    public void LoadingLoadsTheChosenLevel()
    {
        // Each pass maps level_select to newLevel_(level - 1), so 2, 3 and 4 load newLevel_1,
        // newLevel_2 and newLevel_3.
        for (int level = 2; level <= 4; level++)
        {
            GlovalScripts.level_select = level;
            Host.Load("loading");
            UISlider slider = Host.Find("slider").GetComponent<UISlider>();
            Do("wait 0");
            // After the first frame the slider stands at 0.3, checked to three decimal places, and
            // 0.1 seconds later the level scene is loaded.
            Assert.Equal(0.3f, slider.value, 3);
            Do("wait 0.1");
            Assert.Equal("newLevel_" + (level - 1), Engine.scene);
        }
    }

    [Fact]
    public void ResultViewsFollowTheRound()
    {
        PlayerPrefs.SetInt("W_Coin", 100);
        // The flag is set before loading, so the view chosen at start already has objects[0]
        // hidden and objects[1] and the catch sprite shown.
        GlovalScripts.fishing_chaching_flag = true;
        Host.Load("newLevel_1");
        Assert.Equal(new[] { false, true, true }, new[] { "objects[0]", "objects[1]", "buler_sprite_obj" }.Select(Shown));
        GlovalScripts.fishing_chaching_flag = false;
        GlovalScripts.next_bubble_window = true;
        // fish_num 5 selects second_fish[5] to be shown while its neighbour second_fish[4] stays
        // hidden.
        GlovalScripts.fish_num = 5;
        Do("wait 0");
        Assert.Equal(new[] { true, true, false, true, true, false, false }, new[] { "objects[2]", "second_fish[5]", "second_fish[4]", "shell_bttn", "miss_bttn", "next_match_button", "start_UI" }.Select(Shown));
        Assert.Equal(new[] { "20", "20", "20" }, Counts());
        Assert.Equal("100", Text("show_Coin"));
        // Once a match is flagged, the next-match button replaces the sell button.
        GlovalScripts.match_bool_flag = true;
        Do("wait 0");
        Assert.Equal(new[] { true, false }, new[] { "next_match_button", "shell_bttn" }.Select(Shown));
    }

    [Fact]
    public void SellingAddsTheFishCoins()
    {
        PlayerPrefs.SetInt("W_Coin", 100);
        GlovalScripts.one_fish_coin = 50;
        Host.Load("newLevel_1");
        // The coin label counts up rather than jumping: 105 right after selling, the full 100 + 50
        // = 150 after half a second.
        Do("switchCamera.shell_Jo_func");
        Assert.Equal("105", Text("show_Coin"));
        Do("wait 0.5");
        Assert.Equal("150", Text("show_Coin"));
        // Engine.loaded counts scene loads, so a difference of one shows the level reloaded once
        // after the count finished, with 150 saved.
        int loaded = Engine.loaded;
        Do("wait 0.6");
        Assert.Equal((loaded + 1, "150", 150), (Engine.loaded, Text("show_Coin"), PlayerPrefs.GetInt("W_Coin")));
        Host.Load("main menu");
        Assert.Equal("150", Text("wo_coin_label"));
    }

    [Fact]
    public void BestCatchTableKeepsTheHighestScores()
    {
        Host.Load("newLevel_1");
        (int fish, int coin)[] catches = { (7, 40), (10, 40), (7, 30) };
        foreach ((int fish, int coin) in catches)
        {
            (GlovalScripts.fish_num, GlovalScripts.one_fish_coin) = (fish, coin);
            Do("switchCamera.score_count_btn_press_func");
            Assert.Equal("newLevel_1", Engine.scene);
        }
        Assert.Equal(40, PlayerPrefs.GetInt("score0"));
        // A higher coin value, 90, then takes row 0 and a 40 sits in row 1, while row 2 is left
        // with no name.
        GlovalScripts.one_fish_coin = 90;
        Do("switchCamera.Score_count_And_Main_Menu_func");
        Assert.Equal("main menu", Engine.scene);
        Assert.Equal(("amur", 90, "stingray", 40, ""), (PlayerPrefs.GetString("name0"), PlayerPrefs.GetInt("score0"),
            PlayerPrefs.GetString("name1"), PlayerPrefs.GetInt("score1"), PlayerPrefs.GetString("name2")));
    }

    [Fact]
    public void RetryUsesUpTheEquippedTackle()
    {
        Host.Load("main menu");
        // Buying slot 5 equips a line before entering level 1, where all three stock counts start
        // at 20.
        Do("main.tools_stick_select Stick_Sprite_5", "main.tools_buy", "main.main_Func", "levelSelect.Level_1_Func", "wait 0.2");
        Assert.Equal(new[] { "20", "20", "20" }, Counts());
        // The slowed time scale shows that each retry brings the level back at normal speed.
        Time.timeScale = 0.2f;
        // Two retries use up one of each equipped item per retry, taking every count from 20 to 18
        // and saving s_number_4 as 18.
        Do("switchCamera.Shell_Again_Func_Restart", "switchCamera.Shell_Again_Func_Restart");
        Assert.Equal(new[] { "18", "18", "18" }, Counts());
        Assert.Equal((1f, 18, 20), (Time.timeScale, PlayerPrefs.GetInt("s_number_4"), PlayerPrefs.GetInt("s_number_3")));
        // With slot 4 equipped instead, the middle count reads that item's own stock, still 20,
        // while the other two keep 18.
        Do("switchCamera.main_menu", "main.tools_stick_select Stick_Sprite_4", "main.tools_buy", "main.main_Func", "levelSelect.Level_1_Func", "wait 0.2");
        Assert.Equal(new[] { "18", "20", "18" }, Counts());
    }

    [Fact]
    public void RestartsReloadAtNormalSpeed()
    {
        Host.Load("newLevel_2");
        // Each of the three restart methods must reload newLevel_2 exactly once and restore time
        // scale 1 from 0.2.
        foreach (string restart in new[] { "Restart_Jo_func", "Put_out_func", "Shell_Again_Func" })
        {
            Time.timeScale = 0.2f;
            int loaded = Engine.loaded;
            Do("switchCamera." + restart);
            Assert.Equal((loaded + 1, "newLevel_2", 1f), (Engine.loaded, Engine.scene, Time.timeScale));
        }
        // When a match is flagged, restarting also raises match_stop_flag.
        GlovalScripts.match_bool_flag = true;
        GlovalScripts.match_stop_flag = false;
        Do("switchCamera.Restart_Jo_func");
        Assert.True(GlovalScripts.match_stop_flag);
    }

    [Fact]
    public void SwitchCyclesTheViews()
    {
        Host.Load("newLevel_1");
        switchCamera views = (switchCamera)Host.Script("switchCamera");
        // A level starts with objects[0] shown, so successive switches show objects[1],
        // objects[2], then objects[0] again, one at a time.
        foreach (int shown in new[] { 1, 2, 0 })
        {
            views.swichCmFunc();
            Assert.Equal(Enumerable.Range(0, 3).Select(i => i == shown), Enumerable.Range(0, 3).Select(i => Shown("objects[" + i + "]")));
        }
    }

    [Fact]
    public void RodFollowsTheFishAndTheReel()
    {
        // The fish position is set before loading; with the fish at x -10 the rod settles at
        // angles x 30 and z 35 within a second.
        GlovalScripts.fish_Positon = new Vector3(-10, 0, 0);
        Host.Load("newLevel_1");
        Do("wait 1");
        Assert.Equal((30, 35), ((int)Math.Round(At("fishing_stick").localEulerAngles.x), (int)Math.Round(At("fishing_stick").localEulerAngles.z)));
        // Holding the reel tilts the rod to between 50 and 60 degrees on z, and releasing it
        // brings it back to 35.
        Do("press reel_button", "wait 1");
        Assert.InRange(At("fishing_stick").localEulerAngles.z, 50, 60);
        Do("release reel_button", "wait 1");
        Assert.Equal(35, At("fishing_stick").localEulerAngles.z, 0);
        // A catch snaps the rod to 80 on z within one frame.
        GlovalScripts.fishing_chaching_flag = true;
        Do("wait 0");
        Assert.Equal(80, At("fishing_stick").localEulerAngles.z, 1);
        // While paused, pressing the reel for a second leaves the rod at 80.
        GlovalScripts.pause_flag = true;
        GlovalScripts.fishing_chaching_flag = false;
        Do("press reel_button", "wait 1");
        Assert.Equal(80, At("fishing_stick").localEulerAngles.z, 1);
    }

    [Fact]
    public void LandingLiftsTheFishThenShowsTheResult()
    {
        Host.Load("newLevel_1");
        // Setting dd starts the landing: after 2.5 seconds the fish is between 15 and 18 high with
        // no result yet, and two seconds later the result window opens with objects[2] shown.
        Do("set fishingAnimation.dd true", "wait 2.5");
        Assert.InRange(At("fish").position.y, 15, 18);
        Assert.False(GlovalScripts.next_bubble_window);
        Do("wait 2");
        Assert.True(GlovalScripts.next_bubble_window);
        Assert.True(Shown("objects[2]"));
    }

    [Fact]
    public void CameraCastViewAndFollowers()
    {
        GlovalScripts.ThrowBoolFlag = true;
        Host.Load("newLevel_1");
        // With ThrowBoolFlag set at load, the fish camera starts at x 31 and y 333 degrees.
        Assert.Equal((31, 333), ((int)Math.Round(At("fish_camera").eulerAngles.x), (int)Math.Round(At("fish_camera").eulerAngles.y)));
        Do("wait 1");
        // The field-of-view tween is part way, between 45 and 59, after one second and reaches 60
        // by five, while the camera turns on y.
        Assert.InRange(Host.Find("camera").GetComponent<TweenFOV>().fieldOfView, 45, 59);
        Assert.InRange(At("camera").eulerAngles.y, 5, 30);
        Do("wait 4");
        Assert.Equal(60, Host.Find("camera").GetComponent<TweenFOV>().fieldOfView, 1);
        Assert.InRange(At("camera").eulerAngles.x, 15, 16.5f);
        Assert.InRange(At("camera").eulerAngles.y, 160, 176.7f);
        // Moving the fish to (8, 6, 4) must turn fish_spot to x 0 and y 90 within one frame.
        At("fish").position = new Vector3(8, 6, 4);
        Do("wait 0");
        Assert.Equal((0, 90), ((int)Math.Round(At("fish_spot").eulerAngles.x), (int)Math.Round(At("fish_spot").eulerAngles.y)));
    }

    [Fact]
    public void SceneryMoves()
    {
        Host.Load("newLevel_1");
        // The light travels through x -9 to 0 by 0.3 seconds and is gone from the scene objects by
        // 0.6.
        Do("wait 0.3");
        Assert.InRange(At("light").position.x, -9, 0);
        Do("wait 0.3");
        Assert.DoesNotContain(Engine.objects, o => o.name == "light");
        Assert.NotEqual(0, At("fish").eulerAngles.y);
        // The first five samples may rock freely; from three seconds on the boat's z must stay
        // within about half a degree of level, on either side of 0/360.
        for (int i = 0; i < 12; i++)
        {
            Do("wait 0.5");
            float z = At("boat").eulerAngles.z;
            Assert.True(i < 5 || z < 0.51f || z > 359.49f, "boat at " + z);
        }
        Assert.Equal(At("fish").position.z, At("rope").position.z);
        // Opening the result window slows time to 0.2, and reloading the level restores 1.
        GlovalScripts.next_bubble_window = true;
        Do("wait 1");
        Assert.Equal(0.2f, Time.timeScale);
        Host.Load("newLevel_1");
        Assert.Equal(1f, Time.timeScale);
    }
}
