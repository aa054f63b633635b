/*
 * Closes a tutorial panel when the mouse button is released: it hides the listed objects, opens
 * the next object if one is set, and hides the parent. Enabling the panel shows the list again.
 * When isLoadMain is set, a release also asks a scene object to show a video ad.
 */
using UnityEngine;
using System.Collections.Generic;

public class CloseToturials : MonoBehaviour {

	public static CloseToturials instance;
	public List<GameObject> Objs = new List<GameObject>();
	public GameObject OpenNextObject;
	public bool isLoadMain = false;

	void OnEnable() {
		foreach(var g in Objs) {
			g.SetActive(true);
		}
	}
	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
		  // Passing this object lets the ad call QualatraVideoAdFinished back when it ends.
		  if(isLoadMain &&GameObject.Find ("QualatraVideoAds")) {
                        Debug.Log("***----LOAD VIDEOADS CloaseTutorial.cs----");
                        GameObject.Find ("QualatraVideoAds").SendMessage ("QualatraShowVideoAd", gameObject);
		  }
		  
		foreach(var g in Objs) {
			g.SetActive (false);
		}

		if(OpenNextObject) {
			OpenNextObject.SetActive(true);
		}
		// Hiding the parent also deactivates this object, so Update stops running until it is
		// enabled again.
		transform.parent.gameObject.SetActive(false);
		}
	}

	void OnMouseDown() {

	}
	public void QualatraVideoAdFinished(bool videoPlayStatus) {
	  Debug.Log("***----I'm Back. Video Played? " + videoPlayStatus);
	// Loads the home scene whatever the playback status was.
	Application.LoadLevelAsync("home");
	}
}
