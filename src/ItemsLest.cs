using UnityEngine;
using System.Collections.Generic;

///  <summary>
///  hold the items on the scene 
///  </summary>

public class ItemsLest : MonoBehaviour {
    public static ItemsLest Instance; 
    public List<clsItemsList> List = new List<clsItemsList>();
  
	void Start ()
    {
            
            // The first instance survives scene loads; later copies, such as those in reloaded
            // scenes, destroy themselves so one list stays.
            if (Instance == null)
            {
                DontDestroyOnLoad(this.gameObject);
                Instance = this;
            }
            else
            {
               Destroy(this.gameObject);
               return;
            }
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
/// <summary>
/// class to hold the items and there unique id's
/// </summary>
[System.Serializable]
public class clsItemsList
{
    /// <summary>
    /// Matched against the ItemCollected-&lt;ItemID&gt; PlayerPrefs key and LoadCircle.ItemID.
    /// </summary>
    public int ItemID;
    public Sprite ItemTexture;
    public AudioClip Clip;
}
