using UnityEngine;
/// <summary>
/// this script for one finger rotaion 
/// </summary>
public class RotateEgg : MonoBehaviour 
{
    public float rotationSpeed = 10; // speed of the rotation
    private bool _isPressed; // check if hoding or not 
    public bool isLeft; // check if location if left
    public GameObject Egg; // egg object that to be rotatted

    void OnEnable()
    {
        EasyTouch.On_TouchDown += HandleOn_TouchDown;
    }
    void OnDisable()
    {
        EasyTouch.On_TouchDown -= HandleOn_TouchDown;
    }

    void HandleOn_TouchDown(Gesture gesture)
    {
        // Touch rotation is ignored entirely while a tutorial instance exists.
        if(CloseToturials.instance!=null)
        {
            return ; 
        }
        
        if (gesture.pickObject == gameObject)
        {

            if (isLeft)
            {
                // This handler fires once per touch down, so each tap turns the egg one small
                // frame step; holding is done through OnPress.
                Egg.transform.Rotate(new Vector3(0, 0, rotationSpeed) * Time.deltaTime);
            }
            else
            {
                Egg.transform.Rotate(new Vector3(0, 0, -rotationSpeed) * Time.deltaTime);
            }
        }
    }
  
	void Start ()
    {
	
	}
	
	void Update ()
    {
        // Rotation by holding stops only while the tutorial's parent is visible.
        if (CloseToturials.instance && CloseToturials.instance.transform.parent.gameObject.activeSelf)
        {
            return;
        }
        // for mouse
        if (_isPressed)
        {
            if (isLeft)
            {
                Egg.transform.Rotate(new Vector3(0, 0, rotationSpeed) * Time.deltaTime);
            }
            else
            {
                Egg.transform.Rotate(new Vector3(0, 0, -rotationSpeed) * Time.deltaTime);
            }
        
        
        }
	}
    /// <summary>
    /// recive the nigfication when the user hold the mouse
    /// </summary>
    /// <param name="isPressed"> true if hold , false if removed the hold</param>
    void OnPress(bool isPressed)
    {
        _isPressed = isPressed;
        // The first press stops both arrows pulsing, which was started once scratching passed 40%.
        ScretchProgress.Instance.ObjectPulseButtonL.GetComponent<Animator>().SetBool("P2", false);
        ScretchProgress.Instance.ObjectPulseButtonR.GetComponent<Animator>().SetBool("P2", false);
    
    }
}
