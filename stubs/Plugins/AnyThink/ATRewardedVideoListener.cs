// Stand-in for the AnyThink SDK's AnyThinkAds.Api.ATRewardedVideoListener: the rewarded-video callbacks.
namespace AnyThinkAds.Api
{
    /// <summary>
    /// Rewarded-video callbacks; in this stub ATRewardedVideo never calls
    /// onRewardedVideoAdPlayClicked.
    /// </summary>
    public interface ATRewardedVideoListener
    {
        void onRewardedVideoAdLoaded(string placementId);
        void onRewardedVideoAdLoadFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo);
        void onReward(string placementId, ATCallbackInfo callbackInfo);
    }
}
