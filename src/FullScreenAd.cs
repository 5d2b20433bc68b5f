/*
 * Initializes the shared ChartBoostCustom instance and caches an interstitial in Awake, then
 * caches again in Start when not ads-free. ShowFullScreenAd shows the interstitial under that same
 * check.
 */
using UnityEngine;

public class FullScreenAd : MonoBehaviour {

	private ChartBoostCustom instance;
	public static FullScreenAd fullScreenAdInstance;

	void Awake()
	{
		fullScreenAdInstance = this;
		instance = ChartBoostCustom.Instance;
		instance.Init();
		instance.CacheUpdate();
		
	}
	
	// Use this for initialization
	void Start () 
	{
		if(!GameIDs.Instance.Adsfree)
		{
			instance.CacheUpdate();
		}
	}

	public void ShowFullScreenAd()
	{
		if(!GameIDs.Instance.Adsfree)
		{
			instance.ShowInterstitial();
		}
	}
}
