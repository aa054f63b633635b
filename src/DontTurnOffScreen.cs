using UnityEngine;

public class DontTurnOffScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Screen.sleepTimeout is global, so the screen stays awake after this scene too.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
