/*
 * Runs the title screen of a fishing game and its gear shop, keeping coins and owned and equipped
 * gear in PlayerPrefs. Start gives every PlayerPrefs key a default and copies the equipped indexes
 * into GlovalScripts. Each frame, Update repaints the buttons of owned items, clamps and shows the
 * coin balance, and writes the equipped indexes back. In the shop, tools_stick_select stores a 0–8
 * catalog index in stick_Receive_number and fills the preview. tools_buy then either equips an
 * owned item, or charges coins, marks the item owned and starts a progress bar. Update fills that
 * bar until the OK button appears.
 */
using UnityEngine;

/// <summary>
/// Most methods read and write PlayerPrefs on every call instead of caching values, so a purchase
/// made in tools_buy shows in the coin label and on the buttons on the next frame.
/// </summary>
public class main : MonoBehaviour {
    private bool wait_falg;
    public GameObject tools_obj;
    public GameObject main_obj;
    public GameObject scroll_sprite;
    public GameObject buy_sprite;
    public GameObject sprite_Alam;

    /// <summary>
    /// Preview sprite in the buy panel. tools_stick_select always sets it to the same sprite name
    /// as last_alam_sprite.
    /// </summary>
    public UISprite ch_sprite;
    public UISprite last_alam_sprite;

    public UILabel chLabel_1;
    public UILabel chLabel_2;
    public UILabel last_label;
    /// <summary>
    /// Catalog index of the item last picked in tools_stick_select: 0–2 are rods, 3–5 lines and 6–8
    /// lures. tools_buy branches on these ranges. The field starts at 0, so a buy before any pick
    /// acts on the first rod.
    /// </summary>
    int stick_Receive_number;

    int rope_Index;
    /// <summary>
    /// Purchase progress bar. tools_buy resets it to 0 after a successful charge, and Update fills
    /// it.
    /// </summary>
    public UISprite buy_slider_sprite;
    /// <summary>
    /// Hidden while the purchase bar fills and shown again by Update once the fill reaches 1.
    /// </summary>
    public GameObject buy_Ok_button;
    public GameObject stick_scroll, line_scroll, food_scroll;

    public GameObject throw_Label_obj;
    public GameObject start_label_obj;
    /// <summary>
    /// Buy button text: "buy", "bought" or "In use", written by tools_stick_select and tools_buy.
    /// </summary>
    public UILabel buy_label_change;
    public UILabel wo_coin_label;

    public UILabel throw_Big_Fish_Val_label;

    /// <summary>
    /// While this is true, Update grows buy_slider_sprite by 0.01 per frame and tools_button
    /// ignores tab presses. tools_buy sets it after a charge, and Update clears it when the bar is
    /// full.
    /// </summary>
    public bool pross_sprite_flag = false;

    /// <summary>
    /// Tab buttons in the order rod, line, food, tools, as tools_button addresses them. The pressed
    /// tab gets its "_1" sprite and the other three their "_2" sprite.
    /// </summary>
    public UIButton[] tools_bttn;
    /// <summary>
    /// Price of the current purchase, set for each catalog index in tools_buy before the coin
    /// check.
    /// </summary>
    int minuse_val;

    /// <summary>
    /// Owned flags loaded in Start. Slot 0 of each kind defaults to 1, so the first rod, line and
    /// lure are owned from the first run. Later checks read PlayerPrefs, not these fields.
    /// </summary>
    int stick_selected_0, stick_selected_1, stick_selected_2;

    int rope_selected_0, rope_selected_1, rope_selected_2;
    int food_selected_1, food_selected_2;

    int food_selected_0;
    /// <summary>
    /// Nine counters loaded from s_number_0 to s_number_8 with a default of 20 and written straight
    /// back in Start.
    /// </summary>
    int first_left_0, first_left_1, first_left_2;
    int first_left_3, first_left_4, first_left_5;
    int first_left_6, first_left_7, first_left_8;

    /// <summary>
    /// Buy button background, set to btn_B3 whenever tools_buy equips an item or finds it already
    /// equipped.
    /// </summary>
    public UISprite Buy_button_sprite;

    /// <summary>
    /// Paired button sprites for the three rods. Update gives both entries of a slot the owned look
    /// once its flag is 1. The line and food arrays are paired the same way, and each array needs
    /// at least three entries.
    /// </summary>
    public UISprite[] stick_bttn;
    public UISprite[] stick_bttn_1;
    public UISprite[] line_bttn;
    public UISprite[] line_bttn_1;
    public UISprite[] food_bttn;
    public UISprite[] food_bttn_1;

    public GameObject scoreboard_obj;
    public GameObject first_Obj;
    public GameObject exit_Obj;

    public UILabel now_time_LB;
    string now_time;
    private float wait_time = 0.1f;
    /// <summary>
    /// Scoreboard rows. Scoreboard_func writes indexes 0 to 11 of each array, so each needs at
    /// least 12 entries.
    /// </summary>
    public UILabel[] score_name;
    public UILabel[] score_date;
    public UILabel[] score_score;


    // Use this for initialization
    void Start () {

        // Item counts default to 20 when their keys are missing. Writing them straight back stores
        // those defaults, so later reads find the keys.
        GlovalScripts.left_S = PlayerPrefs.GetInt("s_number", 20);
        GlovalScripts.left_L = PlayerPrefs.GetInt("r_number", 20);
        GlovalScripts.left_F = PlayerPrefs.GetInt("f_number", 20);



        PlayerPrefs.SetInt("s_number", GlovalScripts.left_S);
        PlayerPrefs.SetInt("r_number", GlovalScripts.left_L);
        PlayerPrefs.SetInt("f_number", GlovalScripts.left_F);


        // A value of 1 marks the item as owned. Only slot 0 of each kind starts owned.
        stick_selected_0 = PlayerPrefs.GetInt("Stick_selected_0", 1);
        stick_selected_1 = PlayerPrefs.GetInt("Stick_selected_1", 0);
        stick_selected_2 = PlayerPrefs.GetInt("Stick_selected_2", 0);


        rope_selected_0 = PlayerPrefs.GetInt("Rope_selected_0", 1);
        rope_selected_1 = PlayerPrefs.GetInt("Rope_selected_1", 0);
        rope_selected_2 = PlayerPrefs.GetInt("Rope_selected_2", 0);

        food_selected_0 = PlayerPrefs.GetInt("food_selected_0", 1);
        food_selected_1 = PlayerPrefs.GetInt("food_selected_1", 0);
        food_selected_2 = PlayerPrefs.GetInt("food_selected_2", 0);


        PlayerPrefs.SetInt("Stick_selected_0", stick_selected_0);
        PlayerPrefs.SetInt("Stick_selected_1", stick_selected_1);
        PlayerPrefs.SetInt("Stick_selected_2", stick_selected_2);


        PlayerPrefs.SetInt("Rope_selected_0", rope_selected_0);
        PlayerPrefs.SetInt("Rope_selected_1", rope_selected_1);
        PlayerPrefs.SetInt("Rope_selected_2", rope_selected_2);


        PlayerPrefs.SetInt("food_selected_0", food_selected_0);
        PlayerPrefs.SetInt("food_selected_1", food_selected_1);
        PlayerPrefs.SetInt("food_selected_2", food_selected_2);

        first_left_0 = PlayerPrefs.GetInt("s_number_0", 20);
        first_left_1 = PlayerPrefs.GetInt("s_number_1", 20);
        first_left_2 = PlayerPrefs.GetInt("s_number_2", 20);

        first_left_3 = PlayerPrefs.GetInt("s_number_3", 20);
        first_left_4 = PlayerPrefs.GetInt("s_number_4", 20);
        first_left_5 = PlayerPrefs.GetInt("s_number_5", 20);

        first_left_6 = PlayerPrefs.GetInt("s_number_6", 20);
        first_left_7 = PlayerPrefs.GetInt("s_number_7", 20);
        first_left_8 = PlayerPrefs.GetInt("s_number_8", 20);

        PlayerPrefs.SetInt("s_number_0", first_left_0);
        PlayerPrefs.SetInt("s_number_1", first_left_1);
        PlayerPrefs.SetInt("s_number_2", first_left_2);
        PlayerPrefs.SetInt("s_number_3", first_left_3);
        PlayerPrefs.SetInt("s_number_4", first_left_4);
        PlayerPrefs.SetInt("s_number_5", first_left_5);
        PlayerPrefs.SetInt("s_number_6", first_left_6);
        PlayerPrefs.SetInt("s_number_7", first_left_7);
        PlayerPrefs.SetInt("s_number_8", first_left_8);



        // A fresh install starts with 10000 coins. A negative stored balance is reset to 0 in both
        // PlayerPrefs and GlovalScripts.
        GlovalScripts.all_coin = PlayerPrefs.GetInt("W_Coin", 10000);

        PlayerPrefs.SetInt("W_Coin", GlovalScripts.all_coin);

        if (GlovalScripts.all_coin < 0) {
            PlayerPrefs.SetInt("W_Coin", 0);

            GlovalScripts.all_coin = 0;
        }

        if (GlovalScripts.all_coin == 111111111101) {
            PlayerPrefs.SetInt("W_Coin", 100000);

            GlovalScripts.all_coin = PlayerPrefs.GetInt("W_Coin");
        }

        else {

            // After this branch, GlovalScripts.all_coin equals the stored W_Coin value.
            GlovalScripts.all_coin = PlayerPrefs.GetInt("W_Coin");
        }

        // A stored 0, which is also the default when the key is missing, is replaced by 6. This
        // index therefore never stays 0 after Start.
        GlovalScripts.gv_store_fish_num_pros = PlayerPrefs.GetInt("gv_fish_tool_index", 0);

        if (GlovalScripts.gv_store_fish_num_pros == 0) {
            PlayerPrefs.SetInt("gv_fish_tool_index", 6);
            GlovalScripts.gv_store_fish_num_pros = PlayerPrefs.GetInt("gv_fish_tool_index");
        }


        // This writes 0 for any slot that is not stored yet, so the reads below always find stick_selected_0 key.
        PlayerPrefs.SetInt("stick_Num", PlayerPrefs.GetInt("stick_Num", 0));
        PlayerPrefs.SetInt("line_Num", PlayerPrefs.GetInt("line_Num", 0));
        PlayerPrefs.SetInt("food_Num", PlayerPrefs.GetInt("food_Num", 0));

        // Equipped index within each kind, 0–2. tools_stick_select and tools_buy compare the
        // catalog index against these values after taking off the kind's offset.
        GlovalScripts.stick_Number = PlayerPrefs.GetInt("stick_Num");
        GlovalScripts.rope_Index = PlayerPrefs.GetInt("line_Num");
        GlovalScripts.kambuk_num = PlayerPrefs.GetInt("food_Num");

    }

    // Update is called once per frame
    void Update () {

        // Escape, which Unity also reports for the Android back key, opens the exit prompt.
        if (Input.GetKeyUp(KeyCode.Escape)) {
            Exit_Func();
        }

        now_time_LB.text = GlovalScripts.now_time;

        // The owned flags are polled every frame, so a purchase shows on both button sets by the
        // next frame. Nothing here sets the unowned look back.
        if (PlayerPrefs.GetInt("Stick_selected_0") == 1) {
            stick_bttn[0].spriteName = "B_2_1";
            stick_bttn_1[0].spriteName = "B_2_1";
        }
        if (PlayerPrefs.GetInt("Stick_selected_1") == 1) {
            stick_bttn[1].spriteName = "B_2_1";
            stick_bttn_1[1].spriteName = "B_2_1";
        }
        if (PlayerPrefs.GetInt("Stick_selected_2") == 1) {
            stick_bttn[2].spriteName = "B_2_1";
            stick_bttn_1[2].spriteName = "B_2_1";
        }


        if (PlayerPrefs.GetInt("Rope_selected_0") == 1) {
            line_bttn[0].spriteName = "B_2_1";
            line_bttn_1[0].spriteName = "B_2_1";
        }
        if (PlayerPrefs.GetInt("Rope_selected_1") == 1) {
            line_bttn[1].spriteName = "B_2_1";
            line_bttn_1[1].spriteName = "B_2_1";
        }
        if (PlayerPrefs.GetInt("Rope_selected_2") == 1) {
            line_bttn[2].spriteName = "B_2_1";
            line_bttn_1[2].spriteName = "B_2_1";
        }

        if (PlayerPrefs.GetInt("food_selected_0") == 1) {
            food_bttn[0].spriteName = "B_2_1";
            food_bttn_1[0].spriteName = "B_2_1";
        }
        if (PlayerPrefs.GetInt("food_selected_1") == 1) {
            food_bttn[1].spriteName = "B_2_1";
            food_bttn_1[1].spriteName = "B_2_1";
        }
        if (PlayerPrefs.GetInt("food_selected_2") == 1) {
            food_bttn[2].spriteName = "B_2_1";
            food_bttn_1[2].spriteName = "B_2_1";
        }





        // A negative balance is clamped to 0 before display. GlovalScripts.all_coin is not touched
        // here, so the label shows the stored value.
        if (PlayerPrefs.GetInt("W_Coin") < 0) {

            PlayerPrefs.SetInt("W_Coin", 0);
        }

        wo_coin_label.text = PlayerPrefs.GetInt("W_Coin").ToString();

        // The equipped rod, line and lure are stored for Start to restore.
        PlayerPrefs.SetInt("stick_Num", GlovalScripts.stick_Number);
        PlayerPrefs.SetInt("line_Num", GlovalScripts.rope_Index);
        PlayerPrefs.SetInt("food_Num", GlovalScripts.kambuk_num);



        if (pross_sprite_flag == true) {

            // Starting from 0, the bar needs about 100 frames of 0.01 steps to reach 1. Then the
            // OK button is shown and the flag clears, which stops the filling.
            buy_slider_sprite.fillAmount += 0.01f;


            if (buy_slider_sprite.fillAmount == 1) {
                buy_Ok_button.SetActive(true);
                pross_sprite_flag = false;

            }

        }


    }

    /// <summary>
    /// Hides the main panel, shows the scoreboard and fills twelve rows from the keys name0–name11,
    /// score0–score11 and ctime0–ctime11.
    /// </summary>
    public void Scoreboard_func() {
        GlovalScripts.admob_flag = true;

        main_obj.gameObject.SetActive(false);
        scoreboard_obj.gameObject.SetActive(true);


        for (int i = 0; i < 12; i++) {
            if (PlayerPrefs.GetString("name" + i.ToString()) == null) {
                break;
            }

            score_name[i].text = PlayerPrefs.GetString("name" + i.ToString());

            // A score of 0, which is also what a missing key returns, leaves the cell empty
            // instead of showing "0".
            if (PlayerPrefs.GetInt("score" + i.ToString()).ToString() == "0") {
                score_score[i].text = string.Empty;
            }

            else {
                score_score[i].text = PlayerPrefs.GetInt("score" + i.ToString()).ToString();
            }
            score_date[i].text = PlayerPrefs.GetString("ctime" + i.ToString());
        }
    }
    /// <summary>
    /// Returns from the scoreboard to the main panel and hides the banner ad through
    /// AdmobAdAndroid.
    /// </summary>
    public void back_func() {

        main_obj.gameObject.SetActive(true);
        scoreboard_obj.gameObject.SetActive(false);
        AdmobAdAndroid.Instance().HideBannerAd();

    }

    /// <summary>
    /// Sets the ad flag, loads the Level_Select scene and requests a smart banner at the bottom of
    /// the screen.
    /// </summary>
    public void main_Func() {
        GlovalScripts.admob_flag = true;
        Application.LoadLevel("Level_Select");
        AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Bottom);
    }


    /// <summary>
    /// Swaps first_Obj for exit_Obj to ask for confirmation. Exit_no swaps them back, and Exit_yes
    /// quits the application.
    /// </summary>
    public void Exit_Func() {
        GlovalScripts.admob_flag = true;
        first_Obj.gameObject.SetActive(false);
        exit_Obj.gameObject.SetActive(true);
    }
    public void Exit_no() {

        first_Obj.gameObject.SetActive(true);
        exit_Obj.gameObject.SetActive(false);
    }


    public void Exit_yes() {

        Application.Quit();

    }

    /// <summary>
    /// Shows the tools panel in place of the main panel. tools_back_func swaps them back.
    /// </summary>
    public void tools_func() {
        tools_obj.gameObject.SetActive(true);
        main_obj.gameObject.SetActive(false);

    }


    // 도구창 뒤로창 기능
    public void tools_back_func() {

        tools_obj.gameObject.SetActive(false);
        main_obj.gameObject.SetActive(true);


    }

    // 낚시 바다 씬 들어가기 기능
    public void match_func() {

        Application.LoadLevel("match_scene");

    }

    // 도구창 눌렀을때
    public void tools_button(UIButton bttn) {

        // The GameObject name of the pressed button selects the tab. A name that matches no branch
        // changes nothing.
        if (pross_sprite_flag == false) {

            if (bttn.name == "Stick_Button") {
                bttn.normalSprite = "4_1";
                tools_bttn[1].normalSprite = "3_2";
                tools_bttn[2].normalSprite = "2_2";
                tools_bttn[3].normalSprite = "1_2";

                stick_scroll.gameObject.SetActive(true);
                food_scroll.gameObject.SetActive(false);
                line_scroll.gameObject.SetActive(false);
                scroll_sprite.gameObject.SetActive(false);
                // Opening a gear list hides both the default scroll and the buy preview, so only
                // one of the three lists is visible.
                buy_sprite.gameObject.SetActive(false);

            } else if (bttn.name == "Line_Button") {
                bttn.normalSprite = "3_1";
                tools_bttn[0].normalSprite = "4_2";
                tools_bttn[2].normalSprite = "2_2";
                tools_bttn[3].normalSprite = "1_2";

                stick_scroll.gameObject.SetActive(false);
                food_scroll.gameObject.SetActive(false);
                line_scroll.gameObject.SetActive(true);
                scroll_sprite.gameObject.SetActive(false);
                buy_sprite.gameObject.SetActive(false);

            } else if (bttn.name == "food_Button") {
                bttn.normalSprite = "2_1";
                tools_bttn[0].normalSprite = "4_2";
                tools_bttn[1].normalSprite = "3_2";
                tools_bttn[3].normalSprite = "1_2";

                stick_scroll.gameObject.SetActive(false);
                food_scroll.gameObject.SetActive(true);
                line_scroll.gameObject.SetActive(false);
                scroll_sprite.gameObject.SetActive(false);
                buy_sprite.gameObject.SetActive(false);


            } else if (bttn.name == "tools_Button") {
                // The tools tab shows the default scroll_sprite and hides all three gear lists.
                scroll_sprite.gameObject.SetActive(true);
                buy_sprite.gameObject.SetActive(false);
                bttn.normalSprite = "1_1";
                tools_bttn[0].normalSprite = "4_2";
                tools_bttn[1].normalSprite = "3_2";
                tools_bttn[2].normalSprite = "2_2";

                stick_scroll.gameObject.SetActive(false);
                food_scroll.gameObject.SetActive(false);
                line_scroll.gameObject.SetActive(false);
            }

        }

    }

    /// <summary>
    /// Hides all gear lists and maps the button names Stick_Sprite_1 to Stick_Sprite_9 onto catalog
    /// indexes 0–8. It then copies the item's sprite and bonus text into both the preview and the
    /// alert panel. An unknown name keeps the previous index and preview, but the lists are still
    /// hidden and the label is still recomputed.
    /// </summary>
    public void tools_stick_select(UIButton btn) {

        stick_scroll.gameObject.SetActive(false);
        food_scroll.gameObject.SetActive(false);
        line_scroll.gameObject.SetActive(false);

        // Within each kind the three entries show +5 %, +10 % and +20 %. last_label and
        // last_alam_sprite repeat the preview for the alert panel that tools_buy slides in.
        if (btn.name == "Stick_Sprite_1") {
            stick_Receive_number = 0;
            scroll_sprite.gameObject.SetActive(false);
            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Rods_2";
            chLabel_1.text = "+ 5 %";
            chLabel_2.text = "- 400$";

            last_label.text = "+ 5 %";
            last_alam_sprite.spriteName = "Rods_2";

        } else if (btn.name == "Stick_Sprite_2") {
            stick_Receive_number = 1;
            scroll_sprite.gameObject.SetActive(false);
            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Rods_1";
            chLabel_1.text = "+ 10 %";
            chLabel_2.text = "- 600$";

            last_label.text = "+ 10 %";
            last_alam_sprite.spriteName = "Rods_1";

        } else if (btn.name == "Stick_Sprite_3") {
            stick_Receive_number = 2;
            scroll_sprite.gameObject.SetActive(false);

            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Rods_3";
            chLabel_1.text = "+ 20 %";
            chLabel_2.text = "- 1000$";
            last_label.text = "+ 20 %";
            last_alam_sprite.spriteName = "Rods_3";

        } else if (btn.name == "Stick_Sprite_4") {
            // Indexes 3–5 are lines. Their sprite names do not follow catalog order: Line_1,
            // Line_3, Line_2.
            stick_Receive_number = 3;
            scroll_sprite.gameObject.SetActive(false);
            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Line_1";
            chLabel_1.text = "+ 5 %";
            chLabel_2.text = "- 400$";

            last_label.text = "+ 5 %";
            last_alam_sprite.spriteName = "Line_1";

        } else if (btn.name == "Stick_Sprite_5") {
            stick_Receive_number = 4;
            scroll_sprite.gameObject.SetActive(false);

            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Line_3";
            chLabel_1.text = "+ 10 %";
            chLabel_2.text = "- 600$";

            last_label.text = "+ 10 %";
            last_alam_sprite.spriteName = "Line_3";


        } else if (btn.name == "Stick_Sprite_6") {
            stick_Receive_number = 5;
            scroll_sprite.gameObject.SetActive(false);
            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Line_2";
            chLabel_1.text = "+ 20 %";
            last_label.text = "+ 20 %";
            chLabel_2.text = "- 1000$";

            last_alam_sprite.spriteName = "Line_2";


        } else if (btn.name == "Stick_Sprite_7") {
            // Indexes 6–8 are lures, again with sprite names out of catalog order.
            stick_Receive_number = 6;
            scroll_sprite.gameObject.SetActive(false);
            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Lure_3";
            chLabel_1.text = "+ 5 %";
            last_label.text = "+ 5 %";
            chLabel_2.text = "- 400$";

            last_alam_sprite.spriteName = "Lure_3";

        } else if (btn.name == "Stick_Sprite_8") {
            stick_Receive_number = 7;
            scroll_sprite.gameObject.SetActive(false);
            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Lure_1";
            chLabel_1.text = "+ 10 %";
            last_label.text = "+ 10 %";
            chLabel_2.text = "- 600$";

            last_alam_sprite.spriteName = "Lure_1";

        } else if (btn.name == "Stick_Sprite_9") {
            stick_Receive_number = 8;
            scroll_sprite.gameObject.SetActive(false);
            buy_sprite.gameObject.SetActive(true);
            ch_sprite.spriteName = "Lure_2";
            chLabel_1.text = "+ 20 %";
            last_label.text = "+ 20 %";
            chLabel_2.text = "- 1000$";

            last_alam_sprite.spriteName = "Lure_2";

        }

        // The label is set by comparing the 0–8 index with the equipped slot of its kind.
        if (stick_Receive_number != (stick_Receive_number < 3 ? GlovalScripts.stick_Number : stick_Receive_number < 6 ? GlovalScripts.rope_Index + 3 : GlovalScripts.kambuk_num + 6)) {
            // Example: index 4 with rope_Index 1 gives 1 + 3 = 4, which matches, so the label
            // reads "bought". With rope_Index 0 the values differ and the label reads "buy".
            buy_label_change.text = "buy";
        }

        else {
            buy_label_change.text = "bought";
        }

    }

    /// <summary>
    /// Works in three phases on stick_Receive_number. First, it equips the item free if it is owned
    /// or already equipped. Otherwise it charges the price and sets the owned flag, then equips the
    /// item and starts the purchase animation. Each early return ends the call before any coins
    /// move.
    /// </summary>
    public void tools_buy() {


        // Rods, phase one. Picking the equipped rod only marks it "In use". Picking another rod
        // that is owned equips it free. An unowned rod falls through to the charge step.
        if (stick_Receive_number >= 0 && stick_Receive_number < 3) {
            if (stick_Receive_number != GlovalScripts.stick_Number) {
                // Each owned check also tests the index, so only the flag of the selected rod
                // decides.
                if (PlayerPrefs.GetInt("Stick_selected_0") == 1 && stick_Receive_number == 0) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.stick_Number = stick_Receive_number;
                    return;
                }
                if (PlayerPrefs.GetInt("Stick_selected_1") == 1 && stick_Receive_number == 1) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.stick_Number = stick_Receive_number;
                    return;
                }
                if (PlayerPrefs.GetInt("Stick_selected_2") == 1 && stick_Receive_number == 2) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.stick_Number = stick_Receive_number;
                    return;
                }

            }

            else {
                Buy_button_sprite.spriteName = "btn_B3";

                buy_label_change.text = "In use";

                GlovalScripts.stick_Number = stick_Receive_number;
                return;
            }

        }


        // Lines are compared on index − 3, so catalog index 5 matches rope_Index 2.
        if (stick_Receive_number >= 3 && stick_Receive_number < 6) {
            if (stick_Receive_number - 3 != GlovalScripts.rope_Index) {
                if (PlayerPrefs.GetInt("Rope_selected_0") == 1 && stick_Receive_number == 3) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.rope_Index = stick_Receive_number - 3;
                    return;
                }
                if (PlayerPrefs.GetInt("Rope_selected_1") == 1 && stick_Receive_number == 4) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.rope_Index = stick_Receive_number - 3;
                    return;
                }
                if (PlayerPrefs.GetInt("Rope_selected_2") == 1 && stick_Receive_number == 5) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.rope_Index = stick_Receive_number - 3;
                    return;
                }

            } //중복구매방지

            else {
                Buy_button_sprite.spriteName = "btn_B3";

                buy_label_change.text = "In use";

                GlovalScripts.rope_Index = stick_Receive_number - 3;
                return;
            }

        }

        // Lures are compared on index − 6, so catalog index 8 matches kambuk_num 2.
        if (stick_Receive_number >= 6 && stick_Receive_number < 9) {
            if (stick_Receive_number - 6 != GlovalScripts.kambuk_num) {
                if (PlayerPrefs.GetInt("food_selected_0") == 1 && stick_Receive_number == 6) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.kambuk_num = stick_Receive_number - 6;
                    return;
                }
                if (PlayerPrefs.GetInt("food_selected_1") == 1 && stick_Receive_number == 7) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.kambuk_num = stick_Receive_number - 6;
                    return;
                }
                if (PlayerPrefs.GetInt("food_selected_2") == 1 && stick_Receive_number == 8) {
                    Buy_button_sprite.spriteName = "btn_B3";
                    buy_label_change.text = "In use";
                    GlovalScripts.kambuk_num = stick_Receive_number - 6;
                    return;
                }

            } //중복구매방지

            else {
                Buy_button_sprite.spriteName = "btn_B3";

                buy_label_change.text = "In use";

                GlovalScripts.kambuk_num = stick_Receive_number - 6;
                return;
            }

        }


        // Phase two. Rods cost 300, 600 and 1000; lines and lures cost 400, 600 and 1000. With too
        // few coins the call returns with no change and no message. For example, 550 coins buys
        // index 0, leaving 250, but not index 1.
        if (stick_Receive_number == 0) {
            minuse_val = 300;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {

                // The balance is read from PlayerPrefs again for the deduction. The owned flag is
                // set only after coins are taken.
                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);
                PlayerPrefs.SetInt("Stick_selected_0", 1);
            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 1) {
            minuse_val = 600;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {
                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);
                PlayerPrefs.SetInt("Stick_selected_1", 1);

            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 2) {
            minuse_val = 1000;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {

                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);
                PlayerPrefs.SetInt("Stick_selected_2", 1);

            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 3) {
            minuse_val = 400;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {

                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);

                PlayerPrefs.SetInt("Rope_selected_0", 1);
            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 4) {
            minuse_val = 600;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {

                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);

                PlayerPrefs.SetInt("Rope_selected_1", 1);

            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 5) {
            minuse_val = 1000;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {
                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);

                PlayerPrefs.SetInt("Rope_selected_2", 1);
            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 6) {
            minuse_val = 400;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {

                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);

                PlayerPrefs.SetInt("food_selected_0", 1);

            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 7) {
            minuse_val = 600;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {

                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);

                PlayerPrefs.SetInt("food_selected_1", 1);

            }

            else {
                return;
            }
        }

        else if (stick_Receive_number == 8) {
            minuse_val = 1000;

            if (PlayerPrefs.GetInt("W_Coin") >= minuse_val) {

                PlayerPrefs.SetInt("W_Coin", PlayerPrefs.GetInt("W_Coin") - minuse_val);

                PlayerPrefs.SetInt("food_selected_2", 1);

            }

            else {
                return;
            }
        }

        // Phase three: the bought item becomes the equipped one. The bar restarts at 0 for Update
        // to fill, and the OK button stays hidden until the bar is full. sprite_Alam slides to the
        // origin over one second.
        if (stick_Receive_number >= 0 && stick_Receive_number < 3) {
            if (stick_Receive_number != GlovalScripts.stick_Number) {
                buy_label_change.text = "buy";
                GlovalScripts.stick_Number = stick_Receive_number;
                buy_slider_sprite.fillAmount = 0;
                pross_sprite_flag = true;
                buy_Ok_button.SetActive(false);

                scroll_sprite.gameObject.SetActive(false);
                TweenPosition.Begin(sprite_Alam.gameObject, 1, new Vector3(0, 0, 0));
            }

            else {
                Buy_button_sprite.spriteName = "btn_B3";

                buy_label_change.text = "In use";
                return;
            }

        }


        else if (stick_Receive_number >= 3 && stick_Receive_number < 6) {
            if (stick_Receive_number - 3 != GlovalScripts.rope_Index) {

                Debug.Log("stick_Receive_number  = " + stick_Receive_number + " GlovalScripts.rope_Index  = " + GlovalScripts.rope_Index);

                buy_label_change.text = "buy";
                GlovalScripts.rope_Index = stick_Receive_number - 3;
                buy_slider_sprite.fillAmount = 0;
                pross_sprite_flag = true;
                buy_Ok_button.SetActive(false);

                scroll_sprite.gameObject.SetActive(false);
                TweenPosition.Begin(sprite_Alam.gameObject, 1, new Vector3(0, 0, 0));
            }

            else {
                Buy_button_sprite.spriteName = "btn_B3";

                buy_label_change.text = "In use";
                return;
            }

        }


        else if (stick_Receive_number >= 6 && stick_Receive_number < 9) {
            if (stick_Receive_number - 6 != GlovalScripts.kambuk_num) {

                Debug.Log("stick_Receive_number  = " + stick_Receive_number + " GlovalScripts.kambuk_num  = " + GlovalScripts.kambuk_num);

                buy_label_change.text = "buy";
                GlovalScripts.kambuk_num = stick_Receive_number - 6;
                buy_slider_sprite.fillAmount = 0;
                pross_sprite_flag = true;
                buy_Ok_button.SetActive(false);

                scroll_sprite.gameObject.SetActive(false);
                TweenPosition.Begin(sprite_Alam.gameObject, 1, new Vector3(0, 0, 0));
            }

            else {
                Buy_button_sprite.spriteName = "btn_B3";

                buy_label_change.text = "In use";
                return;
            }

        }


    }

    /// <summary>
    /// Slides the alert panel to x = −1500 over one second, the reverse of the move that tools_buy
    /// starts.
    /// </summary>
    public void alam_buttn() {

        TweenPosition.Begin(sprite_Alam.gameObject, 1, new Vector3(-1500, 0, 0));

    }

    /// <summary>
    /// Opens an external store page in the browser.
    /// </summary>
    public void More_Button() {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }
    /// <summary>
    /// Opens the app's store page in the browser.
    /// </summary>
    public void Rate_Button() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.angler");
    }

}
