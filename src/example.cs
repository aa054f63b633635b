/*
 * Demo buttons that ask a named scene object to show a video ad, either now or timed, plus a
 * callback that logs the outcome and loads scene index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class example : MonoBehaviour {

	void OnGUI()
	{
	    if (GUI.Button(new Rect(215, 525, 450, 100), "SHOW VIDEO ADS"))
			{
				if (GameObject.Find ("QualatraVideoAds")) {
					// Passes this GameObject along; nothing is sent when no object has that name.
					GameObject.Find ("QualatraVideoAds").SendMessage ("QualatraShowVideoAd", gameObject);
				}
				
			}
		if (GUI.Button(new Rect(215, 725, 450, 100), "SHOW VIDEO ADS when Time is arrived"))
			{
				if (GameObject.Find ("QualatraVideoAds")) {
					GameObject.Find ("QualatraVideoAds").SendMessage ("QualatraShowVideoAdTimed", gameObject);
				}
				
			}
	    
    }
    	public void QualatraVideoAdFinished (bool videoPlayStatus)
        	{
        		Debug.Log ("I'm Back. Video Played? " + videoPlayStatus );
        		Application.LoadLevel(2);
        				
			}
}
