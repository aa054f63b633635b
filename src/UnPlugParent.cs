#region

using UnityEngine;

#endregion

public class UnPlugParent : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Detaching every frame undoes any reparenting by the next frame.
		transform.parent = null;
	}
}
