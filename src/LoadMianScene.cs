using UnityEngine;
/// <summary>
/// this class force the game when guest or free. if guest or free then select any item 
/// </summary>
public class LoadMianScene : MonoBehaviour {
    public bool isLoadAmbum = false;
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    
    void OnClick()
    {
        // check if load ambum 
        if (isLoadAmbum && Items.Instance != null && Items.Instance.isOpenCollectedItem)
        {
            // check if there was any collected items - if there was any openit otherwise show the video ad
            int ItemID = Items.Instance.ItemID;
            PlayerPrefs.SetInt("Current", ItemID);
            // Same ID-to-page table as Items.ThrowObject; both must stay in step.
            if (ItemID <= 6)
            {
                Application.LoadLevel("baby_page");
            }
            else if (ItemID > 6 && ItemID <= 12)
            {
                Application.LoadLevel("Birds_page");
            }
            else if (ItemID > 12 && ItemID <= 18)
            {
                Application.LoadLevel("Diono_page");
            }
            else if (ItemID > 18 && ItemID <= 24)
            {
                Application.LoadLevel("Fissh1_page");
            }
            else if (ItemID > 24 && ItemID <= 30)
            {
                Application.LoadLevel("Dimoand_page");
            }
            else if (ItemID > 30 && ItemID <= 36)
            {
                Application.LoadLevel("Dog_page");
            }
            else if (ItemID > 36 && ItemID <= 42)
            {
                Application.LoadLevel("Car_page");
            }
            else if (ItemID > 42 && ItemID <= 48)
            {
                Application.LoadLevel("squirrel");
            }
            else if (ItemID > 48 && ItemID <= 53)
            {
                Application.LoadLevel("Gingerbread");
            }
            else
            {
                Application.LoadLevel("home");
            }
        }
        else
        {
            if(GameObject.Find("QualatraVideoAds"))
            {
                Debug.Log("***----LOAD VIDEOADS LoadMianScene.cs----");
                // SendMessage passes this object so the ad object can call QualatraVideoAdFinished
                // back on it.
                GameObject.Find("QualatraVideoAds").SendMessage("QualatraShowVideoAd", this.gameObject);
            }
        }
    }
    
    /// <summary>
    /// The result is only logged; home loads whether or not the video played.
    /// </summary>
    public void QualatraVideoAdFinished(bool videoPlayStatus)
    {
        Debug.Log("***----I'm Back. Video Played? " + videoPlayStatus);
        Application.LoadLevelAsync("home");
    }
}
