// Stand-in for the AnyThink (TopOn) SDK's AnyThinkAds.Api.ATRewardedVideo: no ad is filled, and loads and shows report
// failure to the listener; only a test's own call (Filled) makes ads fill, play to their end and close.
using System.Collections.Generic;
using AnyThinkAds.ThirdParty.MiniJSON;

namespace AnyThinkAds.Api
{
    public class ATRewardedVideo
    {
        public static readonly ATRewardedVideo Instance = new ATRewardedVideo();

        private ATRewardedVideoListener listener;

        /// <summary>Whether ads fill: false in the game and the player; only a test's own call sets it.</summary>
        public bool Filled { get; set; }

        public void setListener(ATRewardedVideoListener listener)
        {
            this.listener = listener;
        }

        public void addsetting(string placementId, Dictionary<string, object> pairs)
        {
        }

        public void loadVideoAd(string placementId, Dictionary<string, object> pairs)
        {
            if (Filled)
                listener?.onRewardedVideoAdLoaded(placementId);
            else
                listener?.onRewardedVideoAdLoadFail(placementId, "4001", "no fill: no ad network in this build");
        }

        public bool hasAdReady(string placementId)
        {
            return Filled;
        }

        public string checkAdStatus(string placementId)
        {
            return Json.Serialize(new Dictionary<string, object> { { "isLoading", false }, { "isReady", Filled } });
        }

        public void showAd(string placementId)
        {
            if (!Filled)
            {
                listener?.onRewardedVideoAdPlayFail(placementId, "4001", "no ad is ready");
                return;
            }
            ATCallbackInfo info = new ATCallbackInfo { network_placement_id = placementId };
            listener?.onRewardedVideoAdPlayStart(placementId, info);
            listener?.onReward(placementId, info);
            listener?.onRewardedVideoAdPlayEnd(placementId, info);
            listener?.onRewardedVideoAdPlayClosed(placementId, true, info);
        }
    }
}
