using UnityEngine;

/// <summary>
/// Only holds two object fields to be set in the editor.
/// </summary>
public class AnimationDeleteObject : MonoBehaviour {

	public GameObject Obj1;
	public GameObject Obj2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
