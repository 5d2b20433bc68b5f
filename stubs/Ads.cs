// Stand-ins for the ad plug-ins AppLovin, Chartboost (ChartBoostCustom) and RevMob. There is no ad
// network here: each logs what it is asked to do. RevMob's popup tells its listener object that it
// was displayed, as the real one does when an ad shows.
using System.Collections.Generic;
using UnityEngine;

public static class AppLovin
{
    static string sdkKey;

    public static void SetSdkKey(string key) { sdkKey = key; }
    public static void InitializeSdk() { Debug.Log("AppLovin: initialised with key " + sdkKey); }
    public static void PreloadInterstitial() { Debug.Log("AppLovin: interstitial preloaded"); }
    public static void ShowInterstitial() { Debug.Log("AppLovin: interstitial shown"); }
}

public class ChartBoostCustom
{
    static ChartBoostCustom instance;

    public static ChartBoostCustom Instance
    {
        get
        {
            if (instance == null) instance = new ChartBoostCustom();
            return instance;
        }
    }

    public void Init() { Debug.Log("Chartboost: initialised"); }
    public void CacheUpdate() { Debug.Log("Chartboost: interstitial cached"); }
    public void CacheMoreApps() { Debug.Log("Chartboost: more apps cached"); }
    public void ShowInterstitial() { Debug.Log("Chartboost: interstitial shown"); }
    public void ShowMoreApps() { Debug.Log("Chartboost: more apps shown"); }
}

public class RevMob
{
    readonly string listenerName;

    RevMob(string listenerName) { this.listenerName = listenerName; }

    public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
    {
        Debug.Log("RevMob: started, listener " + gameObjectName);
        return new RevMob(gameObjectName);
    }

    public void ShowPopup()
    {
        Debug.Log("RevMob: popup shown");
        GameObject listener = GameObject.Find(listenerName);
        if (listener != null) listener.SendMessage("AdDisplayed", "popup");
    }
}
