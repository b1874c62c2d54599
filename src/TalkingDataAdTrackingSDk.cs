/// <summary>
/// Forwards game and ad-tracking events to the static TalkingDataAdTracking API and holds no state
/// of its own. AdTrackingInit is the only method that configures the SDK. The others each pass
/// their account, role, level, guide, deep-link or payment arguments straight through in one call.
/// </summary>
public class TalkingDataAdTrackingSDk
{
    public static void AdTrackingInit()
    {
        string appId = "";
        string channelId = "YOUR_TALKINGDATA_APP_ID";
        // appId is reassigned here, so its empty initial value is never used.
        appId = "examplechannel";
        // Both switches are set before Init is called in this method.
        TalkingDataAdTracking.BackgroundSessionEnabled();
        TalkingDataAdTracking.EnableSFSafariViewControllerTracking();
        // channelId is passed as the first argument and appId as the second, with null for the
        // third.
        TalkingDataAdTracking.Init(channelId, appId, null);
    }
    public static void AdTrackingOnReceiveDeepLink(string url)
    {
        TalkingDataAdTracking.OnReceiveDeepLink(url); 
    }

    public static void AdTrackingOnRegister(string account)
    {
        // Null is sent as the second argument, so no extra account attributes are reported.
        TalkingDataAdTracking.OnRegister(account, null); // 可以考虑设置任何为玩家的账户属性
    }
    /// <summary>
    /// 玩家登陆之后调用
    /// 登陆之前调用无效
    /// </summary>
    /// <param name="account"></param>
    public static void AdTrackingOnLogin(string account)
    {
        TalkingDataAdTracking.OnLogin(account);
    }
    public static void AdTrackingOnCreateRole(string name)
    {
        TalkingDataAdTracking.OnCreateRole(name); // （可选）指定玩家账号后的玩家创建角色
    }
    /// <summary>
    /// 关卡事件统计
    /// </summary>
    /// <param name="account"></param>
    public static void OnLevelPass(string account,string levelId)
    {
        // The same account string used at login should identify the player here.
        TalkingDataAdTracking.OnLevelPass(account, levelId);
    }

    public static void OnGuideFinished(string account, string content)
    {
        TalkingDataAdTracking.OnGuideFinished(account, content);
    }
    /// <summary>
    /// 玩家充值统计
    /// </summary>
    /// <param name="account">玩家账户名</param>
    /// <param name="orderId">订单号（同一个订单，传相同订单号）（必须是唯一的，可以传项目中生成的订单号，商户生成一个订单号，玩家多次支付情况，其订单号必然不一致，将货币单位转换成分 ， 如果不使用 SDK 的统计支付， 使用方使用订单生成器生成后加入到统计的代码中）</param>
    /// <param name="amount">总价格（货币最小单位，eg：人民币为分，即总价格单位应为人民币：分）</param>
    /// <param name="currencyType">货币单位（ CNY 人民币）</param>
    /// <param name="payType">支付方式（ ZHIFUBAO 支付宝）</param>
    public static void OnPay(string account, string orderId, int amount, string currencyType, string payType)
    {
        // amount is an int in the smallest currency unit, so a payment of 6.00 CNY is passed as
        // 600.
        TalkingDataAdTracking.OnPay(account, orderId, amount, currencyType, payType);
    }
}
