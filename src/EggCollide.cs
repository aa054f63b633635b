/*
 * Reacts to hits from objects tagged Egg according to relative speed: a fast hit plays a random
 * clip and vibrates, and a much faster one can also shatter the egg.
 */
using UnityEngine;
using System.Collections.Generic;

public class EggCollide : MonoBehaviour {

    public Exploder.ExploderObject Exploder;
	public List<AudioClip> Ac = new List<AudioClip>();

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision)
	{
      if(collision.collider.tag == "Egg")
	  {
    	 if(collision.relativeVelocity.magnitude > 120)
   		{
			var t = Ac[Random.Range(0,Ac.Count)];
    		GetComponent<AudioSource>().PlayOneShot(t,1.0f);
			print ("Play Sound");
			print("Vibrate");
			Vibration.Vibrate(2);
		}
		// Both checks run separately, so a hit at 400 plays the sound and may explode, while a hit
		// at 200 only plays the sound.
		if(collision.relativeVelocity.magnitude > 350 )
		{
			if(ScretchProgress.Instance.isReadyToSplit)
			{
				Exploder.transform.position = collision.contacts[0].point;
				 Exploder.Explode();
				ScretchProgress.Instance.Split(true);
			}

			}
		}
	}
}
