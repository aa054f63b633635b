using UnityEngine;
using System.Collections.Generic;

///  <summary>
///  set the skin and switch between the gameboard and egg 
///  </summary>
public class LoadSurpriseEgg : MonoBehaviour
{
    public static LoadSurpriseEgg Instance;
    public GameObject obj1; // scapture object
    public GameObject obj2; // continue object 
    public bool isMain; // check if this is main menu or just loader
    public List<clsEggSkins> Skins = new List<clsEggSkins>();
    public Material SkinMateria; // select randomlly the skin that to be run in the match game

    void Start()
    {
       
        // The skin is only applied outside home, and Instance is only set there.
        if (Application.loadedLevelName != "home")
        {
            // Skins are matched by eggID, not list position; with no match Ans is null and the
            // next line throws.
            int index = PlayerPrefs.GetInt("SkinIndex", 0);
            clsEggSkins Ans = Skins.Find(m => m.eggID == index);
            // Setting .material makes a copy of the material per renderer, so both eggs get the
            // texture without changing the shared asset.
            obj2.GetComponent<Renderer>().material.mainTexture = Ans.texture;
            obj1.GetComponent<Renderer>().material.mainTexture = Ans.texture;
            Instance = this;
        }
    }

}
/// <summary>
/// class hold relative informations about the skin 
/// </summary>
[System.Serializable]
public class clsEggSkins
{
    public int eggID;
    public Texture2D texture;
    public List<GameObject> Giftes = new List<GameObject>();
}
