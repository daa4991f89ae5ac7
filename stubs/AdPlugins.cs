// Stand-in for the ChartBoost and MoPub Android ad plug-ins: shows no ad, only keeps what was
// called (started with which id, the banner made and where, hidden or shown) for the example and
// tests to read.
public static class ChartBoostAndroid
{
    public static int inits;
    public static string appId;
    public static string appSignature;

    public static void init(string appId, string appSignature)
    {
        inits++;
        ChartBoostAndroid.appId = appId;
        ChartBoostAndroid.appSignature = appSignature;
    }
}

public enum MoPubAdPlacement
{
    BottomCenter
}

public static class MoPubAndroid
{
    public static string bannerAdUnitId;
    public static MoPubAdPlacement? bannerPlacement;
    public static bool bannerHidden;

    public static void createBanner(string adUnitId, MoPubAdPlacement placement)
    {
        bannerAdUnitId = adUnitId;
        bannerPlacement = placement;
    }

    public static void hideBanner(bool shouldHide)
    {
        bannerHidden = shouldHide;
    }
}
