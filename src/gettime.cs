using System;
using UnityEngine;

public class gettime : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame; ToString formats the time using the device's culture settings.
		GlovalScripts.now_time = System.DateTime.UtcNow.ToString();
	}
}
