using UnityEngine;
using System.Collections.Generic;

///  <summary>
///  paly random sound when open the scene reuqire the AudioSource componet
///  </summary>
[RequireComponent(typeof(AudioSource))]
public class PlayBackgroundSound : MonoBehaviour {
    public List<clsAudio> Clips = new List<clsAudio>();
    public static PlayBackgroundSound Instance;
    /// <summary>
    /// make the object maristance and play sound random
    /// </summary>
	void Start ()
    {
        // The first instance survives scene loads; a duplicate in a later scene destroys itself.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
            PlayClip();
        }
        else
        {
            if (Instance != this)
            {
                // Start runs once an object, so the kept instance's runs again here.
                Instance.Start();
                Destroy(this.gameObject);
            }
            else
            {
                // Returning to home with the surviving instance picks a new track.
                if (Application.loadedLevelName == "home")
                {
                    PlayClip();
                }
            
            }
        }
	}
    /// <summary>
    /// play random sound
    /// </summary>
    void PlayClip()
    {
        GetComponent<AudioSource>().Stop();

        // An empty Clips list makes Random.Range return 0, and the index then throws.
        clsAudio Ac = Clips[Random.Range(0, Clips.Count)];

        GetComponent<AudioSource>().volume = Ac.Volume;
        GetComponent<AudioSource>().clip = Ac.Ac;
        GetComponent<AudioSource>().Play();
    }


    void OnEnable()
    {
        // Also restarts the music when the object is enabled in home, so home can play twice at
        // startup.
        if (Application.loadedLevelName == "home")
        {
            PlayClip();
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
[System.Serializable]
public class clsAudio
{
    public AudioClip Ac;
    public float Volume;
}
