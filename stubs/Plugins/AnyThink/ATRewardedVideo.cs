// Stand-in for the AnyThink (TopOn) SDK's AnyThinkAds.Api.ATRewardedVideo: no ad is ever filled; loads and shows report failure to the listener.
using System.Collections.Generic;
using AnyThinkAds.ThirdParty.MiniJSON;

namespace AnyThinkAds.Api
{
    public class ATRewardedVideo
    {
        public static readonly ATRewardedVideo Instance = new ATRewardedVideo();

        private ATRewardedVideoListener listener;

        public void setListener(ATRewardedVideoListener listener)
        {
            this.listener = listener;
        }

        public void addsetting(string placementId, Dictionary<string, object> pairs)
        {
        }

        public void loadVideoAd(string placementId, Dictionary<string, object> pairs)
        {
            listener?.onRewardedVideoAdLoadFail(placementId, "4001", "no fill: no ad network in this build");
        }

        public bool hasAdReady(string placementId)
        {
            return false;
        }

        public string checkAdStatus(string placementId)
        {
            return Json.Serialize(new Dictionary<string, object> { { "isLoading", false }, { "isReady", false } });
        }

        public void showAd(string placementId)
        {
            listener?.onRewardedVideoAdPlayFail(placementId, "4001", "no ad is ready");
        }
    }
}
