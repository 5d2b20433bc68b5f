/*
 * Checks the ad and analytics scripts through what they write to the console. A GA object is built
 * and started for every test. Each ad script is started on its own object, with the ad-free flag
 * set as the case needs. The captured log is then matched against the expected lines and collect
 * hits.
 */
using System;
using UnityEngine;
using Xunit;

public class AdsTests : IDisposable
{
    readonly GA ga;

    public AdsTests()
    {
        ga = Scene.Script<GA>("GA", g => g.appName = "Lunch Box Maker");
        ga.gameObject.SendMessage("Start");
    }

    /// <summary>
    /// Run changes the shared ad-free flag, so it is set back to false here to keep it from
    /// carrying into the next test.
    /// </summary>
    public void Dispose() { GameIDs.Instance.Adsfree = false; }

    // What an ad script logs from its object's activation on, through Start and then use.
    static string Run<T>(bool adsfree, Action<T> use, string name = "Ad") where T : MonoBehaviour
    {
        // Set before the script object exists, so its Start already sees the flag.
        GameIDs.Instance.Adsfree = adsfree;
        return Scene.Logged(() =>
        {
            T ad = Scene.Script<T>(name);
            ad.gameObject.SendMessage("Start");
            use(ad);
        });
    }

    [Fact]
    public void AnalyticsSendsTheCollectHitsGABuilds()
    {
        string[] hits = Scene.Logged(() =>
        {
            ga.LogScreen("Main Menu");
            ga.LogEvent("Game Play", "Level", "Fries", "3");
            ga.GAEventHome();
        }).Split('\n');
        string start = "WWW (not sent): http://www.google-analytics.com/collect?v=1&";
        string client = "&cid=" + Uri.EscapeDataString(SystemInfo.deviceUniqueIdentifier) + "&an=Lunch%20Box%20Maker&";
        // A screen view carries t=appview, av=1.0 and the screen name as cd, with no ul. Events
        // put ul and t=event first and carry ev only when a value is passed; GAEventHome's
        // Button/Play hit has none.
        Assert.Equal(start + "tid=UA-00000000-2" + client.Replace("&an", "&t=appview&an") + "av=1.0&cd=Main%20Menu", hits[0]);
        Assert.Equal(start + "ul=en-us&t=event&tid=UA-00000000-2" + client + "ec=Game%20Play&ea=Level&el=Fries&ev=3", hits[1]);
        Assert.Equal(start + "ul=en-us&t=event&tid=UA-00000000-2" + client + "ec=Game%20Play&ea=Button&el=Play", hits[2]);
    }

    [Fact]
    public void AppLovinInitialisesAndShowsUnlessAdsfree()
    {
        string log = Run<ApplovinAd>(false, ad => ad.applovinShowInterstitial());
        Assert.Contains("AppLovin: initialised with key " + GameIDs.APPLOVIN_APP_ID_ANDROID, log);
        Assert.Contains("AppLovin: interstitial preloaded", log);
        Assert.Contains("AppLovin: interstitial shown", log);
        // When ad-free, nothing mentioning AppLovin is logged, not even initialisation.
        Assert.DoesNotContain("AppLovin", Run<ApplovinAd>(true, ad => ad.applovinShowInterstitial()));
    }

    [Fact]
    public void ChartboostInterstitialIsCachedAndShownUnlessAdsfree()
    {
        string log = Run<FullScreenAd>(false, ad => ad.ShowFullScreenAd());
        Assert.Contains("Chartboost: initialised", log);
        Assert.Contains("Chartboost: interstitial shown", log);
        // When ad-free, the interstitial is still initialised and cached; only showing it is
        // skipped.
        log = Run<FullScreenAd>(true, ad => ad.ShowFullScreenAd());
        Assert.Contains("Chartboost: interstitial cached", log);
        Assert.DoesNotContain("shown", log);
    }

    [Fact]
    public void RevMobDialogIsShownUnlessAdsfreeAndItsDisplayIsLogged()
    {
        // A shown dialog also logs a Monetization AdServed event through the GA object started in
        // the constructor.
        string log = Run<DialogAd>(false, ad => ad.ShowDialogAd(), "Lunch Box Maker");
        Assert.Contains("RevMob: popup shown", log);
        Assert.Contains("ec=Monetization&ea=AdServed&el=Dialog", log);
        Assert.DoesNotContain("RevMob", Run<DialogAd>(true, ad => ad.ShowDialogAd(), "Lunch Box Maker"));
    }

    [Fact]
    public void MoreGamesLogsTheEventAndShowsMoreApps()
    {
        string log = Run<MoreGames>(false, ad => ad.ShowMoreGames());
        Assert.Contains("ec=Networking&ea=Button&el=MoreGames", log);
        Assert.Contains("Chartboost: more apps shown", log);
    }
}
