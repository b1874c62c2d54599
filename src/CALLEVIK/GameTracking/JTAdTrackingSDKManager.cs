/*
 * Static front over Tracking.Instance, so callers never touch that singleton directly. Each method
 * forwards its arguments to one Tracking call. Some parameters are accepted but not forwarded, and
 * money amounts are scaled before being passed on.
 */
using UnityEngine;

namespace CALLEVIK.GameTracking
{
    /// <summary>
    ///  哔哩广告监测管理类
    /// </summary>
    public static class JTAdTrackingSDKManager
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            Tracking.Instance.AdTrackingInit();
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="account">账户ID</param>
        public static void AdTrackingRegister(string account)
        {
            Tracking.Instance.register(account);
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="account">账户ID</param>
        public static void AdTrackingLogin(string account)
        {
            Tracking.Instance.login(account);
        }
        /// <param name="account">账户ID</param>
        /// <param name="amount">金额，单位元</param>
        public static void SetOrder(string account, string orderId, int amount, string currencyType, string payType)
        {
            // Only orderId, payType and the scaled amount reach setDD; account and currencyType
            // are dropped. The int is multiplied by 1000f into a float, so 5 becomes 5000f.
            Tracking.Instance.setDD(orderId, payType, amount * 1000f);
        }

        public static void OnPay(string account, string orderId, int amount, string currencyType, string payType)
        {
            // Uses the same scaling as SetOrder, so 12 becomes 12000f. Unlike SetOrder,
            // currencyType is forwarded here; account is still dropped.
            Tracking.Instance.setryzf(orderId, payType, currencyType, amount * 1000f);
        }
        public static void SetEvent(string eventName)
        {
            Tracking.Instance.setEvent(eventName);
        }




        /// <summary>
        /// 上传广告点击数据
        /// </summary>
        public static void SetTrackAdClick(string adPlatform, string adId)
        {
            // The adPlatform string is passed on as given; the TopOn manager sends it empty.
            Tracking.Instance.setTrackAdClick(adPlatform, adId);
        }
        /// <summary>
        /// 上传广告展示数据
        /// </summary>
        public static void SetTrackAdShow(string adPlatform, string adId, bool playSuccess)
        {
            Tracking.Instance.setTrackAdShow(adPlatform, adId, playSuccess);
        }
        public static void SetTrackAppDuration(long duration)
        {
            Tracking.Instance.setTrackAppDuration(duration);
        }
        public static void SetTrackViewDuration(string pageID, long duration)
        {
            Tracking.Instance.setTrackViewDuration(pageID, duration);
        }

    }

}
