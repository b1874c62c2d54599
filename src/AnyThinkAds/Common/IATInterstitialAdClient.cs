/*
 * Contract for a platform client that loads, checks, shows and clears interstitial ads by
 * placement id, with extra options passed as a JSON string and events reported to one listener.
 */
using LitJson;
using AnyThinkAds.Api;

namespace AnyThinkAds.Common
{
    public interface IATInterstitialAdClient{
        void loadInterstitialAd(string placementId, string mapJson);
        void setListener(ATInterstitialAdListener listener);
        bool hasInterstitialAdReady(string placementId);
        string checkAdStatus(string placementId);
        void showInterstitialAd(string placementId, string mapJson);
        void cleanCache(string placementId);
    }
}
