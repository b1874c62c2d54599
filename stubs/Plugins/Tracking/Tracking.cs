// Stand-in for the ad-tracking SDK's Tracking singleton (Tracking.Instance): every call is accepted and nothing is sent.
public class Tracking
{
    public static readonly Tracking Instance = new Tracking();

    public void AdTrackingInit()
    {
    }

    public void register(string accountId)
    {
    }

    public void login(string accountId)
    {
    }

    public void setDD(string transactionId, string paymentType, float currencyAmount)
    {
    }

    public void setryzf(string transactionId, string paymentType, string currencyType, float currencyAmount)
    {
    }

    public void setEvent(string eventName)
    {
    }

    public void setTrackAdClick(string adPlatform, string adId)
    {
    }

    public void setTrackAdShow(string adPlatform, string adId, bool isSuccess)
    {
    }

    public void setTrackAppDuration(long duration)
    {
    }

    public void setTrackViewDuration(string pageId, long duration)
    {
    }
}
