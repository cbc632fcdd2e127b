/*
 * Unity component holding only a public level_num; Start and Update are empty.
 */
using UnityEngine;

public class gav_SCript : MonoBehaviour {

        public int level_num;
        public gav_SCript(){
        }

        void Start () {
	
	}
	
	void Update () {
	
	}
}
