/*
 * Holds inspector-assigned sprite arrays and a bool flag array; Start and Update are empty, so no
 * code here reads or changes them.
 */
using UnityEngine;

public class selectToolButtonScript : MonoBehaviour {
	
    public UISprite[] stick_bttn;
    public UISprite[] stick_bttn_1;
    public UISprite[] line_bttn;
    public UISprite[] line_bttn_1;
    public UISprite[] food_bttn;
    public UISprite[] food_bttn_1;
    public bool[] fish_tools_selected_flag_list;

	void Start () {
	
	}

    void Update()
    {
    }
}
