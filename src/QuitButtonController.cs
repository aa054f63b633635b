/*
 * Keeps one persistent copy that handles the back key. In the three ad scenes it quits the app
 * after a frame; elsewhere it steps back a scene after half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuitButtonController : MonoBehaviour
{
		public bool printDebug = false;
		bool dieApp;
		bool escapeClicked;
		void Awake()
		{
				// The count includes this object, so any later copy destroys itself and the first
				// one survives.
				Object[] obj = FindObjectsOfType(GetType());
				if (obj.Length >= 2)
				{
						Destroy(gameObject);
				}
		}
		// Use this for initialization
		void Start () {
				DontDestroyOnLoad(gameObject);
		}

		// Update is called once per frame
		void Update () {
				// Reaching scene index 1 removes this object.
				if(Application.loadedLevel == 1 )
				{
						Destroy(gameObject);
				}
		        escapeClicked = false;
				if (Input.GetKeyUp (KeyCode.Escape))
				{
					escapeClicked = true;
				}
				else
				{
					return;
				}

				if (escapeClicked) {
						if(printDebug)
						{
								Debug.Log("Update() escape");
						}
						if( Application.loadedLevelName == "PrePostAd" ||
							Application.loadedLevelName == "PreAd"    ||
							Application.loadedLevelName == "PreAdPostAd")
						{
								StartCoroutine(QuitWait());
						}
						else
						{
								if(printDebug)
								{
										Debug.Log("Update() myloadLevel");
								}
								StartCoroutine (WaitMe ());
						}
				}
		}
		IEnumerator WaitMe()
		{
				yield return new WaitForSeconds(0.5f);
				myloadLevel();
		}
		void OnApplicationPause(bool isPaused)
		{
				if(printDebug)
				{
						Debug.Log("OnApplicationPause");
				}
		}
		
		IEnumerator QuitWait()
		{
				if(printDebug)
				{
						Debug.Log("QuitWait()");
				}
				// dieApp makes repeated presses start only one quit, and the loop yields exactly
				// once before quitting.
				if(!dieApp)
				{
						dieApp = true;
						int i = 0;
						while(i < 1)
						{
								yield return null;
								i++;
						}
						Application.Quit();
				}
		}
		void OnApplicationQuit()
		{
		}
		void myloadLevel ()
		{
				// Scenes above 2 go back to 2, and scene 2 goes back to 1; at 0 or 1 nothing is
				// loaded.
				if (Application.loadedLevel > 2) {
						Application.LoadLevelAsync (2);
				} 
				else if (Application.loadedLevel == 2) {
						Application.LoadLevelAsync (1);
				}
		}

}
