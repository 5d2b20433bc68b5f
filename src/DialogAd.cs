/*
 * Starts the RevMob SDK once, unless the game is ads-free, keeps this component alive across scene
 * loads and shows a popup ad on request. The RevMob listener callbacks only log, except
 * AdDisplayed, which also reports the served ad to analytics through GA.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogAd : MonoBehaviour,IRevMobListener {
	
	
	/// <summary>
	/// Table of platform name to app id, passed to RevMob.Start.
	/// </summary>
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>
	{
		{ "Android", "YOUR_REVMOB_ANDROID_APP_ID" },
		
		{ "IOS", "YOUR_REVMOB_IOS_APP_ID" },
	};
	
	public RevMob revmob;
	
	public static DialogAd instance;

	void Awake()
	{
		instance = this;
		if(!GameIDs.Instance.Adsfree)
		{
			revmob = RevMob.Start(REVMOB_APP_IDS, "Lunch Box Maker");
		}
		DontDestroyOnLoad(this);
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ShowDialogAd()
	{
		// This is the same flag that decided in Awake whether revmob was created.
		if(!GameIDs.Instance.Adsfree)
		{
			revmob.ShowPopup();
		}
	}
	
	public void AdDidReceive(string revMobAdType)
	{
		Debug.Log("Ad did receive.");
	}
	
	public void AdDidFail(string revMobAdType)
	{
		Debug.Log("Ad did fail.");
	}
	
	public void AdDisplayed(string revMobAdType)
	{
		GA.Instance.GAEventDialogAdServed();
		Debug.Log("Ad displayed.");
	}
	
	public void UserClickedInTheAd(string revMobAdType)
	{
		Debug.Log("Ad clicked.");
	}
	
	public void UserClosedTheAd(string revMobAdType)
	{
		Debug.Log("Ad closed.");
	}
	
	
}
