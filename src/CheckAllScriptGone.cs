using UnityEngine;

public class CheckAllScriptGone : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CheckAllEggsGone()
	{
		EggSelection[] el = FindObjectsOfType<EggSelection>();
		if(el.Length == 0)
		{
			// Skin slots 0 to 24 are reset only after every EggSelection is gone.
			for(int i = 0; i < 25; i++)
			{
				PlayerPrefs.SetInt("SkinIndex-" + i.ToString(), 0);
			}

			Application.LoadLevel("home");
		}
	}
}
