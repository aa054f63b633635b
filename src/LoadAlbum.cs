using UnityEngine;

public class LoadAlbum : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Load the ambum page after click on it
    /// </summary>
    void OnClick()
    {
        // Uses the old scene-loading call, which loads synchronously.
        Application.LoadLevel("Album");
    }
}
