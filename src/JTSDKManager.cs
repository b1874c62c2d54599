/*
 * A singleton MonoBehaviour that survives scene loads and sits in front of one platform SDK
 * wrapper (IJTSDKBase), which Awake picks from sdkPlatform. It forwards login, logout, share, pay
 * and device-data calls to that wrapper, and routes the string callbacks it receives back into the
 * same wrapper. The game registers its start, uninstall and init-fault handlers with SetGameStart.
 * SDK login begins once both that registration and InitCallBack have happened, whichever comes
 * second. A successful login ends in LoginGame, which hands uid, token and agent to the game
 * handler, while PayPurchaseCallBack fills the list of already bought ids that IsInPurchase
 * searches.
 */
using CALLEVIK.SelfBuildAdTracking;
using Protobuf;
using System.Collections.Generic;
using UnityEngine;

public class JTSDKManager : MonoBehaviour
{
    /// <summary>
    /// Read only in InitSdk to choose WechatSDKManager, ThirdSDKManager or NoneSDKManager; changing
    /// it later has no effect until InitSdk runs again.
    /// </summary>
    public SDKPlatform sdkPlatform = SDKPlatform.WeChat;

    protected static JTSDKManager _instance;
    public static JTSDKManager Instance { get { return _instance; } }
    private IJTSDKBase _jtSDK;
    /// <summary>
    /// Written only by InitCallBack from the wrapper's answer; SetGameStart checks it to decide
    /// whether to start login at once.
    /// </summary>
    [HideInInspector]
    public bool sdkInitComplete;//sdk初始化成功 确认游戏可以进行开始初始化游戏操作了
    private string uid { get; set; }//登陆成功后的 用户 uid
    private string token { get; set; }//登陆成功后的 用户 token
    private string agent { get; set; }

    private System.Action<string, string, string> onGameInitComplete;//sdk 启动回调 告诉游戏table已经
    public System.Action unInstalled;
    public System.Action initFault;
    /// <summary>
    /// Cleared on login success, on every pay outcome and whenever the application regains focus.
    /// </summary>
    public bool isPaying { get; set; }

    /// <summary>
    /// Product ids taken from PayPurchaseCallBack; emptied by InitSdk and before each refill.
    /// </summary>
    private List<string> buyIDs = new List<string>();
    /// <summary>
    /// Stays false until PayPurchaseCallBack has filled buyIDs, so callers can tell an empty list
    /// from one not yet received.
    /// </summary>
    public bool isInitBuyInfo { get; private set; }

    public IJTSDKBase GetJTSDKBase()
    {
        return _jtSDK;
    }

    /// <summary>
    /// Creates the tracking data on first use; JTADTtrackingInit fills the same field, so both
    /// paths share one instance.
    /// </summary>
    public JTAdTrackingData JTAdTrackingData
    {
        get
        {
            if(jtAdTrackingData == null)
            {
                jtAdTrackingData = new JTAdTrackingData();
            }
            return jtAdTrackingData;
        }
    }

    /// <summary>
    /// The first instance becomes the singleton and survives scene loads. Any later copy destroys
    /// its own GameObject and returns before touching state, so the SDK wrapper is built only once.
    /// </summary>
    protected void Awake()
    {
        if (_instance != null)
        {
            GameObject.Destroy(this.gameObject);
            return;
        }
        _instance = this;
        isPaying = false;
        agent = "wechat";
        DontDestroyOnLoad(this.gameObject);
        InitSdk(); //创建对应平台支持脚本
    }

    protected void OnDestroy()
    {
    }
    /// <summary>
    /// 全部初始化成功后  并sdk 初始化成功后 再根据结果登陆
    /// </summary>
    /// <param name="callback"></param>
    public void SetGameStart(System.Action<string, string, string> callback, System.Action unInstalled, System.Action initFault)
    {
        // Stores the three handlers first, so that a later InitCallBack finds onGameInitComplete.
        // Login starts here only if init has already reported success; otherwise InitCallBack
        // starts it.
        DebugUtil.Log(GetType() + "/SetGameStart() ===== !!!!!!!!", null);
        this.onGameInitComplete = callback;
        this.unInstalled = unInstalled;
        this.initFault = initFault;
        if (sdkInitComplete)
        {
            SDKLogin();
        }
    }

    /// <summary>
    /// Runs the game's init-fault handler if SetGameStart supplied one; LoginErrorCallBack calls
    /// this before forwarding the error.
    /// </summary>
    public void InitFault()
    {
        if (initFault != null)
        {
            initFault();
        }
    }

    #region InitSdk
    /// <summary>
    /// sdk 初始化
    /// </summary>
    public void InitSdk()
    {
        DebugUtil.Log(GetType() + "/InitSdk()  sdk開始初始化", null);
        // Resets purchase info so that ids from an earlier run are not reported before the new SDK
        // answers.
        buyIDs.Clear();
        isInitBuyInfo = false;
        // For None, NoneSDKManager.Init calls LoginGame straight away with empty strings, still
        // inside Awake.
        if (sdkPlatform == SDKPlatform.WeChat)
        {
            _jtSDK = new WechatSDKManager(this);
        }
        else if (sdkPlatform == SDKPlatform.SDKThird)
        {
            _jtSDK = new ThirdSDKManager(this);
        }
        else if (sdkPlatform == SDKPlatform.None)
        {
            _jtSDK = new NoneSDKManager(this);
        }
        _jtSDK.Init();
    }

    /// <summary>
    /// 初始化sdk成功或失败
    /// 确认游戏可以进行开始初始化游戏操作了
    /// </summary>
    // hadInit string
    public void InitCallBack(string hadInit)
    {
        DebugUtil.Log(GetType() + "/InitCallBack()", null);
        // The wrapper decides what counts as success: ThirdSDKManager accepts only "true", and
        // NoneSDKManager always succeeds.
        sdkInitComplete = _jtSDK.InitCallBack(hadInit); //结果
        RuntimePlatform platform = Application.platform;
        // On iPhone, ad-tracking device data is requested right after init; other platforms reach
        // JTADTtrackingInit through OAIDCallBack.
        if (platform == RuntimePlatform.IPhonePlayer)
        {
            JTADTtrackingInit();
        }
        // Starts login whenever SetGameStart has already run, whatever the init result; if it has
        // not run yet, SetGameStart starts login later.
        if (onGameInitComplete != null)
        {
            SDKLogin();
        }
    }
    #endregion
    #region Share
    public void Share(string title, string desc, string url)
    {
        DebugUtil.Log(GetType() + "/Share() title ===== " + title + "  desc ===== " + desc + "\n url ：" + url, null);
        _jtSDK.ShareUrl(title, desc, url);
    }
    #endregion
    #region  Login
    /// <summary>
    /// 开始登陆
    /// </summary>
    public void SDKLogin()
    {
        DebugUtil.Log(GetType() + "/SDKLogin()", null);
        _jtSDK.SDKLogin();
    }
    /// <summary>
    /// 绑定账户
    /// </summary>
    public void PlayerBind(System.Action callback)
    {
        _jtSDK.PlayerBind(callback);
    }

    public void SDKOldorder()
    {
        DebugUtil.Log(GetType() + "/SDKOldorder()", null);
        _jtSDK.SDKOldorder();
    }

    public bool GetSDKInitSuccess()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) return true;//编辑器下用无登陆SDKManager直接运行总是会收到sdk未初始化成功（可能因为代码未编译） 
        return _jtSDK.GetSDKInitSuccess();
    }
    /// <summary>
    /// SDK返回登录成功状态
    /// </summary>>
    /// <param name="json">Json.</param>
    public void LoginSuccessCallBack(string json)
    {
        isPaying = false;
        DebugUtil.Log(GetType() + "/LoginSuccessCallBack()/ 登陆成功", null);
        _jtSDK.SDKLoginSuccessCallBack(json);
    }
    /// <summary>
    /// SDK返回登录错误信息
    /// </summary>
    /// <param name="error">Error.</param>
    public void LoginErrorCallBack(string error)
    {
        DebugUtil.Log(GetType() + "/LoginErrorCallBack()/ 登陆失败 error== " + error, null);
        // The game's init-fault handler runs before the wrapper sees the error.
        InitFault();
        _jtSDK.SDKLoginErrorCallBack(error);
    }
    /// <summary>
    /// 游戏登陆 
    /// </summary>
    /// <param name="uid">Uid.</param>
    /// <param name="token">Token.</param>
    public void LoginGame(string uid, string token, string agent)
    {
        // Stores the credentials, marks the login type as SDK and passes uid, token and agent to
        // the handler given to SetGameStart.
        this.uid = uid;
        this.token = token;
        this.agent = agent;
        LoginManager.CurrentloginType = LoginType.SDK;
        onGameInitComplete(uid, token, agent);
    }
    #endregion
    #region LoginOut
    /// <summary>
    /// 退出登录
    /// </summary>
	public void LogoutSDK()
    {
        _jtSDK.SDKLogout();
    }

	public void LogoutSuccessCallBack(string noParam)
    {
        DebugUtil.Log(GetType() + "/LogoutSuccessCallBack()/ Android回调： 退出成功", null);
        _jtSDK.SDKLogoutSuccessCallBack(noParam);
    }

    public void LogoutErrorCallBack(string error)
    {
        DebugUtil.Log(GetType() + "/LogoutErrorCallBack()/ 登出失败 == " + error, null);
        _jtSDK.SDKLogoutErrorCallBack(error);
    }
    #endregion
    #region Pay
    /// <summary>
    /// 支付开始
    /// </summary>
    /// <param name="orderId"></param>
    /// <param name="productOrder"></param>
    public void ToPay(string orderId, OrderParam productOrder)
    {
        // Stored before any branch, so the current order is set even on the editor path.
        curProductOrder = productOrder;
        DebugUtil.Log(GetType() + "/ToPay()  开始支付", null);
        // In the Windows editor no SDK or analytics call is made; the shop data manager is asked
        // for the recharge notice directly.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuyNotice(this);
            return;
        }
        // Amount is multiplied by 0.01 for the analytics report, so an Amount of 600 is reported
        // as 6 CNY.
        TalkingDataGameAnalyticsSDK.OnChargeRequest(orderId, productOrder.ProductName, productOrder.Amount * 0.01f, "CNY", 1000, "WeChat");
        _jtSDK.ToPay(orderId, productOrder);
    }

    public OrderParam curProductOrder;

    /// <summary>
    /// 支付成功 
    /// </summary>  
    /// <param name="json"></param>
    public void PaySuccessCallBack(string json)
    {
        DebugUtil.Log(GetType() + "/PaySuccessCallBack()/ 支付成功 == " + json, null);
        isPaying = false;
        _jtSDK.PaySuccessCallBack(json);
    }

    /// <summary>
    /// 支付取消
    /// </summary>
    /// <param name="noParam"></param>
    public void PayCancelCallBack(string noParam)
    {
        isPaying = false;
        _jtSDK.PayCancelCallBack(noParam);
    }

    /// <summary>
    /// 支付失败
    /// </summary>
    /// <param name="error"></param>
    public void PayFailedCallBack(string error)
    {
        DebugUtil.Log(GetType() + "/PayFailedCallBack()/ 支付失败 == " + error, null);
        isPaying = false;
        // A failed payment drops the shop's current recharge order before the wrapper handles the
        // error; success and cancel do not do this.
        AquariumMainGame.Instance.ShopUIDataManager.RemoveTheCurRechargeBuyOrder();
        _jtSDK.PayFailedCallBack(error);
    }

    public void PayPurchaseCallBack(string payIds)
    {
        DebugUtil.Log(GetType() + "已经买过的 支付失败 == " + payIds, null);
        buyIDs.Clear();
        // Entries are kept up to the third from last. With "a;b;;" the split gives four parts and
        // only a and b are added; fewer than three parts adds nothing.
        string[] TempIDs = payIds.Split(';');
        for (int i = 0; i < TempIDs.Length - 2; i++)
        {
            buyIDs.Add(TempIDs[i]);
        }
        isInitBuyInfo = true;
    }

    /// <summary>
    /// Linear search over buyIDs; it returns false for every id until PayPurchaseCallBack has run.
    /// </summary>
    public bool IsInPurchase(string id)
    {
        for (int i = 0; i < buyIDs.Count; i++)
        {
            if (buyIDs[i] == id)
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    #region  JTAd
    private JTAdTrackingData jtAdTrackingData;

    /// <summary>
    /// Each call makes a new JTAdTrackingSDK and runs its ReportActive coroutine on this object,
    /// against the server list's API base.
    /// </summary>
    public void ReportJTAdTrackingData()
    {
        JTAdTrackingSDK jTAdTrackingSDK = new JTAdTrackingSDK();
        StartCoroutine(jTAdTrackingSDK.ReportActive(AquariumMainGame.Instance.serverList._lanmerixApiBase));
    }

    public void OAIDCallBack(string oaid)
    {
        DebugUtil.Log(GetType() + "  OAIDCallBack  oaid：" + oaid, null);
        JTADTtrackingInit();
    }
    /// <summary>
    /// Fills the shared tracking data through the wrapper; NoneSDKManager and ThirdSDKManager
    /// return null without filling it.
    /// </summary>
    private void JTADTtrackingInit()
    {
        if(jtAdTrackingData == null)
        {
            jtAdTrackingData = new JTAdTrackingData();
        }
        _jtSDK.GetDeviceData<JTAdTrackingData>(jtAdTrackingData);
    }
    #endregion

    private void StartDebug(bool open)
    {
        _jtSDK.StartDebug(open);
    }
    /// <summary>
    /// Regaining focus clears isPaying whatever the pay outcome was.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        if(focus)
        {
            isPaying = false;
        }
    }
}
