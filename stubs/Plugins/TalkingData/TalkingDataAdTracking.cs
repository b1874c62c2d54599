// Stand-in for the TalkingData Ad Tracking SDK (TalkingDataAdTracking): every call is accepted and nothing is sent.
public static class TalkingDataAdTracking
{
    public static void BackgroundSessionEnabled()
    {
    }

    public static void EnableSFSafariViewControllerTracking()
    {
    }

    public static void Init(string appId, string channelId, string custom)
    {
    }

    public static void OnReceiveDeepLink(string link)
    {
    }

    public static void OnRegister(string account, string invitationCode)
    {
    }

    public static void OnLogin(string account)
    {
    }

    public static void OnCreateRole(string name)
    {
    }

    public static void OnLevelPass(string account, string levelId)
    {
    }

    public static void OnGuideFinished(string account, string content)
    {
    }

    public static void OnPay(string account, string orderId, int amount, string currencyType, string payType)
    {
    }
}
