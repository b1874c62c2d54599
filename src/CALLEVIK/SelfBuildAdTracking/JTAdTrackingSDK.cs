/*
 * Sends the active report at most once per day that has a successful send. ReportActive compares a
 * stored date string with today's date and only runs a JTAdTrackingWebRequest when the two differ.
 * The date is written only after a successful post, so a failed report is tried again on the next
 * call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CALLEVIK.SelfBuildAdTracking
{
    /// <summary>
    /// 自建广告监测SDK
    /// </summary>
    public class JTAdTrackingSDK
    {
        public static JTAdTrackingData adTrackingData = null;

        public IEnumerator ReportActive(string url)
        {
            if (PlayerPrefs.GetString(JTAdTrackingSDKConstant.Key_ActiveReportSuccess, "") == System.DateTime.Today.ToString())
            {
                DebugUtil.Log(GetType() + " ReportActive()  ", "   今日已发送：" + System.DateTime.Today.ToString());
                yield break;
            }
            var req = new JTAdTrackingWebRequest(url);
            yield return req.Report();
            DebugUtil.Log(GetType() + " ReportActive()  ", "发送 广告监测数据结束");
        }
    }




}
