extern alias server;
using System;
using Protobuf;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using GameServer = server::GameServerStub.GameServer;

/// <summary>
/// The start and the account: the second start, logout, binding, the disconnect notice, the version and maintenance
/// checks, the tutorial and the server's clock. Each test that leaves the aquarium logs in again before it ends.
/// </summary>
[Collection("game")]
public class StartTests
{
    readonly GameSession session;

    public StartTests(GameSession session)
    {
        this.session = session;
    }

    static string GuideKey => "GUIDE_STEP" + AquariumMainGame.Instance.UUId;

    /// <summary>Runs frames until a login newer than <paramref name="before"/> has loaded the aquarium and the
    /// start scene is gone.</summary>
    static void LoggedIn(AquariumMainGame before)
    {
        Assert.True(GameSession.RunUntil(() => AquariumMainGame.Instance != before && AquariumMainGame.Instance.SceneLoadComplete
            && UnityEngine.Object.FindObjectOfType<GameStart>() == null, 3000), "no login");
    }

    static void TutorialEnded()
    {
        GameSession.TutorialByTaps(3000);
    }

    /// <summary>The way back to "Start" that the game offers: the reconnect notice's relogin button.</summary>
    static AquariumMainGame Relogin()
    {
        AquariumMainGame before = AquariumMainGame.Instance;
        MessageSenderController.Instance.Disconnect();
        GameSession.Tap("btnRelogin");
        LoggedIn(before);
        return before;
    }

    /// <summary>Records a tutorial step as GuideManager does; true once the handler ran.</summary>
    static Func<bool> FinishGuide(int guideId)
    {
        bool answered = false;
        MessageSenderController.Instance.SendMessageToServer(MessageID.ReqFinishGuideMsgHeader, new ReqFinishGuide { GuideId = guideId }, msg => answered = true);
        return () => answered;
    }

    static GameObject DisconnectPanel()
    {
        return GameSession.Read<GameObject>(NetDisconnect.Instance, "gob_panel");
    }

    [Fact]
    public void SecondStartLogsInByItselfWithTheStoredAccount()
    {
        string account = AquariumMainGame.Instance.AccountId;
        Assert.Equal((int)LoginType.Guest, PlayerPrefs.GetInt("LoginType", -1));
        Assert.Contains("\"id\":\"" + account + "\"", PlayerPrefs.GetString(LanmerixWebLogin.localWebInfoName, ""));

        Relogin();

        Assert.Equal(account, AquariumMainGame.Instance.AccountId);
        Assert.True(MessageSenderController.Instance.IsConnect);
    }

    [Fact]
    public void LogoutGoesBackToTheLoginButtonsWithoutLoggingIn()
    {
        AquariumMainGame before = AquariumMainGame.Instance;
        GameSession.Tap("btn_setup");
        GameSession.Tap("btn_exit");
        // The login screen's first frame hides its buttons until the start decides.
        PlayerLoopRunner.RunFrame();
        Assert.Equal(LoginType.Selection, LoginManager.CurrentloginType);
        Assert.False(PlayerPrefs.HasKey(LanmerixWebLogin.localWebInfoName));

        GameSession.Tap("btnVisitor");
        Assert.Same(before, AquariumMainGame.Instance);

        // The guest login starts a game again.
        LoggedIn(before);
        TutorialEnded();
        Assert.Equal(LoginType.Guest, LoginManager.CurrentloginType);
    }

    /// <summary>A new player's tutorial, by taps: a dialog; a click on the goal list's opener through the guide's
    /// button; the camera to an exhibition; a dialog; a skipped step; then the end banner and the fish guide
    /// dialog, each step recorded.</summary>
    [Fact]
    public void NewPlayersTutorialRunsToItsEndByTaps()
    {
        AquariumMainGame before = AquariumMainGame.Instance;
        GameSession.Tap("btn_setup");
        GameSession.Tap("btn_exit");
        // The login screen's first frame hides its buttons until the start decides.
        PlayerLoopRunner.RunFrame();
        GameSession.Tap("btnVisitor");
        LoggedIn(before);
        GuideController guide = GameSession.Read<GuideController>(GuideManager.Instance, "guideController");
        Text dialog = GameSession.Read<Text>(guide, "dialogText");
        Assert.True(GameSession.RunUntil(() => dialog.gameObject.activeInHierarchy && dialog.text == LanguageDataManager.Instance.GetLanguage(19501), 600));

        GameSession.Tap("virtualBtn");
        Assert.Equal(LanguageDataManager.Instance.GetLanguage(19502), dialog.text);
        TaskUI goals = UIWindowManager.Instance.GetComponentInChildren<TaskUI>(true);
        Assert.True(goals.gameObject.activeSelf);
        Assert.True(GameSession.RunUntil(() => PlayerPrefs.GetInt(GuideKey, 0) == 3, 300));

        // The camera step ends when the camera has reached the exhibition.
        Assert.True(GameSession.RunUntil(() => PlayerPrefs.GetInt(GuideKey, 0) == 4, 600), "the camera step never ended");
        Assert.True(GameSession.RunUntil(() => dialog.gameObject.activeInHierarchy && dialog.text == LanguageDataManager.Instance.GetLanguage(19504), 600));
        Transform banner = GameSession.Read<Transform>(GuideManager.Instance, "begain");
        Assert.True(GameSession.RunUntil(() => banner.gameObject.activeSelf, 600), "no end banner");
        Assert.True(GuideManager.Instance.IsComplete);
        TutorialEnded();
        Assert.True(GameSession.Read<GameObject>(UIWindowManager.Instance.MainUI, "dialog_fish_guide").activeSelf);
        GameSession.TapIn(goals, "closeBtn");
    }

    /// <summary>Cancel on the terms leaves them unaccepted and quits; the login buttons wait for a confirm.</summary>
    [Fact]
    public void CancelOnTheTermsQuitsWithoutAcceptingThem()
    {
        AquariumMainGame before = AquariumMainGame.Instance;
        PlayerPrefs.DeleteKey("wenben");
        GameSession.Tap("btn_setup");
        GameSession.Tap("btn_exit");
        GameSession.Tap("btn_cancle");
        Assert.True(Application.quitRequested);
        Assert.Equal(0, PlayerPrefs.GetInt("wenben", 0));
        Assert.Null(Scenes.Target("btnVisitor", Scenes.Clickable));

        GameSession.Tap("btn_confirm");
        Assert.Equal(1, PlayerPrefs.GetInt("wenben", 0));
        GameSession.Tap("btnVisitor");
        LoggedIn(before);
        TutorialEnded();
    }

    /// <summary>A start that remembers an SDK login on a device with no stored account fails that login and shows
    /// the login buttons, logging in nobody.</summary>
    [Fact]
    public void SdkLoginWithNoStoredAccountShowsTheLoginButtons()
    {
        AquariumMainGame before = AquariumMainGame.Instance;
        System.Reflection.FieldInfo stored = typeof(LanmerixWebLogin).GetField("_loginInfo", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        // A device where the SDK login is remembered and no account is stored.
        PlayerPrefs.DeleteKey(LanmerixWebLogin.localWebInfoName);
        stored.SetValue(null, null);
        LoginManager.CurrentloginType = LoginType.SDK;
        SceneManager.LoadScene("Start");
        // The login screen's first frame hides its buttons until the start decides.
        PlayerLoopRunner.RunFrame();
        Assert.True(GameSession.RunUntil(() => Scenes.Target("btnVisitor", Scenes.Clickable) != null, 600), "no login buttons");
        Assert.Equal(LoginType.Selection, LoginManager.CurrentloginType);
        Assert.Same(before, AquariumMainGame.Instance);

        GameSession.Tap("btnVisitor");
        LoggedIn(before);
        TutorialEnded();
    }

    /// <summary>The settings' terms and privacy buttons open the settings' own text panels (the start's are gone
    /// with it); closing one brings the settings back.</summary>
    [Fact]
    public void SettingsOpenTheirOwnTermsAndPrivacyPanels()
    {
        SetupUI setup = UIWindowManager.Instance.GetComponentInChildren<SetupUI>(true);
        foreach (string text in new[] { "fuwuxieyi", "yinsizhengce" })
        {
            TextScrollUI panel = GameSession.Read<TextScrollUI>(setup, "gob_" + text);
            GameSession.Tap("btn_setup");
            GameSession.TapIn(setup, "btn_" + text);
            Assert.True(GameSession.RunUntil(() => panel != null && panel.gameObject.activeInHierarchy && !setup.gameObject.activeSelf, 300), "no " + text + " panel");
            GameSession.TapIn(panel, "btn_close_2");
            Assert.True(GameSession.RunUntil(() => setup.gameObject.activeSelf && !panel.gameObject.activeSelf, 300));
            GameSession.TapIn(setup, "btn_close_2");
            Assert.True(GameSession.RunUntil(() => !setup.gameObject.activeSelf, 300));
        }
    }

    [Fact]
    public void BindingWithoutAnSdkAccountChangesNothing()
    {
        string id = LanmerixWebLogin.LoginInfo.id, token = LanmerixWebLogin.LoginInfo.token;
        GameSession.Tap("btn_setup");
        GameSession.Tap("btn_wechat");
        PlayerLoopRunner.RunFrames(30);
        GameSession.Tap("btn_close_2");

        Assert.Equal(LoginType.Guest, LoginManager.CurrentloginType);
        Assert.Equal(id, LanmerixWebLogin.LoginInfo.id);
        Assert.Equal(token, LanmerixWebLogin.LoginInfo.token);
        Assert.True(MessageSenderController.Instance.IsConnect);
    }

    /// <summary>A request the server refuses for an unknown token (status 999), or one that reaches no server, ends
    /// the session: the reconnect notice opens, later requests are dropped, and its button logs in again.</summary>
    [Theory]
    [InlineData("unknown token")]
    [InlineData("no server")]
    public void LostSessionShowsTheReconnectNoticeAndReloginRestoresIt(string fault)
    {
        string account = AquariumMainGame.Instance.AccountId;
        string token = MessageSender.Token, webServer = Environment.GetEnvironmentVariable("UNITY_WEB_SERVER");
        Func<bool> answered, dropped;
        try
        {
            if (fault == "unknown token")
                MessageSender.Token = "unknown";
            else
                Environment.SetEnvironmentVariable("UNITY_WEB_SERVER", "http://127.0.0.1:1");
            answered = FinishGuide(1000);
            Assert.True(GameSession.RunUntil(() => !MessageSenderController.Instance.IsConnect, 300));
            dropped = FinishGuide(1000);
            PlayerLoopRunner.RunFrames(10);
        }
        finally
        {
            MessageSender.Token = token;
            Environment.SetEnvironmentVariable("UNITY_WEB_SERVER", webServer);
        }

        Assert.False(answered());
        Assert.False(dropped());
        Assert.True(DisconnectPanel().activeSelf);
        Assert.Equal(LanguageDataManager.Instance.GetLanguage((int)ErrorCode.ReconnectFail),
            GameSession.Read<Text>(NetDisconnect.Instance, "des").text);

        AquariumMainGame before = AquariumMainGame.Instance;
        GameSession.Tap("btnRelogin");
        LoggedIn(before);
        Assert.Equal(account, AquariumMainGame.Instance.AccountId);
        Assert.True(MessageSenderController.Instance.IsConnect);
    }

    [Fact]
    public void StartWithoutServerRetriesThenShowsTheReconnectNotice()
    {
        string webServer = Environment.GetEnvironmentVariable("UNITY_WEB_SERVER");
        AquariumMainGame before = AquariumMainGame.Instance;
        try
        {
            Environment.SetEnvironmentVariable("UNITY_WEB_SERVER", "http://127.0.0.1:1");
            SceneManager.LoadScene("Start");
            Assert.True(GameSession.RunUntil(() => DisconnectPanel().activeSelf, 600));
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_WEB_SERVER", webServer);
        }
        Assert.False(MessageSenderController.Instance.IsConnect);
        Assert.Same(before, AquariumMainGame.Instance);

        GameSession.Tap("btnRelogin");
        LoggedIn(before);
    }

    [Fact]
    public void OutdatedClientOpensTheUpdateNoticeAndDoesNotLogIn()
    {
        AquariumMainGame before = AquariumMainGame.Instance;
        string version = session.Server.ClientVersion;
        try
        {
            session.Server.ClientVersion = "1.1";
            SceneManager.LoadScene("Start");
            Assert.True(GameSession.RunUntil(() => UnityEngine.Object.FindObjectOfType<VersionInfoUI>() != null, 300), "no update notice");
            PlayerLoopRunner.RunFrames(60);
            Assert.Equal("Version 1.1", GameSession.Read<Text>(UnityEngine.Object.FindObjectOfType<VersionInfoUI>(), "tittle").text);
            Assert.Same(before, AquariumMainGame.Instance);
        }
        finally
        {
            session.Server.ClientVersion = version;
        }

        // The updated client logs in by itself again.
        SceneManager.LoadScene("Start");
        LoggedIn(before);
    }

    [Fact]
    public void MaintenanceShowsTheNoticeAndTheLoginButtons()
    {
        AquariumMainGame before = AquariumMainGame.Instance;
        try
        {
            session.Server.MaintainNotice = "Back at noon";
            SceneManager.LoadScene("Start");
            Assert.True(GameSession.RunUntil(() => UnityEngine.Object.FindObjectOfType<MaintainNoticeUI>() != null, 300), "no notice");
            Assert.Equal("Back at noon", GameSession.Read<Text>(UnityEngine.Object.FindObjectOfType<MaintainNoticeUI>(), "des").text);
            Assert.Same(before, AquariumMainGame.Instance);
            Assert.Equal(LoginType.Selection, LoginManager.CurrentloginType);
        }
        finally
        {
            session.Server.MaintainNotice = null;
        }

        GameSession.Tap("btnVisitor");
        LoggedIn(before);
        TutorialEnded();
    }

    /// <summary>Each step of the tutorial is recorded on the server (ReqFinishGuide) and read back at the next
    /// login, where the tutorial goes on from it.</summary>
    [Fact]
    public void TutorialStepIsKeptOnTheServerAndResumedAtTheNextLogin()
    {
        Assert.True(GameSession.RunUntil(FinishGuide(2), 300));
        PlayerPrefs.SetInt(GuideKey, 2);

        Relogin();
        Assert.Equal(2, AquariumMainGame.Instance.GuideStep);
        Assert.False(GuideManager.Instance.IsComplete);
        // Step 2 is tapped, step 3 (the camera) plays by itself.
        GameSession.Tap("virtualBtn");
        Assert.True(GameSession.RunUntil(() => PlayerPrefs.GetInt(GuideKey, 0) == 4, 600), "steps 2 and 3 never ended");
        GameSession.TapIn(UIWindowManager.Instance.GetComponentInChildren<TaskUI>(), "closeBtn");

        Relogin();
        Assert.Equal(4, AquariumMainGame.Instance.GuideStep);
        Assert.False(GuideManager.Instance.IsComplete);
        TutorialEnded();

        Relogin();
        Assert.Equal(1000, AquariumMainGame.Instance.GuideStep);
        Assert.True(GuideManager.Instance.IsComplete);
    }

    [Fact]
    public void TutorialStepOfAnotherDeviceEndsTheTutorial()
    {
        Assert.True(GameSession.RunUntil(FinishGuide(2), 300));
        PlayerPrefs.SetInt(GuideKey, 4);

        Relogin();

        Assert.True(GuideManager.Instance.IsComplete);
        TutorialEnded();
        Relogin();
        Assert.Equal(1000, AquariumMainGame.Instance.GuideStep);
    }

    [Fact]
    public void GameTimeFollowsTheServersClock()
    {
        try
        {
            GameServer.ClockOffsetMs = 90 * 1000;
            Assert.True(GameSession.RunUntil(FinishGuide(1000), 300));
            Assert.InRange(TimeManager.Instance.CurUnixTime - TimeManager.GetUnixTimestampOfSystem(), 85, 95);
        }
        finally
        {
            GameServer.ClockOffsetMs = 0;
            Assert.True(GameSession.RunUntil(FinishGuide(1000), 300));
        }
        Assert.InRange(TimeManager.Instance.CurUnixTime - TimeManager.GetUnixTimestampOfSystem(), -5, 5);
    }
}
