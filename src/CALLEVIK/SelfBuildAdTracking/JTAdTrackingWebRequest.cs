/*
 * Posts the device's tracking identifiers to a report endpoint. Report picks a platform routine,
 * which checks that the needed id is present and then runs RequestReport. RequestReport reads
 * JTSDKManager.Instance.JTAdTrackingData and posts its non-empty public fields as a form. On a 200
 * reply with no error it stores today's date under Key_ActiveReportSuccess, which JTAdTrackingSDK
 * checks before sending again that day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace CALLEVIK.SelfBuildAdTracking
{






    public class JTAdTrackingSDKConstant
    {
        public const string Key_ActiveReportSuccess = "Key_ActiveData";
    }
    public class JTAdTrackingData
    {
        public string os;
        public string imei;
        public string idfa;
        public string androidId;
        public string oaid;
        public string app;
        public string userAgent;
    }


    public class JTAdTrackingWebRequest
    {
        /// <summary>
        /// Appended straight to the constructor's url with no separator, so a base of "x/" yields
        /// "x/report/active".
        /// </summary>
        const string urlBase = "report/active";
        public string error;
        string url;
        public JTAdTrackingWebRequest(string url)
        {
            this.url = url;
        }
        /// <summary>
        /// The Windows editor and player reuse the Android path. Any other platform yields nothing
        /// and sends no report.
        /// </summary>
        public IEnumerator Report()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    yield return ReportAndroid();
                    break;
                case RuntimePlatform.IPhonePlayer:
                    yield return ReportIOS();
                    break;
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.WindowsPlayer:
                    yield return ReportAndroid();
                    break;
            }
        }
        public IEnumerator ReportAndroid()
        {
            string oaid = JTSDKManager.Instance.JTAdTrackingData.oaid;
            float time = 0;
            // Polls every 0.1s for about one second of accumulated wait, roughly ten polls. On
            // timeout it notifies OAIDCallBack and still goes on to report, without an oaid.
            while (string.IsNullOrEmpty(oaid))
            {
                if (time >= 1f)
                {
                    Debug.LogError(GetType() + " ReportAndroid()  获取OAID超时！");
                    JTSDKManager.Instance.OAIDCallBack("超时：未获得oaid");
                    break;
                }
                yield return new WaitForSeconds(0.1f);
                oaid = JTSDKManager.Instance.JTAdTrackingData.oaid;
                time += 0.1f;
            }

            DebugUtil.Log(GetType() + " ReportAndroid()", "    耗时：" + time);

            yield return RequestReport();
            if (string.IsNullOrEmpty(error))
            {
                DebugUtil.Log(GetType() + " ReportAndroid()", "    发送 广告监测数据 结束");
            }
        }

        /// <summary>
        /// Without an idfa nothing is sent and no date is stored, so the next ReportActive call
        /// tries again.
        /// </summary>
        public IEnumerator ReportIOS()
        {
            if (!string.IsNullOrEmpty(JTSDKManager.Instance.JTAdTrackingData.idfa))
            {
                yield return RequestReport();
            }
        }
        IEnumerator RequestReport()
        {
            // Waits one frame before reading the data.
            yield return null;
            WWWForm sceneData = new WWWForm();
            sceneData.AddField("app", "YOUR_TRACKING_APP_ID");
            JTAdTrackingData data = JTSDKManager.Instance.JTAdTrackingData;
            // Each public field of the data object becomes a form field under its C# name, such as
            // os or oaid; null or empty values are skipped.
            System.Reflection.FieldInfo[] fields = data.GetType().GetFields();
            foreach (var v in fields)
            {
                var value = v.GetValue(data);
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    DebugUtil.Log(GetType() + " RequestReport()", "   数据发送，字段名：" + v.Name + "   值：" + value);
                    sceneData.AddField(v.Name, value.ToString());
                }
            }
            DebugUtil.Log(GetType() + " RequestReport()", "  jtAdTracking URL:" + url + urlBase);
            using (UnityWebRequest unityWeb = UnityWebRequest.Post(url + urlBase, sceneData))
            {
                yield return unityWeb.SendWebRequest();
                // A non-200 status counts as a failure even when the transport reports no error.
                // error only takes the transport's error text, so in that case it stays empty and
                // ReportAndroid still logs its end-of-report message.
                if (!string.IsNullOrEmpty(unityWeb.error) || unityWeb.responseCode != 200)
                {
                    error = unityWeb.error;
                    Debug.LogError(GetType() + " RequestReport()  :  Report Failed：" + error);
                }
                else
                {
                    DebugUtil.Log(GetType() + " RequestReport()", "  Report Success");
                    PlayerPrefs.SetString(JTAdTrackingSDKConstant.Key_ActiveReportSuccess, System.DateTime.Today.ToString());
                }
            }
        }
    }
}
