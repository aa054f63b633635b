using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// Scratch-off surface: clears brush-sized blocks of a copy of the main texture to transparent and
/// reports the uncovered fraction, 0 to 1.
/// </summary>
public class ScratchIt : MonoBehaviour {

	#region variables
	/// <summary>
	/// Use interpolation to improve the performance of the effect and avoid holes in the scratch effect
	/// </summary>
	public bool interpolateMovement = true;
	/// <summary>
	/// Brush size. Don't set values too high or you'll have performance problems
	/// </summary>
	public int brushSize = 30;
	/// <summary>
	/// Represents the completed percentage - read only
	/// </summary>
	[SerializeField] float scratchCompleted;
	/// <summary>
	/// Represents the checking frequency - value between 10 and 60Hz
	/// </summary>
	public RefreshRate refreshRate = RefreshRate._30_FPS;
	/// <summary>
	/// Reference to the object that represents the "brush" of the scratching effect
	/// </summary>
	public GameObject Effect;
	/// <summary>
	/// Layer which we will perform the scratch effect
	/// </summary>
	public LayerMask Mask;
	/// <summary>
	/// The list of sounds that will be played randomly while scratching
	/// </summary>
	public List<AudioClip> Clips = new List<AudioClip>();
	/// <summary>
	/// The maximum cycles the interpolation code is allowed to run - only change once you have performance problems
	/// </summary>
	[SerializeField] [Range(10, 500)] int maxCycleByInterpolation = 100;
	/// <summary>
	/// Sampling stride for updatePercentage; 5 reads every fifth pixel.
	/// </summary>
	[Range(1, 10)] [SerializeField] int alphaCheckPrecision = 5;
	#endregion

	public float ScratchCompleted {
		get {
			return scratchCompleted;
		}
	}

	#region Unity flow control methods
	void Start ()
	{
		StartCoroutine(StartWithDelay());
	}

		/// <summary>
		/// Until this half-second delay ends, tex, data and brush are unset.
		/// </summary>
		IEnumerator StartWithDelay(){
		yield return new WaitForSeconds(0.5f);
		oldPosition = Vector2.zero;
		timer = 0;
		current = GetComponent<Renderer>().material.GetTexture("_MainTex") as Texture2D;
		ResetCovering();
		// One transparent color per texture pixel, enough for a block up to the full texture.
		int tabSize = current.width * current.height;
		brush = new Color[tabSize];
		for (int i = 0; i < tabSize; i++) {
			brush[i] = new Color(0,0,0,0);
		}
	}
	#endregion
	/// <summary>
	/// Works on a new copy of current, so the source texture is never written and calling this
	/// again restores the full cover.
	/// </summary>
	public void ResetCovering(){
		data = current.GetPixels32();
		var texture = new Texture2D(current.width,current.height);
		texture.SetPixels32(data);
		GetComponent<Renderer>().material.SetTexture("_MainTex", texture);
		tex = texture;
		tex.Apply();
		updatePercentage();
	}
	void Update ()
	{
		// No input is handled while the parent of CloseToturials.instance is active.
		if (CloseToturials.instance && CloseToturials.instance.transform.parent.gameObject.activeSelf) return;
		timer += Time.deltaTime;

		// Touches take priority; the mouse is read only when there are none.
		if (Input.touches.Count() != 0)
		{
			UpdateTouch ();
		}
		else
		{
			if (Input.GetMouseButton(0))
			{			
				//Create a ray where the finger is
				Ray ray = Camera.main.ScreenPointToRay ( Input.mousePosition );
				RaycastHit hit;
				
				//Launch this ray and check if it hit on the layer mask
				Physics.Raycast ( ray, out hit, Mathf.Infinity, Mask );
				//Check if the ray hit something
				try
				{
					// When the ray misses, hit.collider is null and the empty catch swallows the
					// exception, so misses do nothing.
					if (hit.collider.gameObject == gameObject)
					{
						//If the effect object isn't active
						if ( !Effect.activeSelf )
						{
							Effect.SetActive ( true );
						}
						
						Effect.transform.position = hit.point;
						
						if ( !interpolateMovement )
						{
							// Without interpolation the mouse scratches every frame; with it, the
							// stroke is drawn only on refresh ticks.
							scratch ( new Vector2 ( hit.textureCoord.x * tex.width, hit.textureCoord.y * tex.height ));
						}
						
						// E.g. _30_FPS waits 1/30, about 0.033 s, between texture uploads.
						if (timer > 1f / (int)refreshRate)
						{
							if( interpolateMovement )
							{
								scratch ( new Vector2 ( hit.textureCoord.x * tex.width, hit.textureCoord.y * tex.height ));
							}
							updatePercentage();
							tex.Apply();
							timer = 0;
							
							// A random clip starts only when none is playing, so sounds never
							// overlap.
							if(Clips.Count != 0 && !GetComponent<AudioSource>().isPlaying)
							{
								GetComponent<AudioSource>().clip = Clips[UnityEngine.Random.Range(0, Clips.Count)];
								GetComponent<AudioSource>().Play();
							}
						}
					}
				}
				catch {}
			}
			else
			{
				if(Effect.activeSelf)
				{
					Effect.SetActive(false);
				}
				if(GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().clip = Clips[UnityEngine.Random.Range(0, Clips.Count)];
					GetComponent<AudioSource>().Stop();
				}
			}
		}
	}

	void UpdateTouch ()
	{
		//Check if for each touch if they hit the texture to scratch
		if ( timer > 1f / (int)refreshRate )
		{
			// The timer is checked once for all touches, so every touch is handled in the same
			// tick even after the first resets it.
			foreach ( Touch t in Input.touches )
			{
				//Create a ray where the finger is
				Ray ray = Camera.main.ScreenPointToRay ( t.position );
				RaycastHit hit;
				
				//Launch this ray and check if it hit on the layer mask
				Physics.Raycast ( ray, out hit, Mathf.Infinity, Mask );
				//Check if the ray hit something
				try
				{
					if ( hit.collider.gameObject == gameObject )
					{
						//If the effect object isn't active
						if ( !Effect.activeSelf )
						{
							Effect.SetActive ( true );
						}
						
						Effect.transform.position = hit.point;
						
						if ( !interpolateMovement )
						{
							scratch ( new Vector2 ( hit.textureCoord.x * tex.width, hit.textureCoord.y * tex.height ));
						}
						
						if ( interpolateMovement )
						{
							scratch ( new Vector2 ( hit.textureCoord.x * tex.width, hit.textureCoord.y * tex.height ));
						}
						
						if(Clips.Count != 0 && !GetComponent<AudioSource>().isPlaying)
						{
							GetComponent<AudioSource>().clip = Clips[UnityEngine.Random.Range(0, Clips.Count)];
							GetComponent<AudioSource>().Play();
						}
						
						updatePercentage();
						tex.Apply();
						timer = 0;
					}
				}
				catch {}
			}			
		}
	}//UpdateTouch

	/// <summary>
	/// Update the percentage. "alphaCheckPrecision" check less row/col of pixel (improve performance but decrease precision)
	/// </summary>
	public void updatePercentage()
	{
		var pixels = tex.GetPixels32();
		float cpt = 0;
		for(int a = 0; a < pixels.Length; a+=alphaCheckPrecision)
		{
			cpt += pixels[a].a;
		}
		// Sampled alpha over its maximum. E.g. 1000 pixels at stride 5: 200 samples, max 51000;
		// half cleared gives 25500, so 0.5. Pixels transparent in the source count as uncovered
		// from the start.
		scratchCompleted = 1-(cpt/(255f*data.Length/alphaCheckPrecision));
		
	}//updatePercentage
	
	/// <summary>
	///  This method could be called directly with a position on a texture
	/// </summary>
	/// <param name="position"></param>
	private void scratchInterpolated ( UnityEngine.Vector2 position )
	{
		// A new press restarts the stroke so it is not joined to the last one.
		if ( UnityEngine.Input.GetMouseButtonDown(0) )
		{
			oldPosition = position;
		}
		
		//Get the position
		int cycle = 0;
		// Steps one pixel at a time and stops within 2 pixels; e.g. a 10-pixel move stamps 8
		// brushes, not the target itself.
		Vector2 pos = oldPosition;
		Vector2 dir = ( position - pos ).normalized;
		
		// A jump longer than maxCycleByInterpolation pixels stamps nothing and only moves
		// oldPosition.
		if ( UnityEngine.Vector2.Distance ( pos, position ) > maxCycleByInterpolation )
		{
			oldPosition = position;
			
			UnityEngine.Debug.Log("The interpolation is taking too much cycles");
		}
		else
			while ( Vector2.Distance ( pos, position ) > 2f )
			{
				oldPosition = position;
				scratchPoint ( pos );
				pos += dir;
				cycle++;			
				
				if ( cycle > maxCycleByInterpolation)
				{
					UnityEngine.Debug.Log("The interpolation is taking too much cycles");
					break;
				}
			}
		
	}//scratchInterpolated
	
	/// <summary>
	/// This method could be called directly to scratch a point
	/// </summary>
	/// <param name="position"></param>
	public void scratchPoint(UnityEngine.Vector2 position)
	{
		// Block corner is clamped to 0, and at that edge the size shrinks; e.g. brushSize 30 at x
		// = 10 starts at 0 with width 25.
		Vector2 pixelPos = position - new UnityEngine.Vector2( brushSize/2 , brushSize/2 );
		Vector2 backward = new Vector2 (pixelPos.x + brushSize - tex.width,pixelPos.y + brushSize - tex.height);
		pixelPos = new Vector2 (Mathf.Clamp (pixelPos.x, 0, pixelPos.x),Mathf.Clamp (pixelPos.y, 0, pixelPos.y));		
		Vector2 pixelSize = new Vector2 (Mathf.Clamp (brushSize,0,brushSize-backward.x),Mathf.Clamp (brushSize,0,brushSize-backward.y));
		if (pixelPos.x <= 0) {
			pixelSize.x = position.x + brushSize/2;		
		}
		if (pixelPos.y <= 0) {
			pixelSize.y = position.y + brushSize/2;
		}
		// Uses the first w*h brush entries, all transparent; the change shows only after
		// tex.Apply.
		tex.SetPixels((int)pixelPos.x,(int)pixelPos.y,(int)pixelSize.x,(int)pixelSize.y,brush,0);
		
	}//scratchPoint
	
	/// <summary>
	/// Main scratch method
	/// </summary>
	/// <param name="position"></param>
	public void scratch ( UnityEngine.Vector2 position )
	{
		if ( interpolateMovement )
		{
			scratchInterpolated ( position );
		}
		else
		{
			scratchPoint ( position );
		}
		
	}//scratch
	
	/// <summary>
	/// Truncates x and y to whole pixels and drops z.
	/// </summary>
	public void scratch ( UnityEngine.Vector3 position )
	{
		scratch ( new Vector2((int)position.x, (int)position.y ) );
	}//scratch

	#region privateVariables
	Color[] brush;
	Color32[] data;
	Texture2D tex;
	float timer;
	Vector2 oldPosition;
	RenderTexture rt;
	Texture2D current;
	#endregion
}
