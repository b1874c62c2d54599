/*
 * Defines the kinds of rewarded ad that can be requested and the callbacks a listener receives as
 * an ad is requested, played and closed.
 */
using UnityEngine;

/// <summary>
/// Backed by short and numbered from Null at 0, so Gold is 6 and Diamond is 7.
/// </summary>
public enum JTAdType : short
{
    Null,
    //能量不足充能
    AddEnergy,
    //随机一艘船
    RandomShipAd,
    //保底,
    CurrencyKeep,
    // 渔船喇叭触发成功后的广告接口
    LongGameContinue,
    //哇装刷视频
    Wazhuangshipin,
    Gold, Diamond,
}

public interface IAdCallBack
{
    void OnAdRequestFail(string error);
    void OnAdRequestSuccess();
    void OnAdPlayStart();
    void OnAdPlayError(string error,string adPlatform="",string adId="");
    void OnAdPlayEnd(string adPlatform="",string adId = "");
    void OnAdClosed();
}
