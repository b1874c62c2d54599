/*
 * Drives the start scene. Start plays music and begins a version check; a legal version leads to
 * the server-list download, which publishes the list and then raises onGameInitComplete. Login
 * goes through LanmerixWebLogin, and CheckLoginStatus routes the result to the version UI, the
 * maintenance notice, failure callbacks or game start. On success AquariumMainGame is
 * re-initialised, and LoadAquarium adds the 3D scene and drops the start scene once the game
 * reports ready. The serializable classes mirror the server JSON field names.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class DownLoadServerJson
{
    private string url;
    private ServerList _serverList;
    public ServerList ServerList
    {
        get
        {
            return _serverList;
        }
    }
    public DownLoadServerJson(string url)
    {
        this.url = url;
    }

    public string error;

    /// <summary>
    /// Sets either error or _serverList. Unlike the version check, only the error string is tested,
    /// not the status code. Time.time varies the URL between requests made at different times.
    /// </summary>
    public IEnumerator DownLoadJson()
    {
        using (UnityWebRequest www = UnityWebRequest.Get(url + "?" + Time.time))
        {
            yield return www.SendWebRequest();
            if (!string.IsNullOrEmpty(www.error))
            {
                DebugUtil.Log("===下载服务器列表失败" + www.error + " " + www.responseCode + "===");
                error = www.error;
            }
            else
            {
                _serverList = JsonUtility.FromJson<ServerList>(www.downloadHandler.text);
            }
        }
    }
}

[System.Serializable]
public class ServerList
{
    public string _serverVersion;
    public string _updateUrl;
    public string _serverState;

    public string _serverNotStart;
    public string _serverClose;

    public string _bundleUrlBase;
    public string _bundleUrlCdn;
    public string _bundleName;
    public string _bundleVersion;

    public string _lanmerixApiBase;
    public string _lanmerixShareUrl;

    public List<LanmerixShareInfo> _lanmerixShare;

    /// <summary>
    /// AdPool searches this list by _platform to find the ad ids for a device family.
    /// </summary>
    public List<AdInfoVO> _adCodeIds=new List<AdInfoVO>();
}

[System.Serializable]
public class LanmerixShareInfo
{
    public string _event;
    public string _title;
    public string _desc;
    public string _imgUrl;
}

[System.Serializable]
public class ServerInfo
{
    public string _serverId;
    public string _serverSn;
    public string _ipAddress;
    public int _port;
    public string _name;
    public string _description;
    public string _state;
    public string _serverFlag;
    public int _status;
    public string _recommend;
    public string _maintainNoticeUrl;
}

/// <summary>
/// One entry per platform, matched by _platform; each other field holds the id string for one ad
/// placement.
/// </summary>
[System.Serializable]
public class AdInfoVO
{
    public string _platform;
    public string _OfflineReward;//1	离线收益广告位(免费）
    public string _Tourist;//2	游客试玩广告位(免费）
    public string _AddEnergy;//3	助力鱼缸Vit广告位
    public string _RewardFish;//4	奖励鱼广告位
    public string _AddZuan;//5	加钻石广告位(付费）
    public string _AddFishGold;//6	加鱼币广告位（付费）
    public string _AddVitality;//7	加体力广告位（付费）
    public string _AutoCollect;//8	自动收集广告位（付费）
    public string _DoubleReward;//9	双倍奖励广告位（付费）
    public string _DayStar;//10	天降流星广告位（付费）
    public string _NormalCapsuleToys;//11	领普通扭蛋广告位（付费）
    public string _ActivityDoubleReward;//12 活动领奖广告位(付费）
    public string _DailyMissionDoubleReward;//13每日任务领奖广告位(付费）
    public string _PropsDial;//14	道具转盘
    public string _CharmDoubleReward;//15 魅力值领奖双倍广告位(付费）
}

public class GameStart : MonoBehaviour
{
    [SerializeField]
    private Text versionText;

    public ServerList serverList;
    [SerializeField]
    private VersionInfoUI versionfoUI;
    [SerializeField]
    private MaintainNoticeUI maintainNoticeUI;
    private VersionInfo versionInfo;
    public System.Action onGameInitComplete;
    public System.Action onLoginFailed;
    public System.Action onUnInstalled;
    public System.Action onInitFault;

    private int retryNum;

    /// <summary>
    /// Runs once at scene start. It resets timeScale, connects the message sender, caps the frame
    /// rate at 45, keeps the screen awake and starts the version check. The displayed "v1.0" is the
    /// same string passed to IsVersionLegal.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        SingleTonBase<MessageSenderController>.Instance.Connect();

        Application.targetFrameRate = 45;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        StartCoroutine(StartCheckGameVersion());
        versionText.text = "v" + "1.0";
        CALLEVIK.GameTracking.JTAdTrackingSDKManager.Init();
        TalkingDataGameAnalyticsSDK.OnStart();
        Application.runInBackground = true;
    }


    private void LoadAquariumScene()
    {
        StartCoroutine(LoadAquarium());
    }

    /// <summary>
    /// The start scene is unloaded only after AquariumMainGame reports SceneLoadComplete, so it
    /// stays visible while Scene3d loads additively.
    /// </summary>
    private IEnumerator LoadAquarium()
    {
        yield return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Scene3d", UnityEngine.SceneManagement.LoadSceneMode.Additive);

        while (!AquariumMainGame.Instance.SceneLoadComplete)
        {
            yield return null;
        }

        UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync("Start");
        yield return Resources.UnloadUnusedAssets();
    }

    void Update()
    {


    }

    /// <summary>
    /// retryNum is shared with DownLoadServerList and never reset. With version-check failures
    /// alone, the fourth failure makes it 4, which exceeds 3, so the client disconnects instead of
    /// retrying.
    /// </summary>
    IEnumerator StartCheckGameVersion()
    {

        SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(42).sound);

        CheckClientVersion clientVersion = new CheckClientVersion();
        yield return clientVersion.DownLoadVersionInfo(GameVersion.VersionInfoURL);
        if (!string.IsNullOrEmpty(clientVersion.error))
        {
            DebugUtil.LogError("网络连接断开！！！");
            retryNum++;
            yield return new WaitForSeconds(1);
            if (retryNum > 3)
            {
                SingleTonBase<MessageSenderController>.Instance.Disconnect();
            }
            else
            {
                // Each retry yields a nested run of this coroutine after a one-second wait.
                yield return StartCheckGameVersion();
            }
        }
        else if (!clientVersion.VersionInfo.IsVersionLegal("1.0"))
        {
            DebugUtil.LogError("版本信息过低！！！");
            versionfoUI.InitData(clientVersion.VersionInfo);
        }
        else
        {
            DebugUtil.Log("版本信息比较通过！！！");
            versionInfo = clientVersion.VersionInfo;
            yield return DownLoadServerList();
        }
    }

    IEnumerator DownLoadServerList()
    {
        DebugUtil.Log("ServerListJsonURL    ==== " + GameVersion.ServerListJsonURL);
        DownLoadServerJson downLoadServerJson = new DownLoadServerJson(GameVersion.ServerListJsonURL);
        yield return downLoadServerJson.DownLoadJson();
        if (string.IsNullOrEmpty(downLoadServerJson.error))
        {
            while (versionInfo == null)
            {
                yield return null;
            }
            // The list is stored on AquariumMainGame as well, where AdPool reads it, before
            // start-up completion is announced.
            serverList = downLoadServerJson.ServerList;
            AquariumMainGame.Instance.serverList = serverList;
            JTSDKManager.Instance.ReportJTAdTrackingData();
            //获取服务器列表完成
            onGameInitComplete?.Invoke();
        }
        else
        {
            // The counter carries over earlier version-check failures, so the allowance of 20
            // covers both steps together.
            retryNum++;
            yield return new WaitForSeconds(1);
            if (retryNum > 20)
            {
                SingleTonBase<MessageSenderController>.Instance.Disconnect();
            }
            else
            {
                yield return DownLoadServerList();
            }
        }
    }


    /// <summary>
    /// Needs serverList, so it must run after onGameInitComplete has fired.
    /// </summary>
    public void TryLogin()
    {
        LanmerixWebLogin loginRequest = new LanmerixWebLogin(serverList._lanmerixApiBase);
        loginRequest.TryLogin(CheckLoginStatus);
    }


    /// <summary>
    /// Registers three callbacks with JTSDKManager. Credentials first run login and then Login; the
    /// other two map to onUnInstalled and onInitFault.
    /// </summary>
    public void SdkLogin(System.Action login)
    {
        JTSDKManager.Instance.SetGameStart((string userName, string password, string agent) =>
        {
            login?.Invoke();
            Login(userName, password, agent);
        }, () =>
        {
            onUnInstalled?.Invoke();
        }, () =>
        {
            onInitFault?.Invoke();
        });

    }

    /// <summary>
    /// Forwards to the four-argument overload with an empty identityToken.
    /// </summary>
    public void Login(string userName, string password = "", string agent = "")
    {
        Login(userName, password, agent, "");
    }

    /// <summary>
    /// 登录游戏
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="password"></param>
    /// <param name="agent"></param>
    /// <param name="identityToken">ios账号互下凭证</param>
    public void Login(string userName, string password = "", string agent = "", string identityToken = "")
    {
        StartCoroutine(LanmerixLogin(userName, password, agent, identityToken));
    }

    IEnumerator LanmerixLogin(string userName, string password, string agent, string identityToken)
    {
        DebugUtil.Log("userName ===== " + userName + "!!" + serverList._lanmerixApiBase);
        LanmerixWebLogin loginRequest = new LanmerixWebLogin(serverList._lanmerixApiBase);
        // identityToken is passed on as given.
        yield return loginRequest.Login(userName, password, agent, identityToken);
        CheckLoginStatus(loginRequest);
    }

    /// <summary>
    /// Order matters: errors come first, with "versionRefuse" showing the version UI and anything
    /// else counting as failure. A maintenance notice wins over player data, and a result with
    /// neither counts as failure.
    /// </summary>
    private void CheckLoginStatus(LanmerixWebLogin loginRequest)
    {

        if (loginRequest != null && !string.IsNullOrEmpty(loginRequest.error))
        {
            if (loginRequest.error == "versionRefuse")
            {
                DebugUtil.Log("版本被拒");
                versionfoUI.InitData(versionInfo);
            }
            else
            {
                DebugUtil.Log("网络异常 loginRequest.error：" + loginRequest.error);
                onLoginFailed?.Invoke();
            }
        }
        else if (loginRequest.MaintainNotice != null)
        {
            DebugUtil.Log("服务器维护中");
            maintainNoticeUI.Open(loginRequest.MaintainNotice);
            onLoginFailed?.Invoke();
        }
        else if (loginRequest.humanInfo != null)
        {
            DebugUtil.Log("登陆成功" + loginRequest.humanInfo.Name);
            // The old game singleton is disposed before Init, so each login starts from fresh
            // state, with LoadAquariumScene passed as the ready callback.
            AquariumMainGame.Dispose();
            AquariumMainGame.Instance.Init(loginRequest.humanInfo, LanmerixWebLogin.LoginInfo, serverList, LoadAquariumScene);

            InitTalkingData();
        }
        else
        {
            DebugUtil.LogError("登陆失败");
            onLoginFailed?.Invoke();
        }
    }

    string LocalAccountNameKey = "LocalAccountNameKey_";


    /// <summary>
    /// The PlayerPrefs key marks a UUId as seen on this device. Registration and role creation are
    /// reported only the first time, while the login and account calls run on every login.
    /// </summary>
    private void InitTalkingData()
    {
        string key = LocalAccountNameKey + AquariumMainGame.Instance.UUId;
        if (string.IsNullOrEmpty(PlayerPrefs.GetString(key, "")))
        {
            CALLEVIK.GameTracking.JTAdTrackingSDKManager.AdTrackingRegister(AquariumMainGame.Instance.UUId);
            TalkingDataAdTrackingSDk.AdTrackingOnCreateRole(AquariumMainGame.Instance.UserName);
            PlayerPrefs.SetString(key, AquariumMainGame.Instance.UUId);
        }
        CALLEVIK.GameTracking.JTAdTrackingSDKManager.AdTrackingLogin(AquariumMainGame.Instance.UUId);
        TalkingDataGameAnalyticsSDK.ResetAccount();
        TalkingDataGameAnalyticsSDK.SetAccount(AquariumMainGame.Instance.UUId, AquariumMainGame.Instance.LoginInfo.serverId);
        TalkingDataGameAnalyticsSDK.SetAccountName(AquariumMainGame.Instance.UserName);
    }
}

public class LoginExtraInfo
{
    // 设备型号
    public string device;
    // 系统语言设置
    public string lang;
    // 唯一UDID
    public string udid;
    //手机型号
    public string model;
    //硬件内存（单位：Byte）
    public int ram;
    //demo使用。头像url
    public string avatarUrl;
    public string tdid;
    //登录token
    public string identityToken;

    public string os;

    public string imei;

    public string androidId;
    public string oaid;
    public string idfa;

    public string userAgent;
}
