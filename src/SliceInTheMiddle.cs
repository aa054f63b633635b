/*
 * Waits until the scratch progress allows splitting, then reads presses on the egg. One long
 * vertical drag splits the egg one way. Enough short taps move the exploder here, blow the egg
 * apart and split it the other way. Either outcome sets isExplode, so it happens only once.
 */
#region

using UnityEngine;
using Exploder;

#endregion

public class SliceInTheMiddle : MonoBehaviour
{
	public ExploderObject Exploder;

	public Transform egg;
	private float y;
	public int numberOfTap = 5;
	private int Tap;
	private bool isMouseDown;
	private float mY;
	private Vector3 LastPostion;
	private bool isExplode;


	// Use this for initialization
	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Update is called once per frame
	void Update()
	{
		if (!ScretchProgress.Instance.isReadyToSplit)
			return;
		if (CloseToturials.instance && CloseToturials.instance.transform.parent.gameObject.activeSelf)
			return;

		if (isExplode)
			return;
		if (Input.GetMouseButton(0))
		{
			if (!isMouseDown)
			{
				isMouseDown = true;
				mY = Input.mousePosition.y;
			}
			LastPostion = Input.mousePosition;
		}
		else if (isMouseDown)
		{
			isMouseDown = false;
			// Only the vertical distance from the press start to the last held position counts,
			// and more than 150 pixels counts as a drag.
			float diff = Mathf.Abs(LastPostion.y - mY);
			// Every release is counted, drags included, so with the default of 5 the sixth release
			// triggers the explosion.
			Tap++;
			if (diff > 150)
			{
				ScretchProgress.Instance.Split(false);
				isExplode = true;
				return;
			}
			if (Tap > numberOfTap)
			{
				Exploder.transform.position = transform.position;
				Exploder.Explode();
				ScretchProgress.Instance.Split(true);
				isExplode = true;
			}
		}
	}
}
