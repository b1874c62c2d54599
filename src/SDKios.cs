using UnityEngine;

/// <summary>
/// iOS counterpart of SDKAndroid; the public wrappers pass through to the iosSDK_ methods.
/// </summary>
public class SDKios
{

    /// <summary>
    /// Set by SavePayData to hold the latest payment result.
    /// </summary>
    bool havPay;
    string payState;
    string payJson;

    /// <summary>
    /// 初始化
    /// </summary>
    public void iosSDK_init()
    {
    }

    /// <summary>
    /// 登录
    /// </summary>
    public void iosSDK_login()
    {
    }
    /// <summary>
    /// 旧订单
    /// </summary>
    public void iosSDK_oldOrder()
    {
    }

    /// <summary>
    /// 分享
    /// </summary>
    public void iosSDK_shareUrl(string title, string desc, string url)
    {
    }

    /// <summary>
    /// 登出
    /// </summary>
    public void iosSDK_logout()
    {
    }

    //开始支付
    public void iosSDK_startPay(string param)
    {
    }

    //支付完成
    public void iosSDK_endPay()
    {
    }

    //开启支付日志
    public void iosSDK_startDebug()
    {
    }

    //获取手机对应的唯一值
    public string iosSDK_GetIphoneUUID()
    {
        return "";
    }

    public bool iosSDK_ISWXAppInstalled()
    {
        return false;
    }

    public string GetPhoneUID()
    {
        return iosSDK_GetIphoneUUID();
    }

    public bool ISWXAppInstalled()
    {
        return iosSDK_ISWXAppInstalled();
    }


    public void InitSdk()
    {
        iosSDK_init();
    }

    /// <summary>
    /// 用户登录
    /// </summary>
    public void Login()
    {
        iosSDK_login();
    }

    /// <summary>
    /// 旧订单
    /// </summary>
    public void Oldorder()
    {
        iosSDK_oldOrder();
    }

    /// <summary>
    /// 分享到微信
    /// </summary>
    /// <param name="title"></param>
    /// <param name="desc"></param>
    /// <param name="url"></param>
    public void ShareUrl(string title, string desc, string url)
    {
        iosSDK_shareUrl(title, desc, url);
    }

    /// <summary>
    /// 登出
    /// </summary>
    public void Logout()
    {
        iosSDK_logout();
    }

    public void ToPay(string payJsonStr)
    {
        // 唤醒ios支付,等待返回数据
        iosSDK_startPay(payJsonStr);
    }

    /// <summary>
    /// 开启支付日志
    /// </summary>
    public void StartDebug()
    {
        iosSDK_startDebug();
    }

    /// <summary>
    /// 保存支付的结果
    /// </summary>
    /// <param name="state"></param>
    /// <param name="json"></param>
    public void SavePayData(string state, string json = null)
    {
        // The state and json are overwritten, so only the last result is kept.
        payState = state;
        payJson = json;
        havPay = true;
    }

    public void GetProductList()
    {
    }

    public void OpenAIHelpFAQ()
    {

    }

    public void GetLocalLanguage()
    {
    }

    public string GetUDID()
    {
        return "";
    }

    public string GetGoogleAdid()
    {
        return "";
    }


}
