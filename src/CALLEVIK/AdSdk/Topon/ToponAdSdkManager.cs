/*
 * Drives TopOn rewarded video for the game. Init logs device and consent state, then starts the
 * SDK. LoadRewardAd picks a placement id from the AdId set and asks the SDK to load it.
 * PlayRewardAd shows the id that the previous load cached in curAdId. SDK callbacks arrive on one
 * static listener, which forwards load, play, error and close events to the AdManager singleton.
 * That singleton owns the game's reaction to these events.
 */
using UnityEngine;
using AnyThinkAds.Api;
using AnyThinkAds.ThirdParty.MiniJSON;
using CALLEVIK.GameTracking;
using System.Collections.Generic;

namespace CALLEVIK.AdSdk.Topon
{
    public class ToponAdSdkManager : AdSdkManagerBase
    {
        /// <summary>
        /// Created lazily by the AdId getter on first access; the id lookups below go through that
        /// getter, not this field directly.
        /// </summary>
        private ToponAdId _adId;

        public override AdIdBase AdId
        {
            get
            {
                if (_adId == null)
                {
                    _adId = new ToponAdId();
                }
                return _adId;
            }
        }

        /// <summary>
        /// Built by the static initializer, so Instance() never returns null.
        /// </summary>
        private static ToponAdSdkManager _instance = new ToponAdSdkManager();

        /// <summary>
        /// Static so that a single listener is registered with the SDK across all LoadRewardAd
        /// calls; its null state is what marks first-time setup.
        /// </summary>
        static ATCallbackListener callbackListener;
        /// <summary>
        /// Placement id chosen by the latest LoadRewardAd and read by PlayRewardAd; null until the
        /// first load.
        /// </summary>
        private string curAdId;
        private string showingScenario;
        private void Awake()
        {
        }
        public static ToponAdSdkManager Instance()
        {
            return _instance;
        }


        /// <summary>
        /// setLogDebug(true) turns on the SDK's own debug logging before initSDK is called. The
        /// init outcome arrives asynchronously at InitListener, which only logs it.
        /// </summary>
        public override void Init()
        {
            DebugUtil.Log(GetType() + " Developer Version of the runtime: " + Application.unityVersion);
            DebugUtil.Log(GetType() + " Developer init sdk");
            DebugUtil.Log(GetType() + "  Developer Screen size : {" + Screen.width + ", " + Screen.height + "}");
            ATSDKAPI.setLogDebug(true);
            DebugUtil.Log(GetType() + " Developer DataConsent: " + ATSDKAPI.getGDPRLevel());
            DebugUtil.Log(GetType() + " Developer isEUTrafic: " + ATSDKAPI.isEUTraffic().ToString());

            ATSDKAPI.initSDK("YOUR_TOPON_APP_ID", "YOUR_TOPON_APP_KEY", new InitListener());
        }

        /// <param name="adType">TopOn广告ID 不需要传adid</param>
        public override void LoadRewardAd(JTAdType adType)
        {
            // A random id from the AdId set is drawn on every call, so consecutive loads may
            // target different placements; the adType argument plays no part in the choice.
            curAdId = GetAdId();
            // First call only: registers the shared listener and attaches the extra settings to
            // the id drawn on this call. Ids drawn on later calls get no addsetting call.
            if (callbackListener == null)
            {
                callbackListener = new ATCallbackListener();
                DebugUtil.Log(GetType() + $"  Developer init video....placementId:{curAdId}");
                ATRewardedVideo.Instance.setListener(callbackListener);
                ATRewardedVideo.Instance.addsetting(curAdId, addsetting());
            }
            DebugUtil.Log(GetType() + $"  topon 加载广告,id：{curAdId}");
            // Loading is asynchronous; success or failure comes back through
            // onRewardedVideoAdLoaded or onRewardedVideoAdLoadFail.
            ATRewardedVideo.Instance.loadVideoAd(curAdId, null);
        }

        /// <summary>
        /// Both overloads resolve through the lazily created AdId. This one ignores ad type and
        /// picks at random; the other maps a JTAdType to its id.
        /// </summary>
        private string GetAdId()
        {
            return AdId.GetAdIdRandom();
        }
        private string GetAdId(JTAdType adType)
        {
            return AdId.GetAdId(adType);
        }
        /// <summary>
        /// Builds the per-placement settings map passed to addsetting. Each numeric string key maps
        /// to a JSON-serialized string, not to a nested object. Ten of the keys carry empty
        /// dictionaries, so each of them serializes to "{}", and only keys 13, 14 and 15 carry
        /// values. A fresh map is returned on each call.
        /// </summary>
        private Dictionary<string, object> addsetting()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();


            Dictionary<string, object> shaking = new Dictionary<string, object>();
            dictionary.Add("2", Json.Serialize(shaking));

            Dictionary<string, object> templateRenderingSwitch = new Dictionary<string, object>();
            dictionary.Add("6", Json.Serialize(templateRenderingSwitch));

            Dictionary<string, object> countdown = new Dictionary<string, object>();
            dictionary.Add("5", Json.Serialize(countdown));

            Dictionary<string, object> vastUnitClick = new Dictionary<string, object>();
            dictionary.Add("4", Json.Serialize(vastUnitClick));

            Dictionary<string, object> effectiveImpression = new Dictionary<string, object>();
            dictionary.Add("3", Json.Serialize(effectiveImpression));

            Dictionary<string, object> bufferingAfterClosing = new Dictionary<string, object>();
            dictionary.Add("7", Json.Serialize(bufferingAfterClosing));

            Dictionary<string, object> vastVideoClose = new Dictionary<string, object>();
            dictionary.Add("9", Json.Serialize(vastVideoClose));

            Dictionary<string, object> vastVideosSkip = new Dictionary<string, object>();
            dictionary.Add("10", Json.Serialize(vastVideosSkip));

            Dictionary<string, object> vAstUnitLastTime = new Dictionary<string, object>();
            dictionary.Add("11", Json.Serialize(vAstUnitLastTime));

            Dictionary<string, object> allowedStartMiniprogram = new Dictionary<string, object>();
            dictionary.Add("12", Json.Serialize(allowedStartMiniprogram));


            // Key 13 serializes to a JSON object with orientation 1, isSoundEnable true and
            // isBackButtonImmediatelyEnable false.
            Dictionary<string, object> customUI = new Dictionary<string, object>();
            customUI.Add("orientation", 1);
            customUI.Add("isSoundEnable", true);
            customUI.Add("isBackButtonImmediatelyEnable", false);
            dictionary.Add("13", Json.Serialize(customUI));

            Dictionary<string, object> telecomVendorCertification = new Dictionary<string, object>();
            telecomVendorCertification.Add("enableConfirmationDialog", false);
            telecomVendorCertification.Add("enableResultsDialog", false);
            dictionary.Add("14", Json.Serialize(telecomVendorCertification));

            // Key 15 mixes booleans, ints and the reward label string. The integers stay JSON
            // numbers, so rewardCount reaches the SDK as 1, not "1".
            Dictionary<string, object> DownloadConfirmationDialogs = new Dictionary<string, object>();
            DownloadConfirmationDialogs.Add("requirePermission", true);
            DownloadConfirmationDialogs.Add("orientation", 1);
            DownloadConfirmationDialogs.Add("supportDeepLink", true);
            DownloadConfirmationDialogs.Add("rewardName", "金币");
            DownloadConfirmationDialogs.Add("rewardCount", 1);
            dictionary.Add("15", Json.Serialize(DownloadConfirmationDialogs));
            return dictionary;
        }
        /// <summary>
        /// Shows the id read from curAdId at entry. If the SDK says that id is not ready, the
        /// status string is logged and a new load is started, but showAd is still called in this
        /// same call with the id read at entry. The outcome then arrives through the play or
        /// play-fail callbacks.
        /// </summary>
        public override void PlayRewardAd(JTAdType adType)
        {
            string adId = curAdId;
            if (ATRewardedVideo.Instance.hasAdReady(adId) == false)
            {
                DebugUtil.LogError(GetType() + $"  topon 广告未准备好！", null);
                string str = ATRewardedVideo.Instance.checkAdStatus(adId);
                DebugUtil.Log(GetType() + " 检查广告状态...." + str);
                LoadRewardAd(adType);
            }
            DebugUtil.Log(GetType() + $"  topon 播放广告：{adId}");
            ATRewardedVideo.Instance.showAd(adId);
            // Sent on every call right after showAd, with an empty platform string and the
            // placement id.
            JTAdTrackingSDKManager.SetTrackAdClick("", adId);
        }
        /// <summary>
        /// Only logs the init result; nothing here holds back LoadRewardAd until a successful init.
        /// </summary>
        class InitListener : ATSDKInitListener
        {
            //初始化成功的回调，告诉App SDK已经初始化成功了，可以开始请求广告了
            public void initSuccess()
            {
                DebugUtil.Log(GetType() + " topOn初始化成功 Developer Develop callback SDK initSuccess");
            }


            //初始化失败的回调，告诉App SDK是失败的，可以告知客户网络情况
            public void initFail(string msg)
            {
                DebugUtil.Log(GetType() + " topOn初始化失败 Developer callback SDK initFail:" + msg);
            }
        }

        /// <summary>
        /// Handles the SDK's user-location answer. The SDK's consent dialog is requested only for
        /// EU traffic whose GDPR level is still UNKNOWN; every other combination only logs.
        /// </summary>
        class GetLocationListener : ATGetUserLocationListener
        {
            public void didGetUserLocation(int location)
            {
                DebugUtil.Log(GetType() + " Developer callback didGetUserLocation(): " + location);
                //取得是欧盟，并且GDPR还是未知，则弹出是否开启个性化广告服务
                if (location == ATSDKAPI.kATUserLocationInEU && ATSDKAPI.getGDPRLevel() == ATSDKAPI.UNKNOWN)
                {
                    //Api提供弹出GDPR同意框的方法供参考
                    ATSDKAPI.showGDPRAuth();
                }
            }
        }

        /// <summary>
        /// Single shared listener that turns SDK rewarded-video events into AdManager calls. Load
        /// success and failure, play start, play end, play failure and close are forwarded, while
        /// click and reward events are only logged.
        /// </summary>
        class ATCallbackListener : ATRewardedVideoListener
        {
            //激励视频加载成功，表示广告资源已经ready。
            public void onRewardedVideoAdLoaded(string placementId)
            {
                SingleTonBase<AdManager>.Instance.OnAdRequestSuccess();
            }
            //激励视频加载失败
            public void onRewardedVideoAdLoadFail(string placementId, string code, string message)
            {
                DebugUtil.Log(GetType() + $" Developer onRewardedVideoAdLoadFail------placementId：{placementId}--code{code}--message:{message}");
                SingleTonBase<AdManager>.Instance.OnAdRequestFail($" Developer onRewardedVideoAdLoadFail------placementId：{placementId}:code{code}--message:{message}");
            }
            //当开始播放广告时回调，只有有效的播放动作才触发
            public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo)
            {
                DebugUtil.Log(GetType() + " Developer onRewardedVideoAdPlayStart------->" + Json.Serialize(callbackInfo.toDictionary()));
                SingleTonBase<AdManager>.Instance.OnAdPlayStart();
            }
            //当广告完整地播放结束，不一定触发
            public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo)
            {
                DebugUtil.Log(GetType() + " Developer onRewardedVideoAdPlayEnd------->" + Json.Serialize(callbackInfo.toDictionary()));
                // Passes the network-side placement id from callbackInfo first and the TopOn
                // placement id second.
                SingleTonBase<AdManager>.Instance.OnAdPlayEnd(callbackInfo.network_placement_id, placementId);
            }
            //当广告播放失败的回调。比如播放的时候断网或者没有广告可以播放了
            public void onRewardedVideoAdPlayFail(string placementId, string code, string message)
            {
                DebugUtil.Log(GetType() + $" Developer onRewardedVideoAdPlayFail------placementId：{placementId}--code:{code}---message:{message}");
                // An empty string goes as the second argument and the placement id as the third;
                // the message text matches the line just logged.
                SingleTonBase<AdManager>.Instance.OnAdPlayError($" Developer onRewardedVideoAdPlayFail------placementId：{placementId}--code:{code}---message:{message}", "", placementId);
            }
            //广告播放结束，用户关闭了广告。
            public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo)
            {
                // isReward is only logged here and is not passed to OnAdClosed.
                DebugUtil.Log(GetType() + $" Developer onRewardedVideoAdPlayClosed------isReward:{isReward.ToString()}->{Json.Serialize(callbackInfo.toDictionary())}");
                SingleTonBase<AdManager>.Instance.OnAdClosed();
            }
            //当在广告上有有效的点击回调时触发
            public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo)
            {
                DebugUtil.Log(GetType() + " Developer onRewardVideoAdPlayClicked------->" + Json.Serialize(callbackInfo.toDictionary()));
            }
            //广告激励回调
            public void onReward(string placementId, ATCallbackInfo callbackInfo)
            {
                // Only logs; this event does not reach AdManager.
                DebugUtil.Log(GetType() + " Developer onReward------->" + Json.Serialize(callbackInfo.toDictionary()));
            }
        }
    }


}
