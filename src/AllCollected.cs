/*
 * Once every stored item flag is set, plays the sound and switches on each effect object, pausing
 * a random 0 to 1.5 seconds after each.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
public class AllCollected : MonoBehaviour {

	public AudioClip Sound;

	public List<GameObject> Effects = new List<GameObject>();
	// Use this for initialization
	void Start () {
		StartCoroutine(CheckAllComplete());
	}
	
	public IEnumerator CheckAllComplete()
	{
		// Checks keys 1 through 25; a single unset or missing key stops the coroutine with no
		// effects.
		for (int i = 1; i< 26; i++)
		{
			if(PlayerPrefs.GetInt("ItemCollected-" + i.ToString(), 0) == 0)
			{
				yield break;
			}
		}
		
		foreach(var g in Effects)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.Sound);
			g.SetActive(true);
			yield return new WaitForSeconds(Random.Range(0.0f,1.5f));
		}
		yield return null;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
