/// <summary>
/// Callbacks for ad lifecycle events, each receiving the ad type as a string.
/// </summary>
public interface IRevMobListener
{

    void AdDidReceive(string revMobAdType);

    void AdDidFail(string revMobAdType);

    void AdDisplayed(string revMobAdType);

    void UserClickedInTheAd(string revMobAdType);

    void UserClosedTheAd(string revMobAdType);
}
