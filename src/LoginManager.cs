/*
 * Runs the login screen. Start wires the buttons and the GameStart events, starts the music and
 * hides the login buttons. When game initialisation completes, the saved login type decides the
 * next step: show the buttons, log in again as a guest, or call TryLogin for the SDK and Apple
 * types. Each button path sets the login type and calls GameStart. Failures reopen the choice
 * until the retry budget runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SignInWithApple;
using Protobuf;
/// <summary>
/// 登录界面管理
/// </summary>
public class LoginManager : MonoBehaviour
{
    [SerializeField]
    private Button btnVisitor;
    [SerializeField]
    private Button btnWeChat;
    [SerializeField]
    private Button btnAppleSignIn;
    [SerializeField]
    private SignInWithApple signInWithApple;
    [SerializeField]
    private GameStart gameStartManager;
    [SerializeField]
    private FuwuxiyiShow fuwuxiyiShow;
    [SerializeField]
    private GameObject tipsGo;
    [SerializeField]
    private Button btn_clickVersion;
    private int clickNum;
    public string UserName
    {
        get
        {
            // The `as` cast requires the SDK base object to be a WechatSDKManager. The phone UID
            // is fetched again on every read, and _userName only keeps the last value.
            _userName = (JTSDKManager.Instance.GetJTSDKBase() as WechatSDKManager).GetPhoneUID();
            return _userName;
        }  
    }

    private void OnClickVersion()
    {
        clickNum++;
       
    }

    /// <summary>
    /// Login failures decrement this counter before checking it. With the start value of 3,
    /// failures one to three reopen the buttons (counter 2, 1, 0) and the fourth disconnects
    /// (counter -1).
    /// </summary>
    private int retryCount = 3;
    private string _userName;
    private static LoginType _loginType;
    public static LoginType CurrentloginType   
    {
        set
        {
            _loginType = value;
            // Persisting the type lets OnGameInitCompelete choose the auto-login path on the next
            // launch.
            PlayerPrefs.SetInt("LoginType", (int)_loginType);
            DebugUtil.Log("  ===== CurrentloginType:" + CurrentloginType);
        }
        get
        {
            // Each read comes from PlayerPrefs, so the static field only mirrors the stored value.
            // When nothing is stored, Selection is used.
            _loginType = (LoginType)PlayerPrefs.GetInt("LoginType",(int) LoginType.Selection);
            return _loginType;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        btnVisitor.AddListener(OnVisitBtnClick);
        btnWeChat.AddListener(OnWeChatBtnClick);
        btnAppleSignIn.AddListener(OnAppleSignInBtnClick);
        gameStartManager.onGameInitComplete += OnGameInitCompelete;
        gameStartManager.onLoginFailed += OnLoginFailed;
        // An uninstalled event falls back to the guest login path.
        gameStartManager.onUnInstalled += OnVisitBtnClick;
        gameStartManager.onInitFault += OpenLoginBtn;
        
        SingleTonBase<AudioController>.Instance.BGMPlay("Audio/Backdrop_1");
        // The buttons stay hidden and the tips object stays shown until initialisation completes
        // and decides what to show.
        CloseLoginBtn();
        btn_clickVersion.AddListener(OnClickVersion);
    }

    private void OnVisitBtnClick()
    {
        CurrentloginType = LoginType.Guest;
        gameStartManager.Login(UserName, "guest", "guest");
        CloseLoginBtn();
    }

    private void OnWeChatBtnClick()
    {
        // The WeChat path passes CloseLoginBtn as a callback and does not set CurrentloginType
        // here.
        gameStartManager.SdkLogin(CloseLoginBtn);
    }

    void OnAppleSignInBtnClick()
    {
        Debug.Log("Sign in with Apple login start.");

        signInWithApple.Login(OnLogin);
    }

    private void OnLogin(SignInWithApple.CallbackArgs args)
    {
        DebugUtil.Log("Sign in with Apple login has completed 1.");
        DebugUtil.Log("Sign in with Apple credentialState:" + args.credentialState);
        DebugUtil.Log("Sign in with Apple token received : " + !string.IsNullOrEmpty(args.userInfo.idToken));
        DebugUtil.Log("Sign in with Apple userid : " + args.userInfo.userId);
        DebugUtil.Log("Sign in with Apple displayName : " + args.userInfo.displayName);
        // An empty user id from Apple brings the buttons back instead of logging in.
        if (!string.IsNullOrEmpty(args.userInfo.userId))
        {
            CloseLoginBtn();
            CurrentloginType = LoginType.Apple;
            DebugUtil.Log("Sign in with Apple start 1111111111111");
            gameStartManager.Login(args.userInfo.userId, "", "apple", args.userInfo.idToken);
        }
        else
        {
            OpenLoginBtn();
        } 
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 游戏初始化完毕
    /// </summary>
    private void OnGameInitCompelete()
    {
        DebugUtil.Log("UserName   1111111111111====" + UserName + "@@@@@");
        if (CurrentloginType == LoginType.Selection)
        {
            DebugUtil.Log("OpenLoginBtn =======");
            OpenLoginBtn();
        }
        else if (CurrentloginType == LoginType.Guest)
        {
            // Automatic guest login needs both the stored login info and a non-zero "1.1first"
            // PlayerPrefs value. Otherwise the player chooses again.
            if (LanmerixWebLogin.LoginInfo!= null && PlayerPrefs.GetInt("1.1first" ,0)!=0)
            {
                gameStartManager.Login(LanmerixWebLogin.LoginInfo.id, LanmerixWebLogin.LoginInfo.token, "guest");
            }
            else
            {
                OpenLoginBtn();
            }           
        }
        else if (CurrentloginType == LoginType.SDK)
        {
            gameStartManager.TryLogin();
        }
        else if (CurrentloginType == LoginType.Apple)
        {
            gameStartManager.TryLogin();
        }
    }

    private void OnLoginFailed()
    {
        retryCount--;
        if (retryCount<0)
        {
            SingleTonBase<MessageSenderController>.Instance.Disconnect();
            return;
        }
        DebugUtil.Log("33333333333-OnLoginFailed");
        // Resetting to Selection means the next initialisation shows the buttons instead of
        // logging in automatically.
        CurrentloginType = LoginType.Selection;
        OpenLoginBtn();
    }

    private void OpenLoginBtn()
    {
        tipsGo.SetActive(false);
        // Once consent is given, the buttons appear at once. Otherwise the consent panel opens,
        // and the buttons appear only after its confirm callback runs.
        if (fuwuxiyiShow.IsShowed())
        {
            btnWeChat.gameObject.SetActive(true);
            btnAppleSignIn.gameObject.SetActive(true);
            // The WeChat button is only ever switched to interactable here, so when SDK
            // initialisation failed it keeps whatever interactable state it already had.
            if (JTSDKManager.Instance.GetSDKInitSuccess()) 
                btnWeChat.interactable = true;
            btnVisitor.gameObject.SetActive(true);
           
        }
        else
        {
            fuwuxiyiShow.Open(()=> 
            {
                if (JTSDKManager.Instance.GetSDKInitSuccess())
                    btnWeChat.interactable = true;
                btnVisitor.gameObject.SetActive(true);
                btnWeChat.gameObject.SetActive(true);
                btnAppleSignIn.gameObject.SetActive(true);
            });
        }
    }

    public void CloseLoginBtn()
    {
        btnVisitor.gameObject.SetActive(false);
        btnWeChat.gameObject.SetActive(false);
        btnAppleSignIn.gameObject.SetActive(false);
        // This is the reverse of OpenLoginBtn: the tips object shows while the buttons are hidden.
        tipsGo.SetActive(true);
    }
}
