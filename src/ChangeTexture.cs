using UnityEngine;
using System.Collections.Generic;

public class ChangeTexture : MonoBehaviour {

	public Renderer m1;
	public Renderer m2;
	public List<Texture2D>  Textures = new List<Texture2D>();
    // Use this for initialization
	void Start () {
		// Both renderers get the same random texture; Textures must not be empty.
		Texture2D t = Textures[Random.Range(0,Textures.Count)];
		m1.material.SetTexture("_MainTex", t);
		m2.material.SetTexture("_MainTex", t);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
