/*
 * Connects the game to native iOS and Android SDK objects, switching on Application.platform in
 * each call, so on other platforms, including the editor, most calls do nothing or return empty
 * strings. The constructor creates the platform's SDK object and must run before Init. Init
 * restores the cached uid and token and starts native setup, and a failed init callback schedules
 * another Init. SDKLogin hands off to the native side, and SDKLoginSuccessCallBack sends the auth
 * code on to game login or, after PlayerBind, to a bind request. ToPay stores order data in
 * PlayerPrefs, and SendPayStateToSever reads it back when the native result arrives.
 */
using System;
using System.Collections;
using UnityEngine;
using CALLEVIK.SelfBuildAdTracking;

public class WechatSDKManager: IJTSDKBase
{
    /// <summary>
    /// The constructor creates only the object that matches Application.platform. Every access sits
    /// inside the matching platform case, so the other object staying null is never dereferenced.
    /// </summary>
    public SDKAndroid sdkAndroid=null;
    public SDKios sdkIOS=null;
    /// <summary>
    /// Receives login and login-error results, and supplies the coroutine runner for init retries.
    /// </summary>
    private JTSDKManager _jtSDKManager;
    public LoginInfo loginInfo;
    public Action OnWXLoginSuccess;
    
    /// <summary>
    /// On iOS this holds the installed check made at construction, on Android it is set true, and
    /// on other platforms it stays false. It is read through GetSDKInitSuccess.
    /// </summary>
    private bool isInitSuccess = false;

    private WXApplyData wxApplyData;

    #region 在不同平台上传的参数
    /// <summary>
    /// uid, token and agent go to the server together at login. After a successful authorisation
    /// uid holds the auth code and token is empty.
    /// </summary>
    private string uid 
    { get; set; }
    private string token
    { get; set; }
    private string agent
    { get; set; }
    #endregion

    /// <summary>
    /// 构造函数里实例化sdk并初始化。
    /// </summary>
    /// <param name="jTSDKManager"></param>
    public WechatSDKManager(JTSDKManager jTSDKManager)
    {
        _jtSDKManager = jTSDKManager;
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS = new SDKios();
                // On iOS, successful initialisation here means the app checked by ISWXAppInstalled
                // is present.
                isInitSuccess = ISWXAppInstalled();
                break;
            case RuntimePlatform.Android:
                sdkAndroid = new SDKAndroid();
                isInitSuccess = true;
                break;
        }
    }
    /// <summary>
    /// 初始化配置
    /// </summary>
    public void Init()
    {
        //从本地缓存获取用户数据
        string json1 = PlayerPrefs.GetString("localWebInfo", "");
        // When the cached entry parses to an object, its id and token seed the login fields used
        // below.
        loginInfo = JsonUtility.FromJson<LoginInfo>(json1);
        //有用户数据便同步
        if (loginInfo != null)
        {
            uid = loginInfo.id;
            token = loginInfo.token;
        }

        // agent is always "wechat", whether or not cached data was found.
        agent = "wechat";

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
    /// 微信SDK初始化回调
    /// </summary>
    /// <param name="hadInit"></param>
    public bool InitCallBack(string hadInit)
    {
        string result = "";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                WXInitInfo initInfo1 = JsonUtility.FromJson<WXInitInfo>(hadInit);
                result = initInfo1.succee;
                break;
            default:
                result = hadInit;
                break;
        }
        if (result != "true")
        {
            // The retry runs on _jtSDKManager's coroutine runner, and each failed callback
            // schedules one more Init, so retries continue for as long as the native side keeps
            // reporting failure.
            _jtSDKManager.StartCoroutine(WaitRetryInit());
            return false;
        }
        DebugUtil.Log(GetType() + "/WXInitCallBack()/  初始化成功");
        return true;
    }
    IEnumerator WaitRetryInit()
    {
        yield return new WaitForSeconds(2f);
        Init();
    }
    /// <summary>
    /// SDL登录，微信授权
    /// </summary>
    public void SDKLogin()
    {
        // When the app is missing, the unInstalled handler on JTSDKManager.Instance fires and no
        // native call is made. A callback stored by PlayerBind stays set until a later result
        // clears it.
        if (!ISWXAppInstalled())
        {
            JTSDKManager.Instance.unInstalled?.Invoke(); ;
            return;
        }
        DebugUtil.Log(GetType() + "/SDKLogin()  微信开始授权");
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS.Login();
                break;
            case RuntimePlatform.Android:
                sdkAndroid.SDKLogin();
                break;
        }

    }
    //绑定微信事件回调
    private System.Action playerBindCallBack = null;

    /// <summary>
    /// Storing the callback sends the next successful authorisation to a bind request instead of
    /// game login.
    /// </summary>
    public void PlayerBind(System.Action callback)
    {
        playerBindCallBack = callback;
        SDKLogin();
    }

    /// <summary>
    /// 在微信授权成功的回调里得到数据并判断（安卓不需要回调，ios通过UUT通知main线程回调）
    /// </summary>
    /// <param name="json"></param>
    public void SDKLoginSuccessCallBack(string json)
    {
        wxApplyData = JsonUtility.FromJson<WXApplyData>(json);
        // A missing or non-numeric errCode makes int.Parse throw, so none of the result branches
        // run.
        int resCode = int.Parse(wxApplyData.errCode);
        DebugUtil.Log(GetType() + "/WXAuthorizeSDKSuccess()   Login返回成功  json：" + json);
        DebugUtil.Log(GetType() + "/WXAuthorizeSDKSuccess()   Login返回成功  errCode：" + resCode);
        switch (resCode)
        {
            case 0:
                //向后台发送code
                if (playerBindCallBack == null)
                {
                    if (wxApplyData != null)
                    {
                        // The auth code goes to LoginGame as uid, with an empty token and the
                        // "wechat" agent.
                        uid = wxApplyData.code;
                        token = "";
                        DebugUtil.LogError(GetType() + "/SDKLoginSuccessCallBack()  agent1：" + agent);
                        _jtSDKManager.LoginGame(uid, token, agent);
                    }

                    this.OnWXLoginSuccess?.Invoke();
                    // OnWXLoginSuccess fires once and is then cleared, so listeners must register
                    // again before each login.
                    this.OnWXLoginSuccess = null;
                }
                else
                {
                    if (wxApplyData != null)
                    {
                        uid = wxApplyData.code;
                        token = "";
                        AquariumMainGame.Instance.RequestPlayerBind(uid, token, agent, this.playerBindCallBack);
                    }
                    // Cleared after one use, so the next login takes the normal game-login path.
                    playerBindCallBack = null;
                }
                break;
            case -2://-2，表示用户点击取消并返回， 一般需要应用调回手动点击微信App选择操作
                _jtSDKManager.LoginErrorCallBack("微信 登陆取消");
                break;
            case -4://用户拒绝授权
                _jtSDKManager.LoginErrorCallBack("微信 用户拒绝授权");
                break;
            default:
                // Any code other than 0, -2 or -4 is reported as a generic login failure.
                _jtSDKManager.LoginErrorCallBack("微信 登录失败");
                break;
        }

    }

    /// <summary>
    /// 微信登录失败回调
    /// </summary>
    /// <param name="error"></param>
    public void SDKLoginErrorCallBack(string error)
    {
        // Dropping the pending bind callback sends the next successful login to game login.
        playerBindCallBack = null;

    }

    public void SDKLogout()
    {
    }

    /// <summary>
    /// SDK补单
    /// </summary>
    public void SDKOldorder()
    {

        // Only iOS has a native call here. Every other platform does nothing.
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS.Oldorder();
                break;
        }
    }
    /// <summary>
    /// 在注销成功的回调里得到数据并判断（安卓不需要回调，ios通过UUT通知main线程回调）
    /// </summary>
    /// <param name="str"></param>
    public void SDKLogoutSuccessCallBack(string str)
    {
       
    }
    /// <summary>
    /// 注销失败的回调
    /// </summary>
    /// <param name="error"></param>
    public void SDKLogoutErrorCallBack(string error)
    {

    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void GameLogout()
    {
    }

    /// <summary>
    /// 调用SDK支付接口并传ProductOrder集合里的参数
    /// </summary>
    /// <param name="productOrder"></param>
    public void ToPay(string orderId, Protobuf.OrderParam productOrder)
    {
        // Two payloads are built from one order: payJsonData goes to the native pay call, and
        // saveApplePayData is kept for the server notice sent when the result arrives.
        PayJsonData payJsonData = new PayJsonData();
        payJsonData.productId = productOrder.PlatProductId;
        // The native order id comes from the orderId argument, while the saved record takes
        // productOrder.GameOrderId.
        payJsonData.gameOrderId = orderId;

        payJsonData.gameRoleId = "";
        payJsonData.callbackApi = productOrder.CallbackApi;
        payJsonData.callbackInfo = productOrder.CallbackInfo;
        payJsonData.platToken = productOrder.PlatToken;

        SaveApplePayData saveApplePayData = new SaveApplePayData();
        saveApplePayData.gameOrderId = productOrder.GameOrderId;
        saveApplePayData.callbackInfo = productOrder.CallbackInfo;
        saveApplePayData.sign = productOrder.Sign;
        // orderTime is stored as text and read back with long.Parse in SendPayStateToSever, so it
        // must round-trip as an integer.
        saveApplePayData.orderTime = productOrder.OrderTime.ToString();
        var saveDataStr = JsonUtility.ToJson(saveApplePayData);
        // Saved before the native call so the result handler can read it. Each ToPay overwrites
        // it, so only the latest order is kept.
        PlayerPrefs.SetString("saveDataStr", saveDataStr);

        string orderParams = JsonUtility.ToJson(payJsonData);
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS.ToPay(orderParams);
                break;
            case RuntimePlatform.Android:
                sdkAndroid.ToPay(orderParams);
                break;
        }
    }
    /// <summary>
    /// 支付成功的回调
    /// </summary>
    /// <param name="json"></param>
    public void PaySuccessCallBack(string json)
    {
        // Success and failure both go through SendPayStateToSever, which tells them apart only by
        // the state string.
        SendPayStateToSever("Success", json);
    }

    /// <summary>
    /// 支付失败的回调
    /// </summary>
    /// <param name="error"></param>
    public void PayFailedCallBack(string error)
    {
        SendPayStateToSever("Failed", error);
    }
    /// <summary>
    /// 支付正在补充订单回调
    /// </summary>
    /// <param name="payIds"></param>
    public void PayPurchaseCallBack(string payIds)
    {
    }
    /// <summary>
    /// 发送请求给服务器，告诉支付成功或失败
    /// </summary>
    /// <param name="state"></param>
    public void SendPayStateToSever(string state, string json = null)
    {
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                // On iOS the result payload is parsed as FailedInfo whatever the outcome. Its code
                // becomes the transaction id and its message the encoded receipt.
                FailedInfo error = JsonUtility.FromJson<FailedInfo>(json);
                string saveDataStr = PlayerPrefs.GetString("saveDataStr", "");
                if (saveDataStr != "")
                {
                    SaveApplePayData saveApplePayData = JsonUtility.FromJson<SaveApplePayData>(saveDataStr);
                    // A notice is sent only when a saved order exists, the state is "Success" and
                    // the payload parsed. currency and price are sent as empty strings.
                    if (state == "Success" && error != null)
                    {
                        ApplePayData applePayData = new ApplePayData
                        {
                            callbackInfo = saveApplePayData.callbackInfo,
                            sign = saveApplePayData.sign,
                            orderTime = long.Parse(saveApplePayData.orderTime),
                            currency = "",
                            price = "",
                            transactionId = error.code,
                            receiptEncoded = error.message
                        };
                        var applePayDataStr = JsonUtility.ToJson(applePayData);
                        AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuyNotice(_jtSDKManager, applePayDataStr, null);
                    }
                }
                // Runs for both success and failure, and whether or not a notice was sent.
                this.sdkIOS.SavePayData(state, json);
                break;
            case RuntimePlatform.Android:
                // Android ignores state and payload and asks the server for the recharge result.
                AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuyResult(_jtSDKManager);
                break;
        }
    }

    //开启日志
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
    /// 回传分享按钮点击事件
    /// </summary>
    public void ShareUrl(string title, string desc, string url)
    {
        // The two SDKs name the share call differently but receive the same title, description and
        // URL.
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                sdkIOS.ShareUrl(title, desc, url);
                break;
            case RuntimePlatform.Android:
                sdkAndroid.ShareURLToWX(title, desc, url);
                break;
        }
    }

    /// <summary>
    /// 是否已安装微信
    /// </summary>
    /// <returns></returns>
    public bool ISWXAppInstalled()
    {
        // Stays false on platforms other than iOS and Android. In the editor, for example,
        // SDKLogin therefore always takes the unInstalled path.
        bool installed = false;
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                installed = sdkIOS.ISWXAppInstalled();
                break;
            case RuntimePlatform.Android:
                installed = sdkAndroid.ISWXAppInstalled();
                break;
        }
        return installed;

    }

    //注意：!!!oaid成功获取需要等到3-5s；init后需要3-5s才会拿到结果。
    /// <summary>
    /// 安全监控接口传参get
    /// </summary>
    /// <returns></returns>
    public T GetDeviceData<T>(T data) where T : class
    {
        // data is expected to be a JTAdTrackingData. Its fields are filled in place, and the same
        // object is returned as T.
        CALLEVIK.SelfBuildAdTracking.JTAdTrackingData jtAdTracking = data as CALLEVIK.SelfBuildAdTracking.JTAdTrackingData;

        jtAdTracking.os = GetPhonePlatform();//平台 Android iOS，
        jtAdTracking.oaid = GetOAID();//安卓设备需要
        jtAdTracking.imei = GetIMEI();//手机码
        jtAdTracking.androidId = GetAndroidId();//手机码
        // On iOS the idfa field is filled from sdkIOS.GetPhoneUID.
        jtAdTracking.idfa = GetIDFA();//苹果设备需要
        jtAdTracking.userAgent = GetUserAgent();//apple需要

        DebugUtil.Log(GetType() + "  jtAdTracking  os:" + jtAdTracking.os);
        DebugUtil.Log(GetType() + "  jtAdTracking  imei:" + jtAdTracking.imei);
        DebugUtil.Log(GetType() + "  jtAdTracking  androidId:" + jtAdTracking.androidId);
        DebugUtil.Log(GetType() + "  jtAdTracking  oaid:" + jtAdTracking.oaid);
        DebugUtil.Log(GetType() + "  jtAdTracking  idfa:" + jtAdTracking.idfa);
        DebugUtil.Log(GetType() + "  jtAdTracking  userAgent:" + jtAdTracking.userAgent);

        return jtAdTracking as T;
    }
    /// <summary>
    /// Returns "Android", "iOS" or "Windows". macOS and any unlisted platform give an empty string.
    /// </summary>
    public string GetPhonePlatform()
    {
        string value = "";
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                value = "Android";
                break;
            case RuntimePlatform.IPhonePlayer:
                value = "iOS";
                break;
            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.WindowsPlayer:
                value = "Windows";
                break;
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.OSXEditor:
                break;
        }
        return value;
    }
    public string GetPhoneUID()
    {
        string value = "";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                value = sdkIOS.GetPhoneUID();
                break;
            case RuntimePlatform.Android:
                value = sdkAndroid.GetPhoneUID();
                break;
        }
        return value;
    }

    /// <summary>
    /// Only Android asks its SDK for this value. iOS and every other platform get an empty string.
    /// </summary>
    public string GetIMEI()
    {
        string value = "";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                value = "";
                break;
            case RuntimePlatform.Android:
                value = sdkAndroid.GetIMEI();
                break;
        }
        return value;
    }
    /// <summary>
    /// Only Android asks its SDK for this value. Other platforms get an empty string.
    /// </summary>
    public string GetOAID()
    {
        string value = "";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                value = "";
                break;
            case RuntimePlatform.Android:
                value = sdkAndroid.GetOAID();
                break;
        }
        return value;
    }
    public string GetIDFA()
    {
        string value = "";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                value = sdkIOS.GetPhoneUID();
                break;
            case RuntimePlatform.Android:
                value = "";
                break;
        }
        return value;
    }
    public string GetUserAgent()
    {
        string value = "";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                value = "";
                break;
            case RuntimePlatform.Android:
                value = "";
                break;
        }
        return value;
    }
    /// <summary>
    /// Only Android asks its SDK for this value. Other platforms get an empty string.
    /// </summary>
    public string GetAndroidId()
    {
        string value = "";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                value = "";
                break;
            case RuntimePlatform.Android:
                value = sdkAndroid.GetAndroidId();
                break;
        }
        return value;
    }
    public void PayCancelCallBack(string noParam)
    {
    }


    /// <summary>
    /// Reports the flag set in the constructor, which InitCallBack does not change.
    /// </summary>
    public bool GetSDKInitSuccess()
    {
        return this.isInitSuccess;
    }
}

/// <summary>
/// Shape of the native authorisation result. errCode arrives as a string and is parsed to an int,
/// and code is the value sent on as uid.
/// </summary>
public class WXApplyData
{
    //    授权code

    public string errCode;
    public string code;
    public string state;
    public string lang;
    public string country;

}

/// <summary>
/// Field names match the JSON keys exactly, because JsonUtility maps fields by name.
/// </summary>
public class WXAccessToken
{
    public string access_token;

    public int expires_in;

    public string refresh_token;

    public string openid;

    public string scope;

    public string unionid;
}


/// <summary>
/// Body of the iOS recharge notice, built in SendPayStateToSever from the saved order plus the
/// native result.
/// </summary>
public class ApplePayData
{

    public string callbackInfo;

    public string sign;
    public long orderTime;

    public string transactionId;

    public string receiptEncoded;
    public string currency;

    public string price;

}



/// <summary>
/// Order details written to PlayerPrefs under "saveDataStr" by ToPay, kept as text until the
/// payment result arrives.
/// </summary>
public class SaveApplePayData
{
    public string gameOrderId;
    public string callbackInfo;

    public string sign;
    public string orderTime;
}


/// <summary>
/// Read for successful payments as well as failed ones: code fills transactionId and message fills
/// receiptEncoded.
/// </summary>
public class FailedInfo
{
    public string code;
    public string message;

}
