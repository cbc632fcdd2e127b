/*
 * Drives the fishing scene's camera views and result screen each frame from static flags on
 * GlovalScripts. While fishing_chaching_flag is set it shows objects[1] and buler_sprite_obj,
 * otherwise objects[0]; when next_bubble_window is set it switches to objects[2],
 * second_fish[fish_num] and mm_UI, and picks buttons by match_bool_flag. shell_Jo_func arms a
 * one-second coin count-up in Update that then saves W_Coin and reloads the scene. The score
 * methods record the best one_fish_coin per fish name in twelve PlayerPrefs slots before loading a
 * scene, and Shell_Again_Func_Restart lowers the stored counts of the equipped rod, line and lure
 * by one before reloading.
 */
using UnityEngine;
using System;

public class switchCamera : MonoBehaviour {

	//カメラを格納する配列
	public  GameObject[] objects;
    public GameObject[] second_fish;
    public GameObject mm_UI;
    public GameObject buler_sprite_obj;
    public GameObject start_UI;
    public GameObject next_match_button;
    public GameObject shell_bttn;
    public GameObject miss_bttn;
	//現在アクティブなカメラ
	private int currentActiveObject;
    public UILabel S_num_lb;
    public UILabel L_num_lb;
    public UILabel F_num_lb;
    public UILabel show_Coin;
    public UILabel tools_show_coin_lb;

    /// <summary>
    /// Target balance for the count-up: stored W_Coin plus one_fish_coin, set by shell_Jo_func.
    /// </summary>
    private int end_plus_coin;
    /// <summary>
    /// Value shown in show_Coin while the count-up runs; it starts at the stored W_Coin.
    /// </summary>
    private int plus_coin;
    private bool shell_jo_flag;
    private bool put_out_flag;
    private bool fish_succese_flag=true;
    /// <summary>
    /// Only decremented, never refilled; every path that uses it up also reloads the scene, and the
    /// reload creates a fresh instance.
    /// </summary>
    private float shell_wait_j_time=1.0f;
    private float put_out_time=1.0f;
    private string fish_name;
    /// <summary>
    /// Buffers that mirror the PlayerPrefs keys name0..name11 and score0..score11 while a score is
    /// being recorded.
    /// </summary>
    String[] save_fish_name = new String[12];
    int[] save_score= new int[12];
    /// <summary>
    /// These two flags let show_ad_flag and admob_flag be raised once per scene load, although the
    /// result block runs every frame.
    /// </summary>
    private bool once_flag = true;
    private bool succes_Once_flag = true;

    void OnEnable()
    {
        currentActiveObject = 0;
    }

	void Start () {
        shell_jo_flag = false;
        // The counts left of the equipped rod, line and lure, as main.Start and
        // Shell_Again_Func_Restart store them under s_number_0..8.
        GlovalScripts.left_S = PlayerPrefs.GetInt("s_number_" + GlovalScripts.stick_Number, 20);
        GlovalScripts.left_L = PlayerPrefs.GetInt("s_number_" + (GlovalScripts.rope_Index + 3), 20);
        GlovalScripts.left_F = PlayerPrefs.GetInt("s_number_" + (GlovalScripts.kambuk_num + 6), 20);
	}

	void Update () {
        S_num_lb.text = GlovalScripts.left_S.ToString();
        L_num_lb.text = GlovalScripts.left_L.ToString();
        F_num_lb.text = GlovalScripts.left_F.ToString();

        // The else branch shows objects[0] but leaves objects[2] as it is.
        if (GlovalScripts.fishing_chaching_flag == true)
        {
            buler_sprite_obj.gameObject.SetActive(true);
            fish_succese_flag = false;
            objects[1].gameObject.SetActive(true);
            objects[0].gameObject.SetActive(false);
            objects[2].gameObject.SetActive(false);
            mm_UI.gameObject.SetActive(false);
        }
        else 
        {
            buler_sprite_obj.gameObject.SetActive(false);
            objects[0].gameObject.SetActive(true);
            objects[1].gameObject.SetActive(false);
        }

        // Runs after the block above in the same frame, so when both flags are set the result view
        // overrides the camera choice made there.
        if (GlovalScripts.next_bubble_window == true)
        {
            buler_sprite_obj.gameObject.SetActive(false);
            objects[1].gameObject.SetActive(false);
            objects[0].gameObject.SetActive(false);

            objects[2].gameObject.SetActive(true);
            // fish_num must be a valid index into second_fish.
            second_fish[GlovalScripts.fish_num].gameObject.SetActive(true);
            mm_UI.gameObject.SetActive(true);

            if (once_flag == true)
            {
                GlovalScripts.show_ad_flag = true;
                once_flag = false;
            }

            // In match mode only next_match_button is offered; otherwise shell_bttn and miss_bttn
            // are shown.
            if (GlovalScripts.match_bool_flag == true)
            {
                next_match_button.gameObject.SetActive(true);
                shell_bttn.gameObject.SetActive(false);
                miss_bttn.gameObject.SetActive(false);
            }
            else
            {
                
                next_match_button.gameObject.SetActive(false);
                shell_bttn.gameObject.SetActive(true);
                miss_bttn.gameObject.SetActive(true);

            }
            start_UI.gameObject.SetActive(false);
            if (succes_Once_flag == true)
            {
                GlovalScripts.admob_flag = true;
                succes_Once_flag = false;
            }
        }

        if (shell_jo_flag == true)
        {
           
            // The count-up advances per frame, so its speed depends on frame rate. The reload
            // follows after 1 s whether or not end_plus_coin was reached, and the new balance is
            // stored then. With W_Coin 100 and one_fish_coin 50, the end is 150 and the step is 5.
            // Below 10 the integer step is 0.
            shell_wait_j_time -= Time.deltaTime;
            // Testing before adding keeps plus_coin from passing the target. For example, at 148
            // with a step of 5, 153 > 150, so it snaps to 150.
            if (plus_coin + GlovalScripts.one_fish_coin / 10 > end_plus_coin)
            {
                plus_coin = end_plus_coin;
            }
            else
            {
                plus_coin += GlovalScripts.one_fish_coin / 10;
            }
            show_Coin.text = plus_coin.ToString();
            // When the second is up, the full end_plus_coin is saved even if the display had not
            // reached it.
            if (shell_wait_j_time < 0)
            {
                PlayerPrefs.SetInt("W_Coin", end_plus_coin);
                Shell_Again_Func();
                shell_jo_flag = false;

            }
        }
        else
        {
            // PlayerPrefs.GetInt without a default returns 0 when W_Coin has never been saved.
            show_Coin.text = PlayerPrefs.GetInt("W_Coin").ToString();
            
        }
        // Uses the same countdown pattern as the count-up and ends in Restart_Jo_func.
        if (put_out_flag == true)
        {
            put_out_time -= Time.deltaTime;
        if(put_out_time < 0)
        {
            put_out_flag = false;
            Restart_Jo_func();
        }
        }
	}
    /// <summary>
    /// fish_num values outside 0–12 leave fish_name unchanged. Both 0 and 2 map to "archerfish".
    /// </summary>
    public void score_count_btn_press_func()
    {
        if (GlovalScripts.fish_num == 0)
        {
            fish_name = "archerfish";
        }
        if (GlovalScripts.fish_num == 1)
        {
            fish_name = "lionfish";
        }
        if (GlovalScripts.fish_num == 2)
        {
            fish_name = "archerfish";
        }
        if (GlovalScripts.fish_num == 3)
        {
            fish_name = "shaud";
        }
        if (GlovalScripts.fish_num == 4)
        {
            fish_name = "black spotted grunt";
        }
        if (GlovalScripts.fish_num == 5)
        {
            fish_name = "giant sea bass";
        }
        if (GlovalScripts.fish_num == 6)
        {
            fish_name = "white grunt";
        }
        if (GlovalScripts.fish_num == 7)
        {
            fish_name = "amur";
        }
        if (GlovalScripts.fish_num == 8)
        {
            fish_name = "whitefish";
        }
        if (GlovalScripts.fish_num == 9)
        {
            fish_name = "arapaima";
        }
        if (GlovalScripts.fish_num == 10)
        {
            fish_name = "stingray";
        }
        if (GlovalScripts.fish_num == 11)
        {
            fish_name = "blue marlin";
        }
        if (GlovalScripts.fish_num == 12)
        {
            fish_name = "napoleon fish";
        }

        // PlayerPrefs.GetString returns an empty string for a missing key, so unused slots compare
        // equal to string.Empty below.
        for (int I = 0; I < 12; I++)
        {
            save_fish_name[I] = PlayerPrefs.GetString("name"+I.ToString());
            save_score[I] = PlayerPrefs.GetInt("score" + I.ToString());
        }
            // Scans the slots in order and stops at the first one that matches the name or is
            // empty. A match is overwritten when the new value is equal or higher, which also
            // refreshes ctime. If all twelve slots hold other names, nothing is saved. Example:
            // slot 0 holds "amur" with 30 and slot 1 is empty; a lionfish caught for 50 skips slot
            // 0 and writes name1, score1 = 50 and ctime1.
            for(int ii =0; ii < 12;ii++)
            {
                if(save_fish_name[ii] == fish_name)
                {
                    if(save_score[ii] > GlovalScripts.one_fish_coin)
                    {
                        break;
                    }
                    else
                    {
                        PlayerPrefs.SetInt("score"+ii.ToString(),GlovalScripts.one_fish_coin);
                        PlayerPrefs.SetString("ctime"+ii.ToString(),DateTime.Now.ToString());
                        break;
                    }
                                     
                }
                else if(save_fish_name[ii]== string.Empty)
                {
                    PlayerPrefs.SetString("name"+ii.ToString(),fish_name);
                    PlayerPrefs.SetInt("score"+ii.ToString(),GlovalScripts.one_fish_coin);
                    PlayerPrefs.SetString("ctime"+ii.ToString(),DateTime.Now.ToString());
                    break;
                }
                   
                
            }
        
        
        
        // Reloading the current scene resets every field of this component.
        Application.LoadLevel(Application.loadedLevelName);
    }

    /// <summary>
    /// Records the score the same way as score_count_btn_press_func, but leaves for the "main menu"
    /// scene instead of reloading.
    /// </summary>
    public void Score_count_And_Main_Menu_func()
    {
        if (GlovalScripts.fish_num == 0)
        {
            fish_name = "archerfish";
        }
        if (GlovalScripts.fish_num == 1)
        {
            fish_name = "lionfish";
        }
        if (GlovalScripts.fish_num == 2)
        {
            fish_name = "archerfish";
        }
        if (GlovalScripts.fish_num == 3)
        {
            fish_name = "shaud";
        }
        if (GlovalScripts.fish_num == 4)
        {
            fish_name = "black spotted grunt";
        }
        if (GlovalScripts.fish_num == 5)
        {
            fish_name = "giant sea bass";
        }
        if (GlovalScripts.fish_num == 6)
        {
            fish_name = "white grunt";
        }
        if (GlovalScripts.fish_num == 7)
        {
            fish_name = "amur";
        }
        if (GlovalScripts.fish_num == 8)
        {
            fish_name = "whitefish";
        }
        if (GlovalScripts.fish_num == 9)
        {
            fish_name = "arapaima";
        }
        if (GlovalScripts.fish_num == 10)
        {
            fish_name = "stingray";
        }
        if (GlovalScripts.fish_num == 11)
        {
            fish_name = "blue marlin";
        }
        if (GlovalScripts.fish_num == 12)
        {
            fish_name = "napoleon fish";
        }

        for (int I = 0; I < 12; I++)
        {
            save_fish_name[I] = PlayerPrefs.GetString("name" + I.ToString());
            save_score[I] = PlayerPrefs.GetInt("score" + I.ToString());
        }
        for (int ii = 0; ii < 12; ii++)
        {
            if (save_fish_name[ii] == fish_name)
            {
                if (save_score[ii] > GlovalScripts.one_fish_coin)
                {
                    break;
                }
                else
                {
                    PlayerPrefs.SetInt("score" + ii.ToString(), GlovalScripts.one_fish_coin);
                    PlayerPrefs.SetString("ctime" + ii.ToString(), DateTime.Now.ToString());
                    break;
                }

            }
            else if (save_fish_name[ii] == string.Empty)
            {
                PlayerPrefs.SetString("name" + ii.ToString(), fish_name);
                PlayerPrefs.SetInt("score" + ii.ToString(), GlovalScripts.one_fish_coin);
                PlayerPrefs.SetString("ctime" + ii.ToString(), DateTime.Now.ToString());
                break;
            }


        }
        

        Application.LoadLevel("main menu");
    }
    /// <summary>
    /// Writes each count minus one under the same keys Start reads, so the next load shows one
    /// fewer. Example: stick_Number 1 with left_S 20 stores s_number_1 = 19, and rope_Index 2
    /// writes s_number_5. An index outside 0–2 writes nothing for that tool.
    /// </summary>
    public void Shell_Again_Func_Restart()
    {
        show_Coin.text = PlayerPrefs.GetInt("W_Coin").ToString();
        if (GlovalScripts.stick_Number == 0)
        {
            PlayerPrefs.SetInt("s_number_0",(GlovalScripts.left_S -1));
        }
        if (GlovalScripts.stick_Number == 1)
        {
            PlayerPrefs.SetInt("s_number_1",(GlovalScripts.left_S -1));
        }
        if (GlovalScripts.stick_Number == 2)
        {
            PlayerPrefs.SetInt("s_number_2",(GlovalScripts.left_S -1));
        }
        
        if (GlovalScripts.rope_Index == 0)
        {
            PlayerPrefs.SetInt("s_number_3",(GlovalScripts.left_L -1));
        }
        if (GlovalScripts.rope_Index == 1)
        {
            PlayerPrefs.SetInt("s_number_4",(GlovalScripts.left_L -1));
        }
        if (GlovalScripts.rope_Index == 2)
        {
            PlayerPrefs.SetInt("s_number_5",(GlovalScripts.left_L -1));
        }
        
        if (GlovalScripts.kambuk_num == 0)
        {
            PlayerPrefs.SetInt("s_number_6",(GlovalScripts.left_F -1));
        }
        if (GlovalScripts.kambuk_num == 1)
        {
            PlayerPrefs.SetInt("s_number_7",(GlovalScripts.left_F -1));
        }
        if (GlovalScripts.kambuk_num == 2)
        {
            PlayerPrefs.SetInt("s_number_8",(GlovalScripts.left_F -1));
        }
        // Time.timeScale is global and survives LoadLevel, so it is set back to 1 before the
        // reload.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevelName);
    }

    /// <summary>
    /// Reloads without touching the tool counts. Update calls it once the count-up finishes.
    /// </summary>
    public void Shell_Again_Func()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevelName);
    }

    /// <summary>
    /// Shows exactly one entry of objects and wraps at the end. With three entries, index 2 moves
    /// to 0.
    /// </summary>
    public void swichCmFunc()
    {

        //現在アクティブなカメラの次のカメラをアクティブにする。
        int i = currentActiveObject + 1 >= objects.Length ? 0 : currentActiveObject + 1;

        for (int n = 0; n< objects.Length; n++)
        {
            objects[n].SetActive(n == i);
        }

        currentActiveObject = i;
    }

    /// <summary>
    /// Only arms the count-up. W_Coin itself is written only when the timer in Update runs out.
    /// </summary>
    public void shell_Jo_func()
    {
        end_plus_coin = PlayerPrefs.GetInt("W_Coin") + GlovalScripts.one_fish_coin;
        plus_coin = PlayerPrefs.GetInt("W_Coin");
        shell_jo_flag = true;
    }

    /// <summary>
    /// In match mode it sets match_stop_flag before the reload.
    /// </summary>
    public void Restart_Jo_func()
    {
        if (GlovalScripts.match_bool_flag == true)
        {
            GlovalScripts.match_stop_flag = true;
        }
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevelName);
    }
    public void Put_out_func()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevelName);
    }
    public void main_menu()
    {
        Application.LoadLevel("main menu");
    }
    /// <summary>
    /// Loads "match_scene" directly, without resetting timeScale or saving a score.
    /// </summary>
    public void Back_match_Func()
    { 
        
        Application.LoadLevel("match_scene");
    }

}
