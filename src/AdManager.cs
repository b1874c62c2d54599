/*
 * Runs rewarded-ad requests. PlayAd screens each request: an ad-free purchase reports success at
 * once, an ad already playing reports false, and an active cooldown reports false. A request that
 * passes stores the caller's callback and ad type, then hands the play to the AdSdkManagerBase
 * component on the same GameObject. The SDK answers through the IAdCallBack methods. A play error
 * ends the attempt at once, while a finished play only sets a flag that OnAdClosed later passes to
 * OnAdComplete before a new ad is preloaded.
 */
using System;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class AdManager : SingleTonBase<AdManager>, IAdCallBack
{
    /// <summary>
    /// Remaining cooldown in seconds, counted down by Update. Any positive value blocks most ad
    /// types in PlayAd, and a successful ad resets it to adTimeLimmit.
    /// </summary>
    private float _adTimeLimmit;

    /// <summary>
    /// Configured cooldown length; -1 means it has not been read yet. If the server config is empty
    /// it stays -1, and after a successful ad _adTimeLimmit becomes -1, which is not above zero, so
    /// no cooldown applies.
    /// </summary>
    private float adTimeLimmit = -1;

    /// <summary>
    /// True from PlayRewardAd until OnAdComplete; while set, PlayAd answers false and LoadRewardAd
    /// does nothing.
    /// </summary>
    private bool playing;
    public bool Playing { get => playing; }
    System.Action<bool> onComplete;

    AdSdkManagerBase adSdkManager;
    AdPool ad;
    private JTAdType _adType;
    /// <summary>
    /// Reset when a play starts and set only by OnAdPlayEnd, so OnAdClosed reports success only for
    /// an ad watched to its end.
    /// </summary>
    private bool adPlayComplete;

    /// <summary>
    /// Needs an AdSdkManagerBase on the same GameObject. DontDestroyOnLoad keeps the manager alive
    /// when GameStart unloads the start scene.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
        adSdkManager = GetComponent<AdSdkManagerBase>();
        adSdkManager.Init();
    }

    void Update()
    {
        if(_adTimeLimmit > 0)
        {
            _adTimeLimmit -= Time.deltaTime;
        }
    }

    public void RecordAdPlay(JTAdType adType)
    {
    }

    public void Init()
    {
        LoadRewardAd();
    }

    /// <summary>
    /// The checks run in a fixed order: ad-free first, then already playing, then cooldown. In the
    /// first three cases onComplete is called synchronously and no ad is shown. The cooldown is
    /// read from config on the first call only; int.Parse throws if that value is not an integer.
    /// </summary>
    public void PlayAd(JTAdType adType, Action<bool> onComplete)
    {
        if(adTimeLimmit == -1)
        {
            string adTimeConfig = AquariumMainGame.Instance.GetConfigFromServer(168.ToString());
            if(!string.IsNullOrEmpty(adTimeConfig))
            {
                adTimeLimmit = int.Parse(adTimeConfig);
            }
        }

        if(AquariumMainGame.Instance.ShopUIDataManager.AdFree())
        {
            DebugUtil.LogError(GetType() + "已经购买广告移除！");
            onComplete(true);
            RecordAdPlay(adType);
            return;
        }


        if(playing)
        {
            onComplete(false);
            return;
        }

        // Example: with a limit of 30 and a successful ad 10 seconds ago, _adTimeLimmit is about
        // 20, so a Gold request is refused with a tip, while AddEnergy and RandomShipAd skip the
        // cooldown.
        if(_adTimeLimmit > 0 && adType != JTAdType.AddEnergy && adType != JTAdType.RandomShipAd)
        {
            MessageShow.Instance.ShowAdUnComprepareTips();
            onComplete(false);
            return;
        }

        this._adType = adType;
        DebugUtil.LogError(GetType() + "播放广告！");
        this.onComplete = onComplete;
        PlayRewardAd(this._adType);
    }

    /// <summary>
    /// OnAdComplete clears playing before OnAdClosed calls this, so the preload after an ad is not
    /// skipped.
    /// </summary>
    public void LoadRewardAd(JTAdType adType = JTAdType.Null)
    {
        if(Playing)
        {
            return;
        }
        adSdkManager.LoadRewardAd(adType);
    }
    public void PlayRewardAd(JTAdType adType = JTAdType.Null)
    {
        playing = true;
        adPlayComplete = false;
        adSdkManager.PlayRewardAd(adType);
    }

    /// <summary>
    /// Clears playing before invoking the callback, so the callback may start another ad. On
    /// success it restarts the cooldown and reports the ad name to analytics.
    /// </summary>
    void OnAdComplete(bool result)
    {
        playing = false;
        onComplete?.Invoke(result);
        if(result)
        {
            _adTimeLimmit = adTimeLimmit;
            RecordAdPlay(_adType);
            TalkingDataGameAnalyticsSDK.RewardAdPoint(JTAdName.GetAdName(_adType));
        }
    }

    #region 广告监听回调
    public void OnAdRequestFail(string error)
    {
        DebugUtil.Log(GetType() + " 广告加载失败,error：" + error);
    }
    public void OnAdRequestSuccess()
    {
        DebugUtil.Log(GetType() + " 广告加载成功");
    }
    public void OnAdPlayStart()
    {
        DebugUtil.Log(GetType() + " 广告开始播放");
    }
    /// <summary>
    /// A play error finishes the request with false right away and reports the failed show to
    /// tracking.
    /// </summary>
    public void OnAdPlayError(string error,string adPlatform="",string adId="")
    {
        DebugUtil.Log(GetType() + " 广告播放失败：" + error);
        OnAdComplete(false);
        CALLEVIK.GameTracking.JTAdTrackingSDKManager.SetTrackAdShow(adPlatform, adId, false);
    }
    /// <summary>
    /// Does not finish the request; the result waits for OnAdClosed.
    /// </summary>
    public void OnAdPlayEnd(string adPlatform="",string adId="")
    {
        DebugUtil.Log(GetType() + " 广告播放完成");
       
        adPlayComplete = true;
        CALLEVIK.GameTracking.JTAdTrackingSDKManager.SetTrackAdShow(adPlatform, adId, true);
    }
    /// <summary>
    /// Resumes background music, reports whether the ad played to its end, then preloads the next
    /// ad.
    /// </summary>
    public void OnAdClosed()
    {
        DebugUtil.Log(GetType() + " 广告关闭");
        SingleTonBase<AudioController>.Instance.BGMReplay();
        //本次广告是否播放完成（广告播放完成才算一次）
        OnAdComplete(adPlayComplete);
        LoadRewardAd();
    }
    #endregion
}
