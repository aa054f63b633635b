using UnityEngine;
using System.Collections.Generic;

///  <summary>
///  play sound form list when animation event is triggered note that this line reuqire AudioSource componnet
///  </summary>
[RequireComponent(typeof(AudioSource))]
public class PlaySoundWithAnimation : MonoBehaviour
{
    Animator Am; // get the animator comoponet from the game object 
    public List<clsAnimationSound> AnimationSound = new List<clsAnimationSound>();
    
	void Start ()
    {
        Am = GetComponent<Animator>();// get the animator comoponet from the game object if not exist then will check the child
        if(Am == null)
        {
             Am = GetComponentInChildren<Animator>();
        }
        foreach (clsAnimationSound m in AnimationSound)
        { // list all list and add sound info
            // Hashes must match the "Base.<name>" full path of the state, so AnimationName must
            // not include the layer prefix.
            m.stringHash = Animator.StringToHash("Base." + m.AnimationName);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {

        // Stays silent while the item's own reveal delay keeps touch off.
        if (GetComponent<Items>() && !GetComponent<Items>().isTouchEnable)
        { // if the item not touchable then do nothing.
            return;
        }

        AnimatorStateInfo currentBaseState = Am.GetCurrentAnimatorStateInfo(0);
        clsAnimationSound Ans = AnimationSound.Find(m => m.stringHash == currentBaseState.nameHash);
        if (Ans != null)
        {
            string AoudioClipName = string.Empty;
            if (GetComponent<AudioSource>().clip != null)
            {
                AoudioClipName = GetComponent<AudioSource>().clip.name;
            }
            // Clips are compared by name, so two clips with the same name count as the same and
            // won't restart.
            if(AoudioClipName!=Ans.Clip.name)
            {
           
                GetComponent<AudioSource>().clip = Ans.Clip;
                GetComponent<AudioSource>().Play();
                // The clip loops until the animator leaves the state, which stops it below.
                GetComponent<AudioSource>().loop = true;
            }
        }
        else
        {
            
                GetComponent<AudioSource>().Stop();
                GetComponent<AudioSource>().clip = null;
        }
	}
}
[System.Serializable]
public class clsAnimationSound
{
    public string AnimationName;
    public AudioClip Clip;
    [HideInInspector]
    public int stringHash;

}
