using UnityEngine;
using System.Collections;

///  <summary>
///  this script for the collected items 
///  </summary>
public class LoadCircle : MonoBehaviour {
    public int ItemID; // hold unique id for the item
    public GameObject Blink;
    public AudioClip newItem;
    AudioSource Ac;
    AudioClip clip; // hold the sweet when open sound of the object 
	// Use this for initialization
    [HideInInspector]
    public bool isComplete; // complete the owuert by means collect all items 
    /// <summary>
    /// load the sprite and check if the object colllected or not 
    /// </summary>
	void Start () 
    {
        // A new AudioSource is added on every Start, even if one already exists.
        Ac = gameObject.AddComponent<AudioSource>();
        int i = PlayerPrefs.GetInt("ItemCollected-" + ItemID.ToString(), 0);
        if (i == 1) // check if collected or not 
        {
            // This relies on ItemsLest.Instance coming from an earlier scene; if that scene never
            // ran, Instance is null here.
            clsItemsList Ans = ItemsLest.Instance.List.Find(m => m.ItemID == ItemID);
            if (Ans != null)
            {
                GetComponent<UI2DSprite>().sprite2D = Ans.ItemTexture;
                clip = Ans.Clip;
                isComplete = true;
            }
        }
        // "Current" is written just before an album page loads, so only the most recently opened
        // toy blinks.
        if (PlayerPrefs.GetInt("Current", 0) == ItemID) // check if this is last object collected 
        {
            Blink.transform.position = this.transform.position;
            Blink.SetActive(true);
            if (newItem != null)
            {
                Ac.PlayOneShot(newItem);
            }
        
        }
    }
	
    /// <summary>
    /// when the user tip the item then play thise sound 
    /// </summary>
    void OnClick()
    {
        // clip stays null for toys not yet collected, so tapping them makes no sound.
        if (clip)
        {
            Ac.PlayOneShot(clip);
        }
    
    }
	// Update is called once per frame
	void Update ()
    {
	
        
	}
  
    IEnumerator CheckAllCollected()
    {
        yield return new WaitForSeconds(1);
        // If no AllCollected exists in the scene, allCollected is null and the next call throws.
        AllCollected allCollected = FindObjectOfType(typeof(AllCollected)) as AllCollected;
        allCollected.CheckAllComplete();
    
    }
    
}
