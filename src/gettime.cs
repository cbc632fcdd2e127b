using System;
using UnityEngine;

public class gettime : MonoBehaviour {

	private string now_time;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame; ToString formats the time using the device's culture settings.
		now_time = System.DateTime.UtcNow.ToString();
		GlovalScripts.now_time = now_time;
	}
}
