/*
 * Opens the surprise egg. Pinch-in, pinch-out and long-tap gestures all go to one handler, and in
 * the editor a mouse click does the same. Either path plays the pop-up animation, spawns a random
 * gift from the current skin at the spawn point and plays a sound. After a delay the coroutine
 * spawns particles, removes the lower shell and starts the camera zoom. isFinishAnimation stops
 * the egg from opening twice, and ShakEgg reads it to stop shaking.
 */
#region

using UnityEngine;
using System.Collections;

#endregion

public class SuppriceEgg : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so it is the last instance to start; ShakEgg checks it for null before reading
	/// it.
	/// </summary>
	public static SuppriceEgg Instance;
	public GameObject SP;
	public GameObject Partical;
	public GameObject DownPart;
	public AudioClip Clip;
	[HideInInspector]
	public bool isStarePinch;
	private GameObject Gift;
	[HideInInspector]
	public bool isFinishAnimation;

	void Start()
	{
		Instance = this;
	}

	void OnEnable()
	{
		isStarePinch = true;

		// Subscribing here and unsubscribing in OnDisable keeps a disabled egg from reacting to
		// gestures.
		EasyTouch.On_PinchIn += HandleOn_PinchIn;
		EasyTouch.On_PinchOut += HandleOn_PinchIn;
		EasyTouch.On_LongTap += HandleOn_PinchIn;
	}

	void OnDisable()
	{
		EasyTouch.On_PinchIn -= HandleOn_PinchIn;
		EasyTouch.On_PinchOut -= HandleOn_PinchIn;
		EasyTouch.On_LongTap -= HandleOn_PinchIn;
	}

	void HandleOn_PinchIn(Gesture gesture)
	{
		if (CloseToturials.instance && CloseToturials.instance.transform.parent.gameObject.activeSelf)
			return;
		if (isFinishAnimation)
			return;
		ShakEgg e = FindObjectOfType<ShakEgg>();
		// A shaking egg ignores gestures, so shaking has to be stopped before the egg can open.
		if(e.isShake)
			return;

		GetComponentInChildren<Animator>().SetTrigger("isPopUp");
		isFinishAnimation = true;

		int currentSkinID = PlayerPrefs.GetInt("SkinIndex", 0);
		// Matches the saved SkinIndex, or 0 if none is saved, against each skin's eggID. Integer
		// Random.Range excludes the upper bound, so any gift in the list can be picked.
		clsEggSkins targetSkin = LoadSurpriseEgg.Instance.Skins.Find(m => m.eggID == currentSkinID);
		Gift = (GameObject)Instantiate(targetSkin.Giftes[Random.Range(0, targetSkin.Giftes.Count)]);
		Gift.transform.position = SP.transform.position;
		Gift.transform.parent = transform;

		GetComponent<AudioSource>().PlayOneShot(Clip);

		StartCoroutine(SpawnPartical());
	}


	void OnMouseDown()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			if (isFinishAnimation)
				return;

			GetComponentInChildren<Animator>().SetTrigger("isPopUp");
			isFinishAnimation = true;

			int currentSkinID = PlayerPrefs.GetInt("SkinIndex", 0);
			clsEggSkins targetSkin = LoadSurpriseEgg.Instance.Skins.Find(m => m.eggID == currentSkinID);
			Gift = (GameObject)Instantiate(targetSkin.Giftes[Random.Range(0, targetSkin.Giftes.Count)]);
			Gift.transform.position = SP.transform.position;
			Gift.transform.parent = transform;

			// Only the editor click path disables the collider and removes the Rigidbody.
			transform.GetComponent<Collider>().enabled = false;
			Destroy(transform.GetComponent<Rigidbody>());

			StartCoroutine(SpawnPartical());
			GetComponent<AudioSource>().PlayOneShot(Clip);
		}
	}


	IEnumerator SpawnPartical()
	{
		// Gift is assigned before this coroutine starts, so it is set when the delay ends.
		yield return new WaitForSeconds(2.5f);

		Instantiate(Partical, Gift.transform.position - new Vector3(0, 7, 0), Quaternion.identity);
		Destroy(DownPart);
		StartCoroutine(ScretchProgress.Instance.ZomeCamera());
		yield break;
	}

	void Update()
	{
	}
}
