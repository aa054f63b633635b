using UnityEngine;
using System.Collections;
using System.Collections.Generic;

///  <summary>
///  hold the variables related for the items in the game 
///  </summary>

public class Items : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it points at whichever Items started most recently; other scripts read
    /// ItemID and isOpenCollectedItem through it.
    /// </summary>
    public static Items Instance;
    public int ItemID;         // hold the Unique item id 
    public bool isTouchEnable; // check if the object is touchable or not
    public List<AudioClip> Clips = new List<AudioClip>(); // array hold the sound audio
    [HideInInspector]
    public bool isOpenCollectedItem; // if collected then load the relative mission scene 
    public AudioClip ThrowSound; // play this sound when throw the item
    private Animator Ani; // get the animation component to stop animation if exist
    private Animation Anm; // get the animation component to stop animation if exist

    private bool isMouseDown; // for finger accusation on my object mouse up
    private Vector3 StarVector; // for finger accusation on my object starting y position
    private Vector3 LastMousePos; // for finger accusation on my object last y position

    private void OnEnable()
    {
        // The old flag is read before the write below, so i tells whether this toy was new before
        // this showing (0 means first time).
        int i = PlayerPrefs.GetInt("ItemCollected-" + ItemID.ToString(), 0);
        // The item is marked collected as soon as it is enabled, before any throw or tap.
        PlayerPrefs.SetInt("ItemCollected-" + ItemID.ToString(),1);
    
        EasyTouch.On_Swipe += HandleOn_Swipe;
        EasyTouch.On_SimpleTap += HandleOn_SimpleTap;
        // Touch stays off and the animations stay paused until this coroutine runs after 1.8
        // seconds.
        StartCoroutine(PlaySound());
        if (i == 0)
        {
            isOpenCollectedItem = true;
        }
        // Animations are frozen here and turned back on in PlaySound, so the toy holds still
        // during the reveal.
        if (GetComponent<Animator>())
        {
            GetComponent<Animator>().enabled = false;
        }
        if (GetComponent<Animation>())
        {
            GetComponent<Animation>().enabled = false;
        }
        if (GetComponentInChildren<Animator>())
        {
            GetComponentInChildren<Animator>().enabled = false;
        }
        if (GetComponentInChildren<Animation>())
        {
            GetComponentInChildren<Animation>().enabled = false;
        }
    }


    void OnDisable()
    {
        EasyTouch.On_Swipe -= HandleOn_Swipe;
        EasyTouch.On_SimpleTap -= HandleOn_SimpleTap;
    }
    private void OnMouseDown()
    {
        
    }

    /// <summary>
    /// play random sound from the given list 
    /// </summary>
    /// <returns></returns>
    IEnumerator PlaySound()
    {
        // Touch only becomes enabled after this delay, so an early swipe cannot throw the item.
        yield return new WaitForSeconds(1.8f);
        isTouchEnable = true;
        if (Clips.Count != 0)
        {
            AudioSource As = GetComponent<AudioSource>();
            if (As == null)
            {
                // An AudioSource is added on demand, so the prefab needs none.
                As = gameObject.AddComponent<AudioSource>();
            }
            As.PlayOneShot(Clips[Random.Range(0, Clips.Count)]);
        }
        if (GetComponent<Animator>())
        {
            GetComponent<Animator>().enabled = true;
        }
        if (GetComponent<Animation>())
        {
            GetComponent<Animation>().enabled = true;
        }
        if (GetComponentInChildren<Animator>())
        {
            GetComponentInChildren<Animator>().enabled = true;
        }
        if (GetComponentInChildren<Animation>())
        {
            GetComponentInChildren<Animation>().enabled = true;
        }
    }
    void HandleOn_SimpleTap(Gesture gesture)
    {
       

    }

    void Start()
    {
        Instance = this;

        StartCoroutine(StartTutrila());
    }
    void Update()
    {
        if (isTouchEnable)
        {
            // for finger accusation on my object 
            if (Input.GetMouseButton(0))
            {
                // A press only counts if it starts above the bottom quarter of the screen, leaving
                // that strip for the buttons.
                if (Input.mousePosition.y > Screen.height / 4 && !isMouseDown)
                {
                    isMouseDown = true;

                    StarVector = Input.mousePosition;
                    if (Clips.Count != 0)
                    {
                        // This plays through the first AudioSource found in the scene, which need
                        // not be the one on this object.
                        FindObjectOfType<AudioSource>().PlayOneShot(Clips[Random.Range(0, Clips.Count)]);
                    }
                }
                LastMousePos = Input.mousePosition;
            }
            else if (isMouseDown)
            {
                isMouseDown = false;
                // Only vertical travel counts; for example, a start at y 300 and a release at y
                // 450 gives 150, which passes the 120 pixel threshold.
                float Dif = Mathf.Abs(LastMousePos.y - StarVector.y);
                if (Dif > 120)
                {
                    // Animations are stopped so they don't override the position moved by
                    // ThrowObject.
                    if (GetComponent<Animator>())
                    {
                        GetComponent<Animator>().enabled = false;
                    }
                    if (GetComponent<Animation>())
                    {
                        GetComponent<Animation>().enabled = false;
                    }
                    if (GetComponentInChildren<Animator>())
                    {
                        GetComponentInChildren<Animator>().enabled = false;
                    }
                    if (GetComponentInChildren<Animation>())
                    {
                        GetComponentInChildren<Animation>().enabled = false;
                    }
                    // Touch goes off for the flight, so a second swipe cannot throw it again.
                    isTouchEnable = false;
                    StartCoroutine(ThrowObject());

                }

            }
        }
    }
    /// <summary>
    /// hander for easy tache sweep this function for Sweep action 
    /// </summary>
    /// <param name="gesture">user on screen </param>
    void HandleOn_Swipe(Gesture gesture)
    {
        print("Swipe");
        if (gesture.swipe == EasyTouch.SwipeType.Up)
        {
        
        }
    }
    /// <summary>
    /// throw object by physical action
    /// </summary>
    /// <returns></returns>
    IEnumerator ThrowObject()
    {
        // play throw sound and make the element throw to - z depth

        AudioSource As = GetComponent<AudioSource>();
        if (As == null)
        {
            As = gameObject.AddComponent<AudioSource>();
        }
        As.PlayOneShot(ThrowSound);
        // The arc starts at y 10 and falls by 15 per second, so the loop ends when y passes -40,
        // about 3.3 seconds later.
        Vector3 JumpVector = new Vector3(0f, 10f, 30f);
        while (JumpVector.y > -40)
        {
            JumpVector.y -= Time.deltaTime * 15f;
            JumpVector.z+=Time.deltaTime * 5f;
            transform.position += JumpVector * Time.deltaTime * 8f;
            // Waiting Time.deltaTime gives roughly one step per frame.
            yield return new WaitForSeconds(Time.deltaTime);
        }
        // if recived then open the relative scene 
        if (isOpenCollectedItem)
        {
            PlayerPrefs.SetInt("Current", ItemID);
            // IDs come in blocks of six per album page, except 49 to 53 for the last page;
            // anything above 53 falls back to home. The same table is in LoadMianScene and both
            // must change together.
            if (ItemID <= 6)
            {
                Application.LoadLevel("baby_page");
            }
            else if (ItemID > 6 && ItemID <= 12)
            {
                Application.LoadLevel("Birds_page");
            }
            else if (ItemID > 12 && ItemID <= 18)
            {
                Application.LoadLevel("Diono_page");
            }
            else if (ItemID > 18 && ItemID <= 24)
            {
                Application.LoadLevel("Fissh1_page");
            }
            else if (ItemID > 24 && ItemID <= 30)
            {
                Application.LoadLevel("Dimoand_page");
            }
            else if (ItemID > 30 && ItemID <= 36)
            {
                Application.LoadLevel("Dog_page");
            }
            else if (ItemID > 36 && ItemID <= 42)
            {
                Application.LoadLevel("Car_page");
            }
            else if (ItemID > 42 && ItemID <= 48)
            {
                Application.LoadLevel("squirrel");
            }
            else if (ItemID > 48 && ItemID <= 53)
            {
                Application.LoadLevel("Gingerbread");
            }
            else 
            {
                Application.LoadLevel("home");
            
            }
        }
        else
        {
            // An item that was already collected doesn't open a page and shows the fifth tutorial
            // instead.
            ScretchProgress.Instance.Tutorial5.SetActive(true);
        }
        yield return null;
    }
    IEnumerator StartTutrila()
    {
        yield return new WaitForSeconds(3f);
        
        // isTutorial4Shown is static, so this tutorial shows once per app run, not once per install.
        if (!ScretchProgress.isTutorial4Shown)
        {
            ScretchProgress.isTutorial4Shown = true; 
            ScretchProgress.Instance.Tutorial4.SetActive(true);
        }
    }
    
}
