// Stand-in for the AnyThink (TopOn) SDK's AnyThinkAds.Api.ATSDKAPI (here beside the SDK's listener interfaces it takes): no ad network is present, so init reports failure.
namespace AnyThinkAds.Api
{
    public class ATSDKAPI
    {
        public const int UNKNOWN = 2;

        public const int kATUserLocationInEU = 1;

        public static void initSDK(string appId, string appKey, ATSDKInitListener listener)
        {
            listener?.initFail("ads are not available in this build");
        }

        public static void setLogDebug(bool isDebug)
        {
        }

        public static int getGDPRLevel()
        {
            return UNKNOWN;
        }

        public static bool isEUTraffic()
        {
            return false;
        }

        public static void showGDPRAuth()
        {
        }
    }
}
