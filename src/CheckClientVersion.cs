/*
 * Downloads a JSON version manifest and decides whether a client version may run.
 * DownLoadVersionInfo is a coroutine that sets either error or VersionInfo, so callers check error
 * after yielding it. The manifest maps to the serializable classes below. Platforms chooses the
 * iOS entry on iPhone and the Android entry elsewhere, and IsVersionLegal judges a version against
 * that entry's current and supported lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class CheckClientVersion
{

    public VersionInfo VersionInfo { get; private set; }
    public string error;

    /// <summary>
    /// 下载最新版本信息
    /// </summary>        
    public IEnumerator DownLoadVersionInfo(string url)
    {
        // Appending the current UTC tick count makes every request URL distinct, so a cached copy
        // of the manifest is not reused.
        string url1 = url + "?" + DateTime.Now.ToUniversalTime().Ticks;
        using (UnityWebRequest versionInfoRequest = UnityWebRequest.Get(url1))
        {
            yield return versionInfoRequest.SendWebRequest();

            // Any non-200 status counts as failure even when the request reports no error; the
            // literal "error" ensures the caller's non-empty check sees it.
            if (versionInfoRequest.responseCode != 200)
            {
                DebugUtil.LogError("下载版本信息失败！！！" + url);
                error = "error";
            }
            else if (!string.IsNullOrEmpty(versionInfoRequest.error))
            {
                DebugUtil.LogError("下载版本信息失败！！！" + url);
                error = versionInfoRequest.error;
            }
            else
            {
                DebugUtil.Log("下载版本信息成功！！！" + url);
                VersionInfo = JsonUtility.FromJson<VersionInfo>(versionInfoRequest.downloadHandler.text);
            }
        }
    }
}

[Serializable]
public class VersionInfo
{
    public Platforms platforms;

    public List<VersionDes> versions = new List<VersionDes>();

    /// <summary>
    /// Returns the description whose version equals the current platform's current version, or null
    /// when none matches.
    /// </summary>
    public VersionDes GetDes()
    {
        for (int i = 0; i < versions.Count; i++)
        {
            if (versions[i].version == platforms.CurrentPlatform.current)
            {
                return versions[i];
            }
        }
        return null;
    }

    public bool IsVersionLegal(string version)
    {
        return platforms.IsVersionLegal(version);
    }

    public string DownLoadUrl { get { return platforms.CurrentPlatform.download; } }
}
[Serializable]
public class VersionDes
{
    public string version;
    public VersionLanguagesDes languages;
}

[Serializable]
public class VersionLanguagesDes
{
    public string version;
    public Des EN;
    public Des CN;
}
[Serializable]
public class Des
{
    public string title;
    public string content;
}

[Serializable]
public class Platforms
{
    public Platform iOS;
    public Platform Android;

    public Platform CurrentPlatform
    {
        get
        {
            // iOS devices use the iOS entry; every other platform uses Android.
            return Application.platform == RuntimePlatform.IPhonePlayer ? iOS : Android;
        }
    }

    /// <summary>
    /// Uses System.Version, which throws on malformed strings. Example: with current "1.2", version
    /// "1.0" is below it, so it is legal only if "1.0" is in supported. Note that "1.0" compares
    /// below "1.0.0", so those two do not match each other.
    /// </summary>
    public bool IsVersionLegal(string version)
    {
        Version ver = new Version(version);
        Version curVer = new Version(CurrentPlatform.current);
        if (ver >= curVer)
        {
            return true;
        }

        for (int i = 0; i < CurrentPlatform.supported.Length; i++)
        {
            if (ver.Equals(new Version(CurrentPlatform.supported[i])))
            {
                return true;
            }
        }

        // A match in force gives false, the same result as no match at all.
        for (int i = 0; i < CurrentPlatform.force.Length; i++)
        {
            if (ver.Equals(new Version(CurrentPlatform.force[i])))
            {
                return false;
            }
        }
        return false;
    }
}
[Serializable]
public class Platform
{
    public string download;
    public string current;
    public string[] supported;
    public string[] force;
}
