/*
 * Sends usage data to the Google Analytics collect endpoint as fire-and-forget GET requests. Start
 * fills the client, version and property fields and makes this component the shared instance.
 * LogScreen and LogEvent build a query string from those fields and pass it to GET, which starts a
 * WWW request and a coroutine that waits for it. The GAEvent helpers are fixed category, action
 * and label triples routed through LogEvent.
 */
using System.Collections;
using System;
using UnityEngine;

public class GA : MonoBehaviour
{
    /// <summary>
    /// Set only in Start, from the Android analytics id, and placed unescaped in the tid parameter.
    /// </summary>
    private string propertyID;
    /// <summary>
    /// Stays null until Start runs, so callers reading Instance earlier get null.
    /// </summary>
    private static GA instance;
    public string bundleID;
    public string appName;
    private string appVersion;
    private string clientID;

    public static GA Instance
    {
        get
        {
            return GA.instance;
        }
        set
        {
            GA.instance = value;
        }
    }

    private void Start()
    {
        // Keeps this component's object alive across scene loads so the shared instance survives.
        UnityEngine.Object.DontDestroyOnLoad(this);
        this.clientID = SystemInfo.deviceUniqueIdentifier;
        // Values are read once here, so later assignments to the GameIDs fields are not seen by
        // this object.
        this.appVersion = GameIDs.APP_VERSION_NO;
        this.propertyID = GameIDs.GOOGLE_ANALYTICS_ID_ANDROID;
        instance = this;
    }

    public void LogScreen(string screenName)
    {
        string reqUrl = "http://www.google-analytics.com/collect?v=1&tid=" + this.propertyID + "&cid=" + WWW.EscapeURL(this.clientID) + "&t=appview&an=" + WWW.EscapeURL(this.appName) + "&av=" + WWW.EscapeURL(this.appVersion) + "&cd=" + Uri.EscapeDataString(screenName);
        this.GET(reqUrl);
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, string eventValue)
    {
        string reqUrl = "http://www.google-analytics.com/collect?v=1&ul=en-us&t=event&tid=" + this.propertyID + "&cid=" + WWW.EscapeURL(this.clientID) + "&an=" + WWW.EscapeURL(this.appName) + "&ec=" + WWW.EscapeURL(eventCategory) + "&ea=" + WWW.EscapeURL(eventAction) + "&el=" + WWW.EscapeURL(eventLabel);
        // The ev parameter is sent only for a non-empty value; every helper below passes
        // string.Empty, so their hits carry no value.
        if (!string.IsNullOrEmpty(eventValue))
        {
            reqUrl = reqUrl + "&ev=" + WWW.EscapeURL(eventValue);
        }
        this.GET(reqUrl);
    }

    private IEnumerator WaitForRequest(WWW www)
    {
        yield return www;
    }

    /// <summary>
    /// Returns the WWW at once, before the request finishes; the response is not read here, and the
    /// coroutine only yields until the request completes.
    /// </summary>
    public WWW GET(string url)
    {
        WWW www = new WWW(url);
        base.StartCoroutine(this.WaitForRequest(www));
        return www;
    }


    public void GAEventHome()
    {
        this.LogEvent("Game Play", "Button", "Play", string.Empty);
    }

    public void GAEventBannerAdServed()
    {
        this.LogEvent("Monetization", "AdServed", "Banner", string.Empty);
    }

    public void GAEventFullScreenAdServed()
    {
        this.LogEvent("Monetization", "AdServed", "FullScreen", string.Empty);
    }

    public void GAEventMoreGames()
    {
        this.LogEvent("Networking", "Button", "MoreGames", string.Empty);
    }

    public void GAEventDialogAdServed()
    {
        this.LogEvent("Monetization", "AdServed", "Dialog", string.Empty);
    }

    public void GAEventRate()
    {
        this.LogEvent("Networking", "Share", "Rate", string.Empty);
    }

    public void GAEventEmail()
    {
        this.LogEvent("Networking", "Share", "Email", string.Empty);
    }

    public void GAEventFB()
    {
        this.LogEvent("Networking", "Share", "FB", string.Empty);
    }

    public void GAEventPhoto()
    {
        this.LogEvent("Networking", "Share", "Photo", string.Empty);
    }

    public void GAEventStore(string purchasedItem)
    {
        // The label becomes "IAP " plus the item, for example "IAP Cheese" before escaping.
        this.LogEvent("IAP", "IAPPurchase", "IAP " + purchasedItem, string.Empty);
    }
    
}
