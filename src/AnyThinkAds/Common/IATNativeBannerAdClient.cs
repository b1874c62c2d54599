/*
 * Contract for a client that loads native banner ads by placement id, places them in a screen
 * rectangle and removes them.
 */
using System.Collections.Generic;
using LitJson;
using AnyThinkAds.Api;



namespace AnyThinkAds.Common
{
    public interface IATNativeBannerAdClient
    {
        void loadAd(string placementId, string mapJson);
        bool adReady(string placementId);
        void setListener(ATNativeBannerAdListener listener);
        /// <summary>
        /// Unlike loadAd, extra options here come as a string dictionary instead of JSON.
        /// </summary>
        void showAd(string placementId, ATRect rect, Dictionary<string, string> pairs);
        void removeAd(string placementId);
    }
}
