/*
 * Implements IJTSDKBase without any SDK: nearly every member is empty, and init and pay go
 * straight into the game. Init immediately calls JTSDKManager.LoginGame with empty uid, token and
 * agent. InitCallBack and GetSDKInitSuccess always return true. ToPay asks the shop data manager
 * for the recharge notice at once, and no pay callback follows. GetDeviceData returns null and
 * leaves its argument unchanged.
 */
using System;
using Protobuf;
using UnityEngine;

public class NoneSDKManager : IJTSDKBase
{
    private JTSDKManager jtSdkManager;

    public NoneSDKManager(JTSDKManager jtSdkManager)
    {
        this.jtSdkManager = jtSdkManager;
    }

    public void GameLogout()
    {

    }

    /// <summary>
    /// 初始化jtSdk以及渠道SDK
    /// </summary>
    public void Init()
    {
        jtSdkManager.LoginGame("", "", "");
    }

    /// <summary>
    /// 确认初始化成功
    /// </summary>
    /// <returns><c>true</c>, if call back was initialed, <c>false</c> otherwise.</returns>
    public bool InitCallBack(string hadInit)
    {
        return true;
    }

    public void PayCancelCallBack(string noParam)
    {

    }

    public void PayFailedCallBack(string error)
    {

    }

    public void PaySuccessCallBack(string json)
    {

    }

    public void PayPurchaseCallBack(string payIds)
    {

    }

    public void SDKLogin()
    {

    }

    public void SDKOldorder()
    {

    }

    public void SDKLoginErrorCallBack(string error)
    {

    }

    public void SDKLoginSuccessCallBack(string json)
    {

    }

    public void SDKLogout()
    {

    }

    public void SDKLogoutErrorCallBack(string error)
    {

    }

    public void SDKLogoutSuccessCallBack(string str)
    {

    }

    public void ShareUrl(string title, string desc, string url)
    {

    }

    public void StartDebug(bool open)
    {

    }

    public bool GetSDKInitSuccess()
    {
        return true;
    }

    public void ToPay(string orderId, OrderParam productOrder)
    {
        // Uses the singleton rather than the stored jtSdkManager; both are the same object,
        // because InitSdk passes the instance that Awake has just registered.
        AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuyNotice(JTSDKManager.Instance);
    }

    public void PlayerBind(Action callback)
    {
    }

    /// <summary>
    /// Returns "iOS" or "Android" for those players, and an empty string everywhere else, including
    /// the editor.
    /// </summary>
    public string GetPhonePlatform()
    {
        string result = "";
        switch (UnityEngine.Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                result = "iOS";
                break;
            case RuntimePlatform.Android:
                result = "Android";
                break;
        }
        return result;
    }

    public T GetDeviceData<T>(T data) where T : class
    {
        return null;
    }
}
