using DG.Tweening;
using Framework;
using Protobuf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Google.Protobuf;
#if UNITY_ANDROID
using UnityEngine.Android;
#endif

public class LanmerixWebLogin
{
    private const string urlBase = "auth/login";

    public string error;
    private string url;
    public ResHumanInfo humanInfo;
    public string MaintainNotice { get; set; }
    
    #region localWebInfo
    public const string localWebInfoName = "localWebInfo";
    static LoginInfo _loginInfo;
    public static LoginInfo LoginInfo
    {
        get
        {
            if (_loginInfo == null)
            {
                string loginInfoStr = PlayerPrefs.GetString(localWebInfoName, "");
                if (!string.IsNullOrEmpty(loginInfoStr))
                {
                    _loginInfo = JsonUtility.FromJson<LoginInfo>(loginInfoStr);
                    if (_loginInfo != null)
                    {
                        MessageSender.Url = _loginInfo.Server.ip + ":" + _loginInfo.Server.port + "/";
                        MessageSender.Token = _loginInfo.token;                        
                        MessageSender.Uuid = _loginInfo.uniqueId;
                    }
                }
            }
            return _loginInfo;
        }
        set
        {
            _loginInfo = value;

            MessageSender.Url = _loginInfo.Server.ip + ":" + _loginInfo.Server.port + "/";
            MessageSender.Token = _loginInfo.token;            
            MessageSender.Uuid = _loginInfo.uniqueId;
            
            PlayerPrefs.SetString(localWebInfoName, JsonUtility.ToJson(_loginInfo));
            DebugUtil.Log("loginInfo.uniqueId     ====  " + _loginInfo.uniqueId);
        }
    }

    public static void SaveLoginInfo()
    {
        PlayerPrefs.SetString(localWebInfoName, JsonUtility.ToJson(_loginInfo));
    }
    #endregion
    public LanmerixWebLogin(string url)
    {
        this.url = url; 
    }

    public IEnumerator Login(string username, string password, string agent, string identityToken = "")
    {
        var loginExtraInfo = GetLoginExtraInfo(identityToken);
        yield return RequestLoginInfo(username, password, agent, loginExtraInfo);

        if (string.IsNullOrEmpty(error) && MaintainNotice == null)
        {
            DebugUtil.Log("获取登录信息成功");
            Login();
            while (!loginEnd)
            {
                yield return null;
            }
        }
    }

    public LoginExtraInfo GetLoginExtraInfo(string identityToken = "")
    {
        var loginExtraInfo = new LoginExtraInfo();
        loginExtraInfo.lang = SystemLanguage.Chinese.ToString();
        loginExtraInfo.tdid = "";
        loginExtraInfo.identityToken = identityToken;

        var trackingData = JTSDKManager.Instance.JTAdTrackingData;
        loginExtraInfo.os = trackingData.os;
        loginExtraInfo.imei = trackingData.imei;
        loginExtraInfo.idfa = trackingData.idfa;
        loginExtraInfo.androidId = trackingData.androidId;
        loginExtraInfo.oaid = trackingData.oaid;
        loginExtraInfo.userAgent = trackingData.userAgent;
        return loginExtraInfo;
    }

    void Login()
    {        
        DebugUtil.Log("账号-Login：" + LoginInfo.id);
        DebugUtil.Log("密码-Login：******");
        ReqPlayerLogin reqPlayerLogin = new ReqPlayerLogin
        {
            Account = LoginInfo.id,
            Password = LoginInfo.token,
            ClientVersion = "1.0",
            ExtraJson = JsonUtility.ToJson(new GamePlatform("an"))
        };
        loginEnd = false;
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(501, reqPlayerLogin, LoginHandler);
    }

    public void TryLogin(Action<LanmerixWebLogin> loginCallback)
    {
        if (LoginInfo == null)
        {
            loginCallback(this);
            return;
        }
        DebugUtil.Log("账号-FirstLogin：" + LoginInfo.id);
        DebugUtil.Log("密码-FirstLogin******");
        ReqPlayerLogin reqPlayerLogin = new ReqPlayerLogin
        {
            Account = LoginInfo.id,
            Password = LoginInfo.token,
            ClientVersion = "1.0",
            ExtraJson = JsonUtility.ToJson(new GamePlatform("an"))
        };
        loginEnd = false;
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(501, reqPlayerLogin, msg => { FirstLoginHandler(msg, loginCallback); });
    }

    void FirstLoginHandler(ResponseMessage msg, Action<LanmerixWebLogin> loginCallback)
    {
        if (msg != null && msg.status == 0)
        {
            humanInfo = ResHumanInfo.Descriptor.Parser.ParseFrom(msg.data) as ResHumanInfo;
            MessageSender.Uuid = humanInfo.Uuid;
        }
        else if (msg != null && msg.status == 3)
        {
            error = "versionRefuse";
        }
        loginCallback(this);
        loginEnd = true;
    }

    void LoginHandler(ResponseMessage msg)
    {
        if (msg != null && msg.status == 0)
        {
            humanInfo = ResHumanInfo.Descriptor.Parser.ParseFrom(msg.data) as ResHumanInfo;
            MessageSender.Uuid = humanInfo.Uuid;
        }
        else if (msg != null && msg.status == 3)
        {
            error = "versionRefuse";
        }
        else
        {
            SingleTonBase<MessageSenderController>.Instance.Disconnect();
        }
        loginEnd = true;
    }

    IEnumerator RequestLoginInfo(string username, string password, string agent, LoginExtraInfo loginExtraInfo)
    {
        var extraInfoText = JsonUtility.ToJson(loginExtraInfo);

        WWWForm formData = new WWWForm();
        formData.AddField("username", username);
        formData.AddField("password", password);
        formData.AddField("clientVersion", "1.0");
        formData.AddField("platform", agent);
        formData.AddField("meta", "");
        formData.AddField("extra", extraInfoText);
        formData.AddField("app", "YOUR_APP_ID");

        DebugUtil.Log("WebLogin URL:" + url + urlBase);
        DebugUtil.Log("111111111111WebLogin URL:" + username);
        DebugUtil.Log("222222222222222WebLogin URL:******");
        DebugUtil.Log("333333333333333WebLogin URL:" + extraInfoText);

        PlayerPrefs.SetInt("1.1first", 1);
        using (UnityWebRequest unityWeb = UnityWebRequest.Post(url + urlBase, formData))
        {
            yield return unityWeb.SendWebRequest();
            if (!string.IsNullOrEmpty(unityWeb.error) || unityWeb.responseCode != 200)
            {
                error = unityWeb.error;
            }
            else
            {
                LoginInfo newLoginInfo = JsonUtility.FromJson<LoginInfo>(unityWeb.downloadHandler.text);
                DebugUtil.Log("playerId:" + newLoginInfo.id);
                DebugUtil.Log("platform:" + newLoginInfo.platform);
                DebugUtil.Log("lang:" + newLoginInfo.lang);
                DebugUtil.Log("message:" + newLoginInfo.message);
                DebugUtil.Log("serverId:" + newLoginInfo.serverId);
                DebugUtil.Log("serversCount:" + newLoginInfo.servers.Count);
                DebugUtil.Log("status:" + newLoginInfo.status);

                if (newLoginInfo.Server.status == WebLoginStatus.MAINTAINING.ToString())
                {
                    yield return DownMaintainNotice(newLoginInfo.Server.maintainNoticeUrl);
                }
                else if (newLoginInfo.code == 0)
                {
                    LoginInfo = newLoginInfo;
                }
                else
                {
                    error = "loginFailed";
                }
            }
        }
    }

    IEnumerator DownMaintainNotice(string noticeUrl)
    {
        string requestUrl = url + noticeUrl;
        using (UnityWebRequest maintainNotice = UnityWebRequest.Get(requestUrl))
        {
            yield return maintainNotice.SendWebRequest();
            if (!string.IsNullOrEmpty(maintainNotice.error) || maintainNotice.responseCode != 200)
            {
                error = maintainNotice.error;
            }
            else
            {
                MaintainNotice = maintainNotice.downloadHandler.text;
            }
        }        
    }
    bool loginEnd = false;
}

public class LoginInfo
{
    public int code;
    public string message;
    public string avatar;
    public string serverId;
    [SerializeField]
    public List<WebServerInfo> servers = new List<WebServerInfo>();
    public string platform;
    public string token;
    public string tokenExpired;
    public string id;
    public string lang;

    public string uniqueId;
    public string status;
    public string extra;

    public WebServerInfo Server
    {
        get
        {
            for (int i = 0; i < servers.Count; i++)
            {
                if (servers[i].serverId == serverId)
                {
                    return servers[i];
                }
            }
            return new WebServerInfo();
        }
    }
}
[System.Serializable]
public class WebServerInfo
{
    public string serverId;        
    public string serverSn;
    public string ip;
    public int port;
    public int apiPort;
    public string name;
    public string description;
    public string status;        
    public bool recommended;
    public string maintainNoticeUrl;
}
[System.Serializable]
public class GamePlatform
{
    public string platform;

    public GamePlatform(string platform)
    {
        this.platform = platform;
    }
}
