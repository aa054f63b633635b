using UnityEngine;
/// <summary>
/// this class for debug only to test all scrathes in one click
/// </summary>
public class PealAll : MonoBehaviour
{
	void Start ()
    {
        
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI()
    {
        if (GUILayout.Button("Skin Off"))
        {
            ScretchProgress.Instance.SkinOff();
        }

        if (GUILayout.Button("Rest All Selected"))
        {
            // Clears keys 0 to 99, beyond the highest item ID used.
            for (int i = 0; i < 100; i++)
            {
                PlayerPrefs.SetInt("ItemCollected-" + i.ToString(), 0);
            }
        }

        if (GUILayout.Button("Collect All"))
        {
            // Sets IDs 1 to 54, which covers the page table up to 53.
            for (int i = 1; i < 55; i++)
            {
                PlayerPrefs.SetInt("ItemCollected-" + i.ToString(), 1);
            }
        
        }
    }
}
