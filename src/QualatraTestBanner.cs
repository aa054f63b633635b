/*
 * Keeps one house-ad banner alive across scenes. Start records the screen size and calls
 * CreateHouseAdBanner once, which turns the position flags and margins into a scaled rectangle.
 * OnGUI then draws a black strip and the banner texture as two buttons that both open a store
 * page. Awake drops extra copies, and Update destroys the object in three named scenes.
 */
using UnityEngine;



public class QualatraTestBanner : MonoBehaviour
{
		
		
	
	public bool printDebug = false;

	WWWForm form;

	public Texture2D houseAdBanner;
	public bool LeftTop = false;
	public bool MiddleTop = false;
	public bool RightTop = false;
	public bool LeftMiddle = false;
	public bool Middle = false;
	public bool RightMiddle = false;
	public bool LeftBottom = false;
	public bool MiddleBottom = false; 
	public bool RightBottom = false;
	public int marginOverall = 0;
	public int marginLeft = 0;
	public int marginRight = 0;
	public int marginTop = 0;
	public int marginBottom = 0;
	private float  myProportion = 0;
	private float adX = 0;
	private float adY = 0;
	private float adBackgroundX = 0;
	private float adBackgroundY = 0;
	
	private float placingx;
	private float placingy;
	private float sWidth;
	private float sHeigth;
	
	private Rect		rectIcon;
	private float		rectIconSize;
	private float		rectIconX;
	private float		rectIconY;
	
		
	public GUIStyle myGuiStyle;

	public float houseAdBannerSizeWidth = 320;
	public float houseAdBannerSizeHeight = 50;
	private bool createdHouseAdBanner = false;

	
	/// <summary>
	/// FindObjectsOfType includes this object, so a count of two or more means another copy exists
	/// and this GameObject is destroyed.
	/// </summary>
	void Awake()
	{
		var objs = GameObject.FindObjectsOfType(GetType());
		
		if (objs.Length >= 2)
		{
			Destroy(gameObject);
		}
		
		
	}
	
	
	void Start ()
	{
		// Keeps the banner across scene loads; Update is the only place that removes it.
		Object.DontDestroyOnLoad(gameObject);
		
		
		form = new WWWForm();
		
		sWidth = Screen.width;
		sHeigth = Screen.height;
		placingx = sWidth/2;
		placingy = sHeigth/2;



		CreateHouseAdBanner ();
	}
		


		
		




		
		
private void CreateHouseAdBanner()
{

		// The scale is the smaller of the screen-to-texture ratios, with the texture axes swapped
		// in landscape; a 480x800 portrait screen with a 320x50 texture gives min(800/50, 480/320)
		// = 1.5. houseAdBanner must be assigned.
		float calcHeight = (float)Screen.height / houseAdBanner.height;
		float calcWidth = (float)Screen.width / houseAdBanner.width;
		if (Screen.height < Screen.width) {
						calcHeight = (float)Screen.height / houseAdBanner.width;
						calcWidth = (float)Screen.width / houseAdBanner.height;
				}
		if (calcHeight < calcWidth) {
						myProportion = calcHeight;	 
				}
		else
		{
		myProportion = calcWidth;		
		}
	
	
	// The flags are checked in order with no else, so when several are set the last true one wins;
	// with none set, the banner stays at 0,0. Margins are scaled too: marginOverall 10 at 1.5
	// gives 15 px.
	if (LeftTop) {
		adX = (marginOverall + marginLeft)*myProportion;
		adY = (marginOverall + marginTop)*myProportion;	
	}
	if (MiddleTop) {
		// Centres the banner horizontally; with the 1.5 example, 240 - 320/2*1.5 = 0, so a
		// 480-wide banner fills the width.
		adX = placingx - houseAdBannerSizeWidth/2*myProportion;
		adY = (marginOverall + marginTop)*myProportion;	
	}
	if (RightTop) {
		adX = sWidth - (houseAdBannerSizeWidth + marginOverall + marginRight)*myProportion;
		adY = (marginOverall + marginTop)*myProportion;	
	}	
	if (LeftMiddle) {
		adX = (marginOverall + marginLeft)*myProportion;
		adY = placingy-houseAdBannerSizeHeight/2*myProportion;
		// Only the middle and bottom rows move the black strip; the top rows leave adBackgroundY
		// at 0.
		adBackgroundY = adY;
	}
	if (Middle) {
		adX = placingx - houseAdBannerSizeWidth/2*myProportion;
		adY = placingy-houseAdBannerSizeHeight/2*myProportion;
		adBackgroundY = adY;
	}
	if (RightMiddle) {
		adX = sWidth - (houseAdBannerSizeWidth + marginOverall + marginRight)*myProportion;
		adY = placingy-houseAdBannerSizeHeight/2*myProportion;
		adBackgroundY = adY;
	}
	if (LeftBottom) {
		adX = (marginOverall + marginLeft)*myProportion;
		adY = sHeigth - (houseAdBannerSizeHeight + marginOverall + marginBottom)*myProportion;	
		adBackgroundY = adY;	
	}
	if (MiddleBottom) {
		adX = placingx - houseAdBannerSizeWidth/2*myProportion;
		adY = sHeigth - (houseAdBannerSizeHeight + marginOverall + marginBottom)*myProportion;	
		adBackgroundY = adY;	
	}
	if (RightBottom) {
		adX = sWidth - (houseAdBannerSizeWidth + marginOverall + marginRight)*myProportion;
		adY = sHeigth - (houseAdBannerSizeHeight + marginOverall + marginBottom)*myProportion;	
		adBackgroundY = adY;	
	}
	
	
	
	
	
	
	rectIcon = new Rect(adX, adY, houseAdBannerSizeWidth* myProportion, houseAdBannerSizeHeight* myProportion);
	rectIconSize = rectIcon.width;
	rectIconX = rectIcon.x;
	rectIconY = rectIcon.y;

	createdHouseAdBanner = true;

	
}

	
	void Update ()
	{
		if (Application.loadedLevelName =="PrePostAd" || Application.loadedLevelName =="PreAd"|| Application.loadedLevelName =="PreAdPostAd")
			Destroy(gameObject);
	}
	
private void OnGUI()
{

			
			// A very low depth draws this GUI above OnGUI content that has higher depth values.
			GUI.depth = -1100000;
			
			
			
			
			
			
			Matrix4x4 currentMatrix;	
			
			
			
			currentMatrix = GUI.matrix;
			
		
		myGuiStyle.normal.background = houseAdBanner;
		
			GUI.color = new Color(0.0f, 0.0f, 0.0f, 1);
			// Drawn first, the black strip spans the full screen width and reaches 2 px above and
			// below the banner, so the banner sits on top of it.
			if(GUI.Button(new Rect(adBackgroundX, adBackgroundY-2, Screen.width, rectIcon.height+4), string.Empty))
			{
				Application.OpenURL("market://details?id=com.example.app");
				
			}
			GUI.color = new Color(1f, 1f, 1f, 1);
			if(GUI.Button(rectIcon, string.Empty, myGuiStyle))
			{
				Application.OpenURL("market://details?id=com.example.app");		
				
			}
			
			GUI.matrix = currentMatrix;
	
		

	
}
	





}
