using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
///  this script control the progress and scratch also control the match mme calculations and generate clues to use
///  
///  the Stage1 ,Stage2 ,Stage3 contains a Raw text for clues that well gien to the user
/// </summary>
public class ScretchProgress : MonoBehaviour
{
    public ScratchIt sT1; // the scratch texture box one 
    public ScratchIt sT2; // the scratch texture box two
    public GameObject partical; // delete it when you finish the scratch
    public GameObject egg;
    public GameObject SuppriceEgg;
    private UIProgressBar UB; // the progress slide 
    public GameObject innerP1; // delete this objec when
    public GameObject innerP2;
    public static ScretchProgress Instance;

    private bool isStopUpdateing; // stop updateing the progress 

    // -------------- Tutorials -------------- 
    public GameObject Tutorial1;
    public GameObject Tutorial2;
    public GameObject Tutorial3;
    public GameObject Tutorial4;
    public GameObject Tutorial5;    
    /// <summary>
    /// Static, so each tutorial shows once per app run across scene reloads.
    /// </summary>
    public static bool isTutorial1Shown;
    public static bool isTutorial2Shown;
    public static bool isTutorial3Shown;
    public static bool isTutorial4Shown;
    // -------------- Tutorials -------------- 
    public List<string> Stage1 = new List<string>();
    public List<string> Stage2 = new List<string>();
    public List<string> Stage3 = new List<string>();

    

    /// <summary>
    /// move cammera to zomm the egg 
    /// </summary>
    public float CameraZoomValue;
    public Camera MainCamera;
    public float smoothness = 4f;
    
    public GameObject ObjectPulseButtonL; //flat the arraow when the scratch stopped 
    public GameObject ObjectPulseButtonR; // flat the arraow when the scratch stopped 

    public GameObject ParticalWhentheChoclate; // show the partact when the csratch is removed
    [HideInInspector]
    public bool isReadyToSplit; // allow split wheen the user make sweep and not dreg 
    public ScoreFlash SF; // this used to show the sercewn shake when the egg shatch
    public AudioClip ClipStep1; // play audio when den stage 1
    public AudioClip ClipStep2; // play audio when den stage 1
    public ShakeButton SB;
    void OnEnable()
    {
        EasyTouch.On_DragStart += HandleOn_DragStart;
        EasyTouch.On_DragEnd += HandleOn_DragEnd;
        if (!isTutorial1Shown)
        {
            Tutorial1.SetActive(true);
            isTutorial1Shown = true;
        }
    }
    void OnDisable()
    {
        EasyTouch.On_DragStart -= HandleOn_DragStart;
        EasyTouch.On_DragEnd -= HandleOn_DragEnd;
    }
    Vector3 touchPoint;
    void HandleOn_DragEnd(Gesture gesture)
    {
        // Vertical drag distance in screen pixels since the drag started.
        float Dif = Mathf.Abs(touchPoint.y - gesture.position.y);
        print(Dif);
        if (Dif > 2 && isReadyToSplit)
        {
        }
    }


    void HandleOn_DragStart(Gesture gesture)
    {
        print("Drag Started");
        touchPoint = gesture.position;
    }



    void Start()
    {
        Instance = this;
        UB = GetComponent<UIProgressBar>();
    }

    bool isPlus = false;
    
    void Update()
    {
        if (isStopUpdateing)
        { //dney with the game
            return;
        }
        // Dividing by 1.6 means scratching ends at a combined 160%, for example 0.8 on each box,
        // so the wrappers don't have to be fully cleared.
        float Va = (sT1.ScratchCompleted + sT2.ScratchCompleted) / 1.6f; // claculte the progress of the eggs 
        if ((Va) > 0.4 && !isPlus)
        { // acctivited the button to flat 
            ObjectPulseButtonL.GetComponent<Animator>().SetBool("P2", true);
            ObjectPulseButtonR.GetComponent<Animator>().SetBool("P2", true);
            isPlus = true;
        }
        // This block matches SkinOff; change both together.
        if ((Va) > 1) // this ends the scrutche
        { // end 
            Va = 1;
            // Setting this first stops Update, so the destroyed sT1 and sT2 are never read again.
            isStopUpdateing = true;
            Destroy(sT1.gameObject);
            Destroy(sT2.gameObject);
            partical.SetActive(false);
            StartCoroutine(EnableSplit()); // enable the split after 1 sec 
            // The collider is swapped for a sphere so the egg can be touched after the wrapper is
            // gone.
            Destroy(egg.GetComponent<Collider>()); // remove the box collider 
            SphereCollider Sc = egg.AddComponent<SphereCollider>(); // add the sphare colllider 
            Sc.radius = 17.58f;
            
            if(!isTutorial2Shown)
            {
                Tutorial2.SetActive(true);
                isTutorial2Shown = true;
            }
            if (ParticalWhentheChoclate)
            {
                ParticalWhentheChoclate.SetActive(true);
            }
            ScoreFlash.Instance.PushLocal(Stage1[Random.Range(0, Stage1.Count)]);
           GetComponent<AudioSource>().PlayOneShot(ClipStep1);
        }
        // The value is clamped to 1 before the bar is set.
        UB.value = Va;
    }

    /// <summary>
    /// wait before split 
    /// </summary>
    /// <returns></returns>
    IEnumerator EnableSplit()
    {
        yield return new WaitForSeconds(1);
        isReadyToSplit = true;
    }

    /// <summary>
    /// delete the image after and set bool uncollected
    /// </summary>

    IEnumerator DeleteInnerPic()
    {
        yield return new WaitForSeconds(5f);
        Destroy(innerP1);
        Destroy(innerP2);
    }
    public void Split(bool isExplode)
    {
        // Shake buttons, including inactive ones, are pointed at the new egg because the old
        // ShakEgg is destroyed below.
        ShakeButton[] SS = transform.root.GetComponentsInChildren<ShakeButton>(true);
        foreach (ShakeButton m in SS)
        {
            m._ShakeEgg = SuppriceEgg.GetComponent<ShakEgg>();
        }
        Destroy(egg.GetComponent<Rigidbody>());
        egg.GetComponent<Collider>().enabled = false;

        // ----------Shake Egg
        bool isShake = egg.GetComponent<ShakEgg>().isShake;
        Destroy(egg.GetComponent<ShakEgg>());
        SuppriceEgg.SetActive(true);
        SuppriceEgg.GetComponent<ShakEgg>().isShake = isShake;
        SuppriceEgg.GetComponent<ShakEgg>().defaultPosition = Vector3.zero;
        // Physics only runs on the new egg if the old one was shaking.
        if (isShake)
        {
            SuppriceEgg.GetComponent<Rigidbody>().isKinematic = false;
        
        }
        else
        {
            SuppriceEgg.GetComponent<Rigidbody>().isKinematic = true;
        
        }
        // A normal split plays the crack animation; the explode path leaves it out.
        if (!isExplode)
        {
            egg.GetComponent<Animator>().SetTrigger("isSplite");
        }
        // --------------

        StartCoroutine(DeleteInnerPic());
        
        StartCoroutine(StatDealyToturial());
        GetComponent<AudioSource>().PlayOneShot(ClipStep2);
        SB.OnClick();
    }

    IEnumerator StatDealyToturial()
    {
        yield return new WaitForSeconds(0.9f);
        if (!isTutorial3Shown)
        {
            Tutorial3.SetActive(true);
            isTutorial3Shown = true;
        }
        ScoreFlash.Instance.PushLocal(Stage2[Random.Range(0, Stage2.Count)]);
    }

    /// <summary>
    /// zomm the cammera 
    /// </summary>
    /// <returns></returns>
    public IEnumerator ZomeCamera()
    {
        ScoreFlash.Instance.PushLocal(Stage3[Random.Range(0, Stage3.Count)]);
        yield return new WaitForSeconds(0);
        float Len = MainCamera.fieldOfView;
        bool isZoomed = false;
        while(!isZoomed)
        {
            // Lerping toward one below the target lets Len actually reach CameraZoomValue and end
            // the loop; lerping to the target itself would only approach it.
            Len = Mathf.Lerp(Len, CameraZoomValue - 1, Time.deltaTime * smoothness);
            if (Len <= CameraZoomValue)
            {
                isZoomed = true;
            }
            MainCamera.fieldOfView = Len; 
            yield return new WaitForSeconds(Time.deltaTime);
        }
    
    
    
    }
    
    
    public void SkinOff()
    {
        // Debug shortcut that skips scratching; it repeats the end of scratching in Update.
        isStopUpdateing = true;
        Destroy(sT1.gameObject);
        Destroy(sT2.gameObject);
        partical.SetActive(false);
        StartCoroutine(EnableSplit()); // enable the split after 1 sec 
        Destroy(egg.GetComponent<Collider>());
        SphereCollider Sc = egg.AddComponent<SphereCollider>();
        Sc.radius = 17.58f;

        if (!isTutorial2Shown)
        {
            Tutorial2.SetActive(true);
            isTutorial2Shown = true;
        }
        if (ParticalWhentheChoclate)
        {
            ParticalWhentheChoclate.SetActive(true);
        }
        ScoreFlash.Instance.PushLocal(Stage1[Random.Range(0, Stage1.Count)]);
        GetComponent<AudioSource>().PlayOneShot(ClipStep1);
    }
}
