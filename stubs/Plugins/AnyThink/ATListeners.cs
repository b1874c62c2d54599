// Stand-in for the AnyThink SDK's AnyThinkAds.Api interstitial and native-banner listeners (named by the client interfaces; no callback is called here).
namespace AnyThinkAds.Api
{
    public interface ATInterstitialAdListener
    {
    }

    public interface ATNativeBannerAdListener
    {
    }
}
