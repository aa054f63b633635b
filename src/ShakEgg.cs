/*
 * Turns device shakes into impulses on the egg's Rigidbody. Start records the resting pose and
 * seeds a low-pass filter with the current accelerometer reading. Update only runs while isShake
 * is on, which ShakeButton sets, and while neither an open tutorial nor a finished egg opening
 * blocks it. Each frame it subtracts the filtered value from the raw reading, and when that jolt
 * is strong enough and the cooldown has passed, it pushes the body along the current acceleration.
 */
#region

using UnityEngine;

#endregion

public class ShakEgg : MonoBehaviour
{
	public bool innderEgg;
	public float power = 100.0f;
	public float shakeDetectionThreshold = 2f;

	private float accelerometerUpdateInterval = 1.0f / 60.0f;
	private Vector3 acceleration;
	private Vector3 deltaAcceleration;
	private float lowPassFilterFactor;
	private float lowPassKernelWidthInSeconds = 1.0f;
	private Vector3 lowPassValue = Vector3.zero;
	public float nextPushTreshHold = 1f;
	private float nextPush;
	[HideInInspector]
	public
	bool isShake;

	[HideInInspector]
	public Vector3 defaultPosition;

	public Quaternion defaultRotation;



	void Start()
	{
		defaultPosition = transform.position;
		defaultRotation = transform.rotation;
		// With the defaults, 1/60 divided by a 1 second kernel gives about 0.0167, so the filtered
		// value moves about 1.7% toward each new reading.
		lowPassFilterFactor = accelerometerUpdateInterval/lowPassKernelWidthInSeconds;
		// Squared once here so Update can compare it with sqrMagnitude; the default of 2 becomes
		// 4.
		shakeDetectionThreshold *= shakeDetectionThreshold;
		lowPassValue = Input.acceleration;
	}

	// Update is called once per frame
	private void Update()
	{
		if (CloseToturials.instance && CloseToturials.instance.transform.parent.gameObject.activeSelf)
			return;
		if (!isShake)
			return;
		if(SuppriceEgg.Instance && SuppriceEgg.Instance.isFinishAnimation)
			return;

		acceleration = Input.acceleration;
		lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
		// Subtracting the slow average removes steady tilt and gravity and leaves only sudden
		// jolts.
		deltaAcceleration = acceleration - lowPassValue;

		// The filter above keeps updating during the cooldown. nextPush starts at zero, so the
		// first shake can push at once.
		if (!(nextPush <= Time.time))
			return;

		if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
		{
			nextPush = Time.time + nextPushTreshHold;
			GetComponent<Rigidbody>().AddForce(Input.acceleration*power, ForceMode.Impulse);
		}
	}

	private void OnGUI()
	{
	}
}
