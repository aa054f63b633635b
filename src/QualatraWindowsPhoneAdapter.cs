/*
 * Tracks a Windows Phone banner's state through three flags. ShowAd marks the banner created,
 * RefreshAd turns that into adOK, and CheckAd reports the state as a string. Start replaces empty
 * ids with placeholder values.
 */
using UnityEngine;

public class QualatraWindowsPhoneAdapter : MonoBehaviour {

	public enum placementEnum
	{
		bottom,
		top
	}
	[Space(20)]
	[SerializeField] public placementEnum placement;

	public int leftMargin;
	public int rightMargin;
	public int topMargin;
	public int bottomMargin;

	private bool _bannerCreated = false;
	
	public string wpAdUnitId = string.Empty;
	
	public string wpApplicationId = string.Empty;
	
	[Space(20)]
	public bool DebugOn = false;
	
	private bool error = false;
	private bool adOK = false;
	
	void Start()
	{
		if(DebugOn)
			DebugStreamer.messages.Add("start to display");

		if (DebugOn)
						Debug.Log ("creating banner");
		if (wpAdUnitId == string.Empty)
		{
			Debug.LogWarning ("NO Ad-Unit-ID FOR Windows Ads on Windows Phone FOUND!!!! - Setting id to standard id.");
			wpAdUnitId = "YOUR_WP_AD_UNIT_ID";
		}
		
		if (wpApplicationId == string.Empty)
		{
			Debug.LogWarning ("NO Application-ID FOR Windows Ads on Windows Phone FOUND!!!! - Setting id to standard id.");
			wpApplicationId = "YOUR_WP_APPLICATION_ID";
		}
	}

	public void createBanner()
	{
		_bannerCreated = true;

	}

	/// <summary>
	/// Clears only the error flag; adOK and the created flag keep their values.
	/// </summary>
	public void RemoveAd()
	{
		error = false;
	}
	
	public void ShowAd()
	{
		adOK = false;
		error = false;
		createBanner();
	}
	
	/// <summary>
	/// Calling ShowAd and then RefreshAd makes CheckAd return adOK. RefreshAd on a banner that was
	/// not created creates it, but still leaves the state as adNotOK.
	/// </summary>
	public void RefreshAd()
	{
		error = false;
		if (_bannerCreated)
			adOK = true;
		else
		{
			adOK = false;
			createBanner();
		}
	}
	
	/// <summary>
	/// error is checked first, so it takes priority over adOK.
	/// </summary>
	public string CheckAd()
	{
		if (error)
			return "error";
		if (adOK)
			return "adOK";
		return "adNotOK";
	}
}
