/*
 * Handles a button press that either starts shake mode or stops it, as chosen by isStartShake.
 * Starting makes the egg's Rigidbody dynamic and shows the stop button. Stopping freezes the egg
 * and snaps it back to a fixed pose.
 */
#region

using UnityEngine;

#endregion

public class ShakeButton : MonoBehaviour
{
	public bool isStartShake;
	public GameObject Shake;
	public GameObject StopShake;

	public ShakEgg _ShakeEgg;


	public void OnClick()
	{
		if (CloseToturials.instance && CloseToturials.instance.transform.parent.gameObject.activeSelf)
			return;
		if (isStartShake)
		{
			StopShake.SetActive(true);
			_ShakeEgg.isShake = true;
			_ShakeEgg.GetComponent<Rigidbody>().isKinematic = false;
			Shake.SetActive(false);
			// Clearing the velocity right after leaving kinematic mode starts the egg from rest.
			_ShakeEgg.GetComponent<Rigidbody>().velocity = Vector3.zero;
		}
		else
		{
			Shake.SetActive(true);
			_ShakeEgg.isShake = false;
			StopShake.SetActive(false);
			_ShakeEgg.GetComponent<Rigidbody>().isKinematic = true;
			// Uses the world origin and a fixed rotation, not the start pose that ShakEgg
			// recorded.
			_ShakeEgg.transform.position = Vector3.zero;
			_ShakeEgg.transform.rotation = Quaternion.Euler(new Vector3(-90f, 160f, 0f));
		}
	}
}
