/*
 * Holds game-wide state as public static fields that the scene scripts read and write directly
 * instead of passing references. Because the fields are static, they keep their values across
 * scene loads until code assigns them again, so a script must reset what it relies on, as
 * fishingStickMove does with mission_failed_flag.
 */
using UnityEngine;


static public class GlovalScripts
{
    static public bool bukeyi_flag = true;
    static public bool isLeadBolt = true;
    static public bool show_ad_flag = false;
    static public bool show_banner_flag = false;
    static public bool hide_banner_flag = false;
    /// <summary>
    /// Read every frame by the rope top follower and the camera. While it is true, the rope top
    /// tracks its anchor and the camera runs its throw framing.
    /// </summary>
    static public bool ThrowBoolFlag = false;
    static public bool stick_feum_flag = false;
    static public float megaBend_Fishing_Stick_Angle;
    /// <summary>
    /// Only x is read in the shown code: fishingStickMove aims the rod's x angle at minus twice
    /// this value.
    /// </summary>
    static public Vector3 fish_Positon;
    static public Vector3 form_Pos_V3 = new Vector3(0, 0, 0);
    static public Vector3 to_Pos_V3 = new Vector3(0, 0, 360);
    /// <summary>
    /// When true, fishingAnimation lifts its object toward a height of 18. After the object passes
    /// 15 and a short wait ends, that script sets next_bubble_window.
    /// </summary>
    static public bool chache_Up_falg = false;
    static public bool fishing_chaching_flag = false;
    static public bool next_bubble_window = false;
    static public bool mission_failed_flag = false;
    static public bool g_admob_flag = true;
    static public int fish_num;
    static public bool fish_chaching_start_flag = false;
    static public bool pause_flag = false;
    static public int gv_store_fish_num_pros = 0;
    static public int stick_Number = 2;
    static public int rope_Index = 0;
    static public int kambuk_num = 0;
    static public int all_coin = 6;
    static public bool  match_bool_flag = false;    
    static public bool  match_stop_flag = false;

    static public float  match_time = 0.0f;
    static public float  match_dont_v_time = 0.0f;
    static public float  match_keep_short_time = 0.0f;
    static public float  match_rnd_delta_time = 0.0f;
    static public int  match_country_flag_index = 0;

    static public string match_county_number  = "";
    static public int match_all_mass_player = 0;
    static public int match_all_mass_Enemy  = 0;
    static public int level_target_coin = 0;  
    static public bool  target_coin_flag  = false;    
    static public int  fishing_line_number = 0;
    static public int fishing_food_number = 0;
    static public string wo_name = "";
    static public int fishing_stick_number = 100;    
    static public string player_ct_flag_name = "Flag_10";
    static public int one_fish_coin = 0;
    /// <summary>
    /// LoadingScript maps 2, 3 and 4 to scene names and ignores other values.
    /// </summary>
    static public int level_select;  
    static public int left_S  = 0;
    static public int left_L  = 0;
    static public int left_F  = 0;
    static public bool admob_flag = false;
    static public bool admob_banner_flag = false;
    static public bool admob_hide_flag = false;
    static public string now_time;
}
