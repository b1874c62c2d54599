/*
 * Measures how long the app stays in the foreground each session and reports that time, in whole
 * seconds, to the ad tracking SDK whenever focus is lost. Regaining focus stamps the session start
 * into durarion1 from unscaled time, and losing focus reports the time elapsed since that stamp.
 * If focus is lost while an ad is playing, no report is sent, and isAdOut makes the next regain
 * keep the old start so the ad break folds into the same session.
 */
using Framework;
using CALLEVIK.GameTracking;
using UnityEngine;

public class AppUseDurationCount : MonoBehaviour
{
    private float durarion1 = 0.0f; //进入游戏的时间，session start的时间

    /// <summary>
    /// Set only when focus is lost during an ad and cleared on the very next regain, so it skips
    /// exactly one start-time reset.
    /// </summary>
    bool isAdOut = false;

    private void Awake()
    {
    }

    private void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            DebugUtil.Log(GetType() + "  OnApplicationFocus - 重获焦点 - ");
            
            if(isAdOut)
            {
                DebugUtil.Log(GetType() + "  OnApplicationFocus - 重获焦点 - 广告播放后，不重置进入前台时间");
                isAdOut = false;          
            }
            else
            {
                // Unscaled time ignores Time.timeScale, so pausing the game through timeScale does
                // not shorten the measured session.
                durarion1 = Time.unscaledTime;
            }
        } 
        else
        {
            DebugUtil.Log(GetType() + "  OnApplicationFocus -失去焦点 - ");
            // Called when the player gets or loses focus. Game is not in focus when minimized, in background or when the Game view loses focus (Editor only).
            
            if(AdManager.Instance.Playing)
            {
                DebugUtil.Log(GetType() + "  OnApplicationFocus -失去焦点 -  广告播放中，不计入后台时间");
                isAdOut = true;
            }
            else
            {
                // The cast truncates, e.g. 65.9 s is reported as 65; before the first regain
                // durarion1 is still 0, so the count runs from app start.
                long appUseDuration = (long) (Time.unscaledTime - durarion1); //应用的持续使用时长。意指每次进入应用到离开应用为一次session， 这个字段表示这次session的时长，单位为秒。
                SendUseDuration(appUseDuration);
            }
        }
    }

    public void SendUseDuration(long appUseDuration)
    {
        JTAdTrackingSDKManager.SetTrackAppDuration(appUseDuration);
        DebugUtil.Log(GetType() + "  SendUseDuration() 发送本次游戏在线时间：" + appUseDuration);
    }

    private void OnDisable()
    {
        DebugUtil.LogError(GetType() + " 测试- OnDisable");
    }

    private void OnApplicationQuit()
    {
        DebugUtil.LogError(GetType() + " 测试- OnApplicationQuit");
    }

    private void OnDestroy()
    {
        DebugUtil.LogError(GetType() + " 测试- OnDestroy");
    }
}
