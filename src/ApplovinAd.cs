/*
 * Sets the AppLovin SDK key in Awake so it is in place before Start, which initializes the SDK and
 * preloads an interstitial unless the game is ads-free.
 */
using UnityEngine;

public class ApplovinAd : MonoBehaviour {

	public static ApplovinAd instance;

	void Awake()
	{
		AppLovin.SetSdkKey(GameIDs.APPLOVIN_APP_ID_ANDROID);
	}

	// Use this for initialization
	void Start () 
	{
		instance = this;
		
		if(!GameIDs.Instance.Adsfree)
		{
			AppLovin.InitializeSdk();
			AppLovin.PreloadInterstitial();
		}
	}

	public void applovinShowInterstitial()
	{
		if(!GameIDs.Instance.Adsfree)
		{
			Debug.Log("Applovin Interstitial Script");
			AppLovin.ShowInterstitial();
		}
	}
}
