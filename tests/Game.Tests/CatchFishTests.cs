using System.Linq;
using CatchFish;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The catch-fish mini-game, as the player plays it: the stage search (opened by its main-canvas button), a round
/// (ship, fish, firing at a fish through the fire area, the engine's physics reporting the bullet's contact with it,
/// reeling it in), its end, a round started from a fish row of the management screen, and the fish book. The ship's
/// and the end screen's clips end in their animation events by themselves (the player's scene data).
/// </summary>
[Collection("game")]
public class CatchFishTests
{
    readonly GameSession session;

    public CatchFishTests(GameSession session)
    {
        this.session = session;
    }

    static CatchFishScenesController Scene => CatchFishScenesController.Instance;
    static CatchFishDataManager Round => CatchFishDataManager.Instance;
    static T View<T>() where T : Component => UIWindowManager.Instance.GetUI(typeof(T).Name) as T ?? UIWindowManager.Instance.GetComponentInChildren<T>(true);

    [Fact]
    public void SearchChargesTheRoomCostAndFindsAStageOfTheRoom()
    {
        CatchFishStageUI stageUI = OpenStageWithATarget();
        int room = AquariumMainGame.Instance.RoomID;
        int cost = RoomDataManager.Instance.GetRoomData(room).goldConsume;
        GameSession.SyncBalances();
        long gold = AquariumMainGame.Instance.Gold;

        GameSession.TapIn(stageUI, "btn_research");
        Assert.True(GameSession.RunUntil(() => Active(stageUI, "btn_catch")));
        GameSession.Settle();
        GameSession.SyncBalances();
        // The request also syncs the gold produced meanwhile (visitors), a little against the cost.
        Assert.InRange(AquariumMainGame.Instance.Gold, gold - cost, gold - cost / 2);
        int stage = PlayerPrefs.GetInt("StageRecord" + AquariumMainGame.Instance.UUId);
        Assert.Contains(stage, StageDataManager.Instance.GetUnlockStageDatasByRoomId(room).Select(s => s.id));
        GameSession.Tap("CatchFishStageUI/closeBtn");
        Assert.True(GameSession.RunUntil(() => !stageUI.gameObject.activeSelf));
    }

    [Fact]
    public void SearchWithoutEnoughGoldChargesNothingAndFindsNothing()
    {
        CatchFishStageUI stageUI = OpenStageWithATarget();
        int cost = RoomDataManager.Instance.GetRoomData(AquariumMainGame.Instance.RoomID).goldConsume;
        GameSession.SyncBalances();
        long spent = AquariumMainGame.Instance.Gold - cost / 2;
        GameSession.Await(done => AquariumMainGame.Instance.RequestMoneyChange(100, -spent, done));
        Assert.True(AquariumMainGame.Instance.Gold < cost);
        int stage = PlayerPrefs.GetInt("StageRecord" + AquariumMainGame.Instance.UUId);

        GameSession.TapIn(stageUI, "btn_research");
        PlayerLoopRunner.RunFrames(90);

        GameSession.SyncBalances();
        Assert.True(AquariumMainGame.Instance.Gold < cost);
        Assert.Equal(stage, PlayerPrefs.GetInt("StageRecord" + AquariumMainGame.Instance.UUId));
        Assert.True(Active(stageUI, "btn_research"));
        GameSession.Await(done => AquariumMainGame.Instance.RequestMoneyChange(100, spent, done));
        GameSession.Tap("CatchFishStageUI/closeBtn");
        Assert.True(GameSession.RunUntil(() => !stageUI.gameObject.activeSelf));
    }

    [Fact]
    public void CatchingStartsTheStageWithItsFishAndTheChosenShip()
    {
        int counted = StageCount();

        EnterRound();

        StageData stage = StageDataManager.Instance.GetStageData(Scene.StageID);
        Assert.NotEmpty(Scene.FishManager.GetFishList());
        Assert.All(Scene.FishManager.GetFishList(), fish => Assert.Contains(fish.FishGroupData.stage, new[] { stage.id, stage.id + 100 }));
        Assert.Contains(Scene.FishManager.GetFishList(), fish => fish.FishGroupData.fishType == 3 && fish.FishItemData.id == stage.unlockStage[0].sn);
        Assert.Equal(AquariumMainGame.Instance.ShipUpgradeDataManager.CurWeapon, Scene.ShipController.Weapon.WeaponData);
        Assert.True(GameSession.RunUntil(() => StageCount() == counted + 1));

        // Quitting a round without a catch goes straight back to the aquarium.
        QuitRound();
        Assert.True(GameSession.RunUntil(() => !Scene.IsGameRun && UIWindowManager.Instance.MainUI.gameObject.activeSelf && Time.timeScale == 1));
        CloseSceneMenu();
    }

    [Fact]
    public void FiringSpendsEnergyAndAHitFishPaysItsPriceWhenReeledIn()
    {
        EnterRound();
        // Fired at fish whose line of fire keeps clear of the target fish, while one swims (reeling the target in ends
        // the round).
        int target = Scene.FishManager.GetFishList().First(f => f.FishGroupData.fishType == 3).FishItemData.id;
        System.Func<FishBase> clear = () => Scene.FishManager.GetFishList().Where(f => f.FishGroupData.fishType == 0)
            .OrderBy(f => Scene.FishManager.GetFishList().Where(other => other.FishGroupData.fishType == 3).Select(other => Aside(f, other)).DefaultIfEmpty(float.MaxValue).Min())
            .LastOrDefault(f => Scene.FishManager.GetFishList().Any(other => other.FishGroupData.fishType == 3)
                && Scene.FishManager.GetFishList().All(other => other.FishGroupData.fishType != 3 || Aside(f, other) > 3.5f));
        Assert.True(GameSession.RunUntil(() => clear() != null));
        Scenes.Press("goFireBtn", Camera.main.WorldToScreenPoint(clear().transform.position));
        int energy = Round.Energy;
        long gold = Round.Gold;

        Scenes.Release("goFireBtn");

        Assert.Equal(energy - Scene.ShipController.Weapon.WeaponData.energyConsumption, Round.Energy);
        // Again when the bullet is back, until a fish is reeled in.
        Assert.True(GameSession.RunUntil(() =>
        {
            if (clear() != null && Object.FindObjectOfType<BulletBase>() == null)
            {
                Scenes.Press("goFireBtn", Camera.main.WorldToScreenPoint(clear().transform.position));
                Scenes.Release("goFireBtn");
            }
            return Round.CatchedFishNum > 0 && Object.FindObjectOfType<BulletBase>() == null;
        }, 3000), "no fish reeled in");
        Assert.True(Scene.IsComposeNeedFish(target), "the target fish was reeled in");
        // The arrow goes on through the fish it catches: each one caught pays its price.
        Assert.Equal(gold + Round.GetHadCatchedFihsDic().Sum(caught => FishItemDataManager.Instance.GetFishByID(caught.Key).sellPrice * caught.Value), Round.Gold);

        // With a catch, quitting shows the end screen first.
        QuitRound();
        LeaveEndScreen();
        CloseSceneMenu();
    }

    [Fact]
    public void CatchingTheTargetFishPutsItInTheBagAndEndsTheRound()
    {
        EnterRound();
        FishBase target = Scene.FishManager.GetFishList().First(f => f.FishGroupData.fishType == 3);
        int id = target.FishItemData.id;
        int inBag = GameSession.BagCount(1, id);
        Assert.True(Scene.IsComposeNeedFish(id));

        FireUntilCaught(target);

        CatchFishGameEndUI end = View<CatchFishGameEndUI>();
        Assert.True(GameSession.RunUntil(() => end.gameObject.activeInHierarchy, 3000));
        Assert.True(Round.AllFinishHadCatched);
        Assert.True(GameSession.RunUntil(() => GameSession.BagCount(1, id) == inBag + 1));
        Assert.Equal(1, Round.TargetFishData.composes[id]);
        LeaveEndScreen();
        Assert.True(UIWindowManager.Instance.ZhuangshiResultUI.gameObject.activeSelf);
        GameSession.TapIn(UIWindowManager.Instance.ZhuangshiResultUI, "closeResultBtn");
    }

    [Fact]
    public void RoundEndsWhenTheEnergyRunsOutAndAnUnfilledAdAddsNone()
    {
        EnterRound();
        CacthFishPlayAdUI adUI = View<CacthFishPlayAdUI>();
        Assert.True(GameSession.RunUntil(() => adUI.gameObject.activeInHierarchy, 5000));
        Assert.Equal(0, Round.Energy);

        GameSession.TapIn(adUI, "btnPlayAd");
        PlayerLoopRunner.RunFrames(30);
        Assert.Equal(0, Round.Energy);
        Assert.False(Scene.HadPlayAd);

        GameSession.TapIn(adUI, "btnBgExist");
        LeaveEndScreen();
        CloseSceneMenu();
    }

    [Fact]
    public void AFishRowOfTheManagementScreenStartsTheStageThatFirstUnlocksItsFish()
    {
        GameSession.Tap("btn_yugang");
        SceneManagerUI manager = View<SceneManagerUI>();
        Assert.True(GameSession.RunUntil(() => manager.gameObject.activeInHierarchy));
        SceneFishItem row = manager.GetComponentsInChildren<SceneFishItem>().First(item => item.GetComponentInChildren<Button>().interactable);
        int fish = GameSession.Read<FishItemData>(row, "data").id;
        StageData first = StageDataManager.Instance.GetAllStageDataDatas().First(s => s.unlockStage.Any(u => u.sn == fish));
        GameSession.SyncBalances();
        long gold = AquariumMainGame.Instance.Gold;

        GameSession.TapIn(row, "btn");

        Assert.True(GameSession.RunUntil(() => Scene.IsGameRun));
        Assert.Equal(first.id, Scene.StageID);
        GameSession.Settle();
        GameSession.SyncBalances();
        Assert.InRange(AquariumMainGame.Instance.Gold, gold - first.goldConsume, gold - first.goldConsume / 2);
        GameSession.TapIn(View<RandomShipUI>(), "btnBegin");
        Assert.True(GameSession.RunUntil(() => Scene.GameStarted || Object.FindObjectOfType<GuideTipsUI>() != null));
        PageThroughTips();
        QuitRound();
        Assert.True(GameSession.RunUntil(() => !Scene.IsGameRun && UIWindowManager.Instance.MainUI.gameObject.activeSelf));
        CloseSceneMenu();
    }


    /// <summary>
    /// The stage search as its main-canvas button opens it, with a found target: a first search is made when the screen
    /// still shows the radar (the first time in the session), so that it shows a result and its research button.
    /// </summary>
    static CatchFishStageUI OpenStageWithATarget()
    {
        GameSession.Tap("btn_CatchFishStageUI");
        CatchFishStageUI stageUI = View<CatchFishStageUI>();
        Assert.True(GameSession.RunUntil(() => Active(stageUI, "btn_search") || Active(stageUI, "btn_research")));
        if (Active(stageUI, "btn_search"))
            GameSession.TapIn(stageUI, "btn_search");
        Assert.True(GameSession.RunUntil(() => Active(stageUI, "btn_research")));
        return stageUI;
    }

    /// <summary>
    /// The stage search with a target, catch (or catch again) tapped, the rolled ship taken, and the round started (the
    /// ship's start clip ends, the tips before the first round are paged through).
    /// </summary>
    static void EnterRound()
    {
        CatchFishStageUI stageUI = OpenStageWithATarget();
        GameSession.TapIn(stageUI, Active(stageUI, "btn_catch") ? "btn_catch" : "btn_recatch");
        Assert.True(GameSession.RunUntil(() => Scene.IsGameRun));
        GameSession.TapIn(View<RandomShipUI>(), "btnBegin");
        Assert.True(GameSession.RunUntil(() => Scene.GameStarted || Object.FindObjectOfType<GuideTipsUI>() != null));
        PageThroughTips();
    }

    /// <summary>The tips before the first round of the session, paged to their end, until the round starts.</summary>
    static void PageThroughTips()
    {
        GuideTipsUI tips;
        while ((tips = Object.FindObjectOfType<GuideTipsUI>()) != null)
        {
            GameSession.TapIn(tips, "btn_next");
            PlayerLoopRunner.RunFrames(10);
        }
        Assert.True(GameSession.RunUntil(() => Scene.GameStarted));
    }

    /// <summary>The quit panel opened and its quit button tapped.</summary>
    static void QuitRound()
    {
        GameSession.TapIn(View<CatchFish.CatchFishUI>(), "btnShowClosePanel");
        GameSession.TapIn(View<CatchFish.CatchFishUI>(), "closeBtn");
    }

    /// <summary>The end screen: its clip ends, the close button comes, and closing it goes back to the aquarium.</summary>
    static void LeaveEndScreen()
    {
        CatchFishGameEndUI end = View<CatchFishGameEndUI>();
        Assert.True(GameSession.RunUntil(() => end.gameObject.activeInHierarchy));
        GameSession.TapIn(end, "closeBtn");
        Assert.True(GameSession.RunUntil(() => !Scene.IsGameRun && UIWindowManager.Instance.MainUI.gameObject.activeSelf && Time.timeScale == 1));
    }

    /// <summary>Back from a round without the target fish, the aquarium's management screen opens: its close button shuts it.</summary>
    static void CloseSceneMenu()
    {
        SceneManagerUI menu = View<SceneManagerUI>();
        Assert.True(GameSession.RunUntil(() => menu.gameObject.activeInHierarchy));
        GameSession.TapIn(menu, "btn_close_2");
        Assert.True(GameSession.RunUntil(() => !menu.gameObject.activeSelf));
    }

    /// <summary>Presses the fire area at the fish and releases it, as often as the cool-down allows, until it is caught.</summary>
    static void FireUntilCaught(FishBase fish)
    {
        Assert.True(GameSession.RunUntil(() =>
        {
            if (!fish.BeCatched && Object.FindObjectOfType<BulletBase>() == null)
            {
                Scenes.Press("goFireBtn", Camera.main.WorldToScreenPoint(fish.transform.position));
                Scenes.Release("goFireBtn");
            }
            return fish.BeCatched;
        }, 3000), "the fish was never caught");
    }

    /// <summary>How far the other fish lies from the ship's line of fire at the fish (behind the ship: from the ship).</summary>
    static float Aside(FishBase fish, FishBase other)
    {
        Vector2 ship = Scene.ShipController.transform.position;
        Vector2 aim = ((Vector2)fish.transform.position - ship).normalized;
        Vector2 offset = (Vector2)other.transform.position - ship;
        return Vector2.Dot(offset, aim) < 0 ? offset.magnitude : Mathf.Abs(aim.x * offset.y - aim.y * offset.x);
    }

    static int StageCount()
    {
        Protobuf.GameConditionData data = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.StageCount, 0);
        return data == null ? 0 : (int)data.Value;
    }

    static bool Active(Component view, string name)
    {
        return view.GetComponentsInChildren<Button>().Any(b => b.name == name && b.gameObject.activeInHierarchy && b.interactable);
    }
}
