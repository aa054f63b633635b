using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// this script will reset thge special skin if you want to open it your self
/// </summary>
public class ResetEggs : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
    void OnClick()
    { 
      
        EggSelection[] List = FindObjectsOfType<EggSelection>();
     
        // A pool of 0 to 24 is drawn without repeats, so each egg slot gets a different special
        // skin.
        List<int> IDs = new List<int>();
        for(int i=0;i<25;i++)
        {
            IDs.Add(i);
        }
        for (int i = 0; i <25; i++)
        {
            PlayerPrefs.SetInt("SkinIndex-" + i.ToString(), 0); // Reset regular eggs 

            int Spesel = IDs[Random.Range(0, IDs.Count)];
            // Removing the drawn value keeps the pool shrinking to empty after 25 draws.
            IDs.Remove(Spesel);
            PlayerPrefs.SetInt("SkinIndex-" + i.ToString()+"SK", Spesel); // Reset spesial eggs 

        }
             Application.LoadLevelAsync("home");
    }
}
