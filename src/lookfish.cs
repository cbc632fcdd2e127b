using UnityEngine;

public class lookfish : MonoBehaviour {

	public Transform fish;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so it keeps facing the fish as it moves.
		transform.LookAt (fish.transform.position);
	}
}
