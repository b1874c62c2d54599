extern alias server;
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One game, started as the player starts it: the server stand-in in-process on a free port, scene "Start",
/// the terms accepted and a guest login tapped, until Scene3d reports SceneLoadComplete. The engine's loop is
/// static, so every test that runs frames is in this collection and runs one at a time.
/// </summary>
public sealed class GameSession : IDisposable
{
    public readonly server::GameServerStub.GameServer Server = new server::GameServerStub.GameServer();

    public GameSession()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH",
            Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N")));
        // Seeded dice, so that every run plays the same game.
        UnityEngine.Random.InitState(1);
        Server.Random = new System.Random(1);
        // And one day's rotations (missions, their reward, the daily star's piece), whatever the date.
        server::GameServerStub.GameServer.RotationDay = 20805;
        Server.Start(0);
        Environment.SetEnvironmentVariable("UNITY_WEB_SERVER", "http://127.0.0.1:" + Server.Port);
        SceneManager.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Start");
        // As a player does: wait for the version check and server list, accept the terms, then log in.
        PlayerLoopRunner.RunFrames(60);
        Tap("btn_confirm");
        PlayerLoopRunner.RunFrames(10);
        Tap("btnVisitor");
        Assert.True(RunUntil(() => AquariumMainGame.Instance.SceneLoadComplete), "Scene3d never loaded");
        LoginGold = AquariumMainGame.Instance.Gold;
        // A new player walks the tutorial to its end (the step recorded as 1000 on the server and the device).
        TutorialByTaps();
    }

    /// <summary>The gold the game held right after the login, before any test changed it.</summary>
    public readonly long LoginGold;

    public static bool RunUntil(Func<bool> done, int maxFrames = 30000)
    {
        return PlayerLoopRunner.RunUntil(done, maxFrames);
    }

    /// <summary>Sends a request through a game method taking a callback and runs frames until it answers.</summary>
    public static void Await(Action<Action> request, int maxFrames = 30000, string message = "no answer")
    {
        bool done = false;
        request(() => done = true);
        Assert.True(RunUntil(() => done, maxFrames), message);
    }

    /// <summary>Runs frames until the object that path names takes a tap (as `click PATH` in the player), then taps it.</summary>
    public static void Tap(string path)
    {
        Assert.True(RunUntil(() => Scenes.Target(path, Scenes.Clickable) != null), "nothing active takes a tap at " + path);
        Assert.True(Scenes.Click(path));
    }

    /// <summary>Taps the active, interactable button named so inside a screen, a frame later at least (as a player's
    /// tap comes, after the screen's Start has bound it).</summary>
    public static void TapIn(Component within, string name)
    {
        PlayerLoopRunner.RunFrame();
        Button button = null;
        Assert.True(RunUntil(() => (button = within.GetComponentsInChildren<Button>()
            .FirstOrDefault(b => b.name == name && b.interactable)) != null, 3000), "no button " + name);
        button.onClick.Invoke();
    }

    /// <summary>Runs frames until no request is on its way.</summary>
    public static void Settle()
    {
        PlayerLoopRunner.RunFrame();
        Assert.True(RunUntil(() => MessageSenderController.Instance.transform.childCount == 0, 3000), "a request never came back");
    }

    /// <summary>The server's balances into the game (a change of nothing answers with them).</summary>
    public static void SyncBalances()
    {
        Await(done => AquariumMainGame.Instance.RequestMoneyChange((int)CurrencyType.CoinNum, 0, done), 3000, "705 refused");
    }

    /// <summary>How many of an item the game's bag holds (bag 1: fish, else decorations; each entry counts its own).</summary>
    public static int BagCount(int bag, int sn)
    {
        GameBagData bagInfo = AquariumMainGame.Instance.GameBaginfo;
        return (bag == 1 ? bagInfo.FishDatas : bagInfo.ItemDatas).Where(b => b.ItemId == sn).Sum(b => b.ItemSum);
    }

    /// <summary>A field of a game object, public or not, read as the player's scene data reads it.</summary>
    public static T Read<T>(object target, string name)
    {
        return (T)Scenes.GetField(target, name);
    }

    /// <summary>Runs frames until the wait after an earlier watched ad is over (AdManager refuses ads in it).</summary>
    public static void AdCooledDown()
    {
        Assert.True(RunUntil(() => Read<float>(AdManager.Instance, "_adTimeLimmit") <= 0, 3000), "the wait between ads never ended");
    }

    public void Dispose()
    {
        Server.Stop();
    }

    /// <summary>Runs frames until a new player's tutorial has ended (step 1000 recorded), tapping the guide's button
    /// (virtualBtn, over the step's target) whenever a click step shows it, as the player does.</summary>
    public static void TutorialByTaps(int maxFrames = 30000)
    {
        string key = "GUIDE_STEP" + AquariumMainGame.Instance.UUId;
        Assert.True(RunUntil(() =>
        {
            if (Scenes.Target("virtualBtn", Scenes.Clickable) != null)
                Scenes.Click("virtualBtn");
            return PlayerPrefs.GetInt(key, 0) == 1000;
        }, maxFrames), "the tutorial never ended");
    }
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameSession>
{
}
