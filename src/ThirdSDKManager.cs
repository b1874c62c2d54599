/*
 * Connects JTSDKManager to a native SDK bridge. The constructor creates SDKios on iPhone or
 * SDKAndroid on Android, and nothing on other platforms. Most calls switch on the platform again
 * and reach the bridge only on Android; iOS reaches it only through InitSdk and StartDebug. A
 * successful login parses the JSON into SDKUserInfo and passes userId, token and a fixed agent to
 * LoginGame, while ToPay serializes a PayJsonData and an empty SDKRoleInfo for the Android bridge.
 * Pay success asks the shop data manager for the recharge result; the failure, cancel and logout
 * callbacks do nothing.
 */
using Protobuf;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ThirdSDKManager : IJTSDKBase
{
    private JTSDKManager _jtSDKManager;

    private string uid { get; set; }
    private string token { get; set; }
    private string agent { get; set; }
    /// <summary>
    /// The constructor sets at most one of these two, matching the platform.
    /// </summary>
    public SDKAndroid sdkAndroid;
    public SDKios sdkIOS;
    private SDKUserInfo sdkUserInfo;


    public ThirdSDKManager(JTSDKManager jTSDKManager)
    {
        _jtSDKManager = jTSDKManager;

        // In the editor or on desktop neither bridge is made, so Init, SDKLogin and ToPay do
        // nothing there.
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS = new SDKios();
                break;
            case RuntimePlatform.Android:
                sdkAndroid = new SDKAndroid();
                break;
        }
    }

    /// <summary>
    /// 初始化jtSdk以及渠道SDK
    /// </summary>
    public void Init()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS.InitSdk();
                break;
            case RuntimePlatform.Android:
                sdkAndroid.InitSdk();
                break;
        }
    }

    /// <summary>
    /// 确认初始化成功
    /// </summary>
    /// <returns><c>true</c>, if call back was initialed, <c>false</c> otherwise.</returns>
    public bool InitCallBack(string hadInit)
    {
        DebugUtil.Log(GetType() + "/InitCallBack", null);
        // Only the string "true" reports success.
        if (hadInit == "true")
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 调取 SDK登录 
    /// </summary>
    public void SDKLogin()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                break;
            case RuntimePlatform.Android:
                sdkAndroid.SDKLogin();
                break;
        }
    }

    /// <summary>
    /// SDK返回登录成功状态
    /// </summary>>
    /// <param name="json">Json.</param>
    public void SDKLoginSuccessCallBack(string json)
    {
        // JsonUtility fills fields by name, and keys missing from the JSON leave uid or token
        // null.
        sdkUserInfo = JsonUtility.FromJson<SDKUserInfo>(json);
        uid = sdkUserInfo.userId;
        token = sdkUserInfo.token;
        // The agent is fixed to "wechat" and is also saved under the PlayerPrefs key "agent".
        agent = "wechat";
        DebugUtil.Log(GetType() + "  SDKThird开始登陆    UID==  _" + uid, null);
        PlayerPrefs.SetString("agent", agent);
        _jtSDKManager.LoginGame(uid, token, agent);
    }

    /// <summary>
    /// SDK返回登录失败状态
    /// </summary>
    /// <param name="error">Error.</param>
    public void SDKLoginErrorCallBack(string error)
    {

    }

    /// <summary>
    /// 退出登录
    /// 调用SDK的登出按钮
    /// </summary>
    public void SDKLogout()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                break;
            case RuntimePlatform.Android:
                sdkAndroid.SDKLogout();
                break;
        }
    }

    public void SDKOldorder()
    {

    }

    public void SDKLogoutSuccessCallBack(string str)
    {

    }

    public void SDKLogoutErrorCallBack(string error)
    {

    }

    public void GameLogout()
    {

    }

    public bool GetSDKInitSuccess()
    {
        return true;
    }

    /// <summary>
    /// 支付开始
    /// </summary>
    /// <param name="orderId"></param>
    /// <param name="productOrder"></param>
    public void ToPay(string orderId, OrderParam productOrder)
    {
        // Amount is passed through unchanged as productPrice, unlike the 0.01 scaling JTSDKManager
        // applies for analytics; the description is empty and the count is always "1".
        PayJsonData payJsonData = new PayJsonData()
        {
            gameOrderId = orderId,
            productPrice = productOrder.Amount,
            productId = productOrder.ProductId,
            productName = productOrder.ProductName,
            productDesc = "",
            produceCount = "1",
            callbackInfo = productOrder.CallbackInfo
        };
        //游戏给平台给的商品id不一样
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:   //ios
                payJsonData.productId = productOrder.PlatProductId;
                break;
            case RuntimePlatform.Android:        //android 
                payJsonData.productId = productOrder.ProductId;
                break;
        }
        string json = JsonUtility.ToJson(payJsonData);
        // Role info is a new SDKRoleInfo with no fields set.
        string roleInfoJson = JsonUtility.ToJson(GetRoleInfoData());
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                break;
            case RuntimePlatform.Android:
                // Only Android sends the order; on iOS, ToPay builds the JSON and stops.
                sdkAndroid.SDKToPay(json, roleInfoJson);
                break;
        }
    }

    /// <summary>
    /// 获取角色信息
    /// </summary>
    private SDKRoleInfo GetRoleInfoData()
    {
        SDKRoleInfo roleInfo = new SDKRoleInfo();
        return roleInfo;
    }

    /// <summary>
    /// 支付成功 
    /// </summary>  
    /// <param name="json"></param>
    public void PaySuccessCallBack(string json)
    {
        // The JSON is not read; the shop data manager is asked for the recharge result, with
        // JTSDKManager passed in.
        AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuyResult(_jtSDKManager);
    }

    /// <summary>
    /// 支付失败
    /// </summary>
    /// <param name="error"></param>
    public void PayFailedCallBack(string error)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                break;
            case RuntimePlatform.Android:
                break;
        }
    }

    public void PayPurchaseCallBack(string payIds)
    {

    }

    /// <summary>
    /// The open flag is not passed on; both bridges get the same StartDebug call.
    /// </summary>
    public void StartDebug(bool open)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS.StartDebug();
                break;
            case RuntimePlatform.Android:
                sdkAndroid.StartDebug();
                break;
        }
    }

    /// <summary>
    /// 提交角色到SDK（安卓专用）
    /// </summary>
    public void SDKSetRole()
    {
        DebugUtil.LogError(GetType() + "/SDKSetRole()/ 设置角色信息", null);
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                // On iOS the role JSON is built but not sent.
                string jsonIOS = JsonUtility.ToJson(GetRoleInfoData());
                break;
            case RuntimePlatform.Android:
                string json = JsonUtility.ToJson(GetRoleInfoData());
                sdkAndroid.SDKSetRole(json);
                break;
        }
    }

    public void SDKPaySuccess2TouTiao()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                break;
            case RuntimePlatform.Android:
                break;
        }
    }

    public void ShareUrl(string title, string desc, string url)
    {

    }

    public void PayCancelCallBack(string noParam)
    {

    }

    public void PlayerBind(Action callback)
    {
    }

    /// <summary>
    /// Returns "iOS" or "Android" for those players, and an empty string on every other platform.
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

    /// <summary>
    /// Returns null without touching data, so JTSDKManager's tracking data stays as it was.
    /// </summary>
    public T GetDeviceData<T>(T data) where T : class
    {
        return null;
    }
}
