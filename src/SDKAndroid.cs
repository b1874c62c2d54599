/*
 * Wraps calls into the Android activity through JNI. The constructor reads
 * UnityPlayer.currentActivity once, and each method calls a Java method by name on that object,
 * returning its string or bool where there is one. Some Java names differ from the C# ones:
 * SDKSetRole calls "SetRole" and StartDebug calls "OpenDebug".
 */
using System.Diagnostics.Tracing;
using UnityEngine;

public class SDKAndroid
{
    // 安卓Api

    AndroidJavaClass ajc_UnityPlayer;

    AndroidJavaObject currentActivity;

    AndroidJavaClass ajc_SDKCall;

    public SDKAndroid()
    {
        DebugUtil.LogError(GetType() + "/SDKAndroid()..ctor ");
        // Later calls all go to this one activity object.
        ajc_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = ajc_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }


    public void InitSdk()
    {
        currentActivity.Call("InitSDK");
    }
    public void SDKLogin()
    {
        currentActivity.Call("SDKLogin");
    }
    public void SDKLogout()
    {
        currentActivity.Call("SDKLogout");
    }
    public void SDKToPay(string payJsonData, string roleInfoJson)
    {
        currentActivity.Call("SDKToPay", payJsonData, roleInfoJson);
    }


    public void SDKSetRole(string json)
    {

        currentActivity.Call("SetRole", json);
    }

    public void ShareURLToWX(string title, string des, string url)
    {
        currentActivity.Call("ShareURLToWX", title, des, url);
    }


    //获取手机对应的唯一值
    public string GetPhoneUID()
    {
        return currentActivity.Call<string>("GetPhoneUID");
    }

    public string GetIMEI()
    {
        return currentActivity.Call<string>("GetIMEI");
    }

    public string GetAndroidId()
    {
        return currentActivity.Call<string>("GetAndroidId");
    }

    public string GetOAID()
    {
        return currentActivity.Call<string>("GetOAID");
    }

    /// <summary>
    /// Calls the same Java name as SDKToPay but with one argument instead of two, so the argument
    /// count decides which Java method runs.
    /// </summary>
    public void ToPay(string payJsonStr)
    {
        currentActivity.Call("SDKToPay", payJsonStr);
    }
    public void StartDebug()
    {
        currentActivity.Call("OpenDebug");
    }

    public void SetLanguage(string type)
    {
        currentActivity.Call("SetLanguage", type);
    }

    public bool CheckPay()
    {
        return currentActivity.Call<bool>("CheckPay");
    }

    public bool ISWXAppInstalled()
    {
        return currentActivity.Call<bool>("ISWXAppInstalled");
    }

}
