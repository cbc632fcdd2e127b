/*
 * Drives the level-select screen. On start it resets the shared match counters and flags in
 * GlovalScripts. Each level button destroys the banner ad and stores the level number plus one in
 * GlovalScripts.level_select, for example 2 for level 1. It then loads the loading scene.
 */
using UnityEngine;

public class levelSelect : MonoBehaviour {

	public UILabel wo_coin_label;
	
	void Start () {

		GlovalScripts.match_bool_flag = false;
		GlovalScripts.match_all_mass_Enemy = 0;
		GlovalScripts.admob_banner_flag = true;
		GlovalScripts.match_all_mass_player = 0;
	}
	
	void Update () {

				// This is read every frame, so coins saved elsewhere show up without reopening the
				// scene.
				wo_coin_label.text = PlayerPrefs.GetInt ("W_Coin").ToString ();
				// On Android, Unity reports the back button as Escape, so pressing back returns to
				// the main menu.
				if (Input.GetKeyUp (KeyCode.Escape)) {
						main ();
				}
		}

		public void Level_1_Func(){
			AdmobAdAndroid.Instance().DestroyBannerAd();
			GlovalScripts.admob_flag = true;
			GlovalScripts.level_select = 2;
			Application.LoadLevel("loading");
		}

		public void Level_2_Func(){
			AdmobAdAndroid.Instance().DestroyBannerAd();
			GlovalScripts.admob_flag = true;
			GlovalScripts.level_select = 3;
			Application.LoadLevel("loading");
		}

		public void Level_3_Func(){
			AdmobAdAndroid.Instance().DestroyBannerAd();
			GlovalScripts.admob_flag = true;
			GlovalScripts.level_select = 4;
			Application.LoadLevel("loading");

		}

		public void main(){
				AdmobAdAndroid.Instance().HideBannerAd();
				Application.LoadLevel ("main menu");
		}

		public void match_select(){
		GlovalScripts.g_admob_flag = true;
		Application.LoadLevel("match_scene");
		}

}
