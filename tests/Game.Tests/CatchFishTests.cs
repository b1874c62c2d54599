using System.Linq;
using CatchFish;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The catch-fish mini-game, as the player plays it: the stage search, a round (ship, fish, firing, catching),
/// its end, and the fish book. The engine's physics does nothing, so the test reports what it would: a bullet's
/// contact with a fish (the trigger message). The ship's and the end screen's clips end in their animation events by
/// themselves (the player's scene data).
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
        CatchFishStageUI stageUI = OpenStageUI();
        int room = AquariumMainGame.Instance.RoomID;
        int cost = RoomDataManager.Instance.GetRoomData(room).goldConsume;
        // The request also syncs the gold produced meanwhile (visitors), a little against the cost.
        long gold = ServerGold() + AquariumMainGame.Instance.ProductGold;

        Tap(stageUI, Active(stageUI, "btn_search") ? "btn_search" : "btn_research");
        Assert.True(GameSession.RunUntil(() => Active(stageUI, "btn_catch") && ServerGold() < gold));
        Assert.InRange(ServerGold(), gold - cost, gold - cost / 2);
        int stage = PlayerPrefs.GetInt("StageRecord" + AquariumMainGame.Instance.UUId);
        Assert.Contains(stage, StageDataManager.Instance.GetUnlockStageDatasByRoomId(room).Select(s => s.id));
        Assert.DoesNotContain(stage, StageDataManager.Instance.GetAllStageDataDatas().Where(s => s.unlockMeilizhi > room).Select(s => s.id));
        Close(stageUI);
    }

    [Fact]
    public void SearchWithoutEnoughGoldChargesNothingAndFindsNothing()
    {
        CatchFishStageUI stageUI = OpenStageUI();
        int cost = RoomDataManager.Instance.GetRoomData(AquariumMainGame.Instance.RoomID).goldConsume;
        long spent = AquariumMainGame.Instance.Gold - cost / 2;
        bool paid = false;
        AquariumMainGame.Instance.RequestMoneyChange(100, -spent, () => paid = true);
        Assert.True(GameSession.RunUntil(() => paid));
        Assert.True(AquariumMainGame.Instance.Gold < cost);
        long gold = ServerGold();
        int stage = PlayerPrefs.GetInt("StageRecord" + AquariumMainGame.Instance.UUId);
        string search = Active(stageUI, "btn_search") ? "btn_search" : "btn_research";

        Tap(stageUI, search);
        PlayerLoopRunner.RunFrames(90);

        Assert.Equal(gold, ServerGold());
        Assert.Equal(stage, PlayerPrefs.GetInt("StageRecord" + AquariumMainGame.Instance.UUId));
        Assert.True(Active(stageUI, search));
        paid = false;
        AquariumMainGame.Instance.RequestMoneyChange(100, spent, () => paid = true);
        Assert.True(GameSession.RunUntil(() => paid));
        Close(stageUI);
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
        Tap(View<CatchFish.CatchFishUI>(), "btnShowClosePanel");
        Tap(View<CatchFish.CatchFishUI>(), "closeBtn");
        Assert.True(GameSession.RunUntil(() => !Scene.IsGameRun && UIWindowManager.Instance.MainUI.gameObject.activeSelf && Time.timeScale == 1));
    }

    [Fact]
    public void FiringSpendsEnergyAndAHitFishPaysItsPriceWhenReeledIn()
    {
        EnterRound();
        int energy = Round.Energy;
        Scene.OnPress();
        Scene.OnPressUp();
        Assert.Equal(energy - Scene.ShipController.Weapon.WeaponData.energyConsumption, Round.Energy);

        FishBase fish = Scene.FishManager.GetFishList().First(f => f.FishGroupData.fishType == 0);
        long gold = Round.Gold;
        Hit(fish);
        Assert.True(fish.BeCatched);
        Assert.True(GameSession.RunUntil(() => Round.CatchedFishNum == 1, 3000));
        Assert.Equal(gold + fish.FishItemData.sellPrice, Round.Gold);
        Assert.Equal(1, Round.GetHadCatchedFihsDic()[fish.FishItemData.id]);

        // With a catch, quitting shows the end screen first.
        Tap(View<CatchFish.CatchFishUI>(), "btnShowClosePanel");
        Tap(View<CatchFish.CatchFishUI>(), "closeBtn");
        LeaveEndScreen();
    }

    [Fact]
    public void CatchingTheTargetFishPutsItInTheBagAndEndsTheRound()
    {
        EnterRound();
        FishBase target = Scene.FishManager.GetFishList().First(f => f.FishGroupData.fishType == 3);
        int id = target.FishItemData.id;
        int inBag = AquariumMainGame.Instance.GameBaginfo.GetBagItemNum(1, id);
        Assert.True(Scene.IsComposeNeedFish(id));

        Hit(target);

        CatchFishGameEndUI end = View<CatchFishGameEndUI>();
        Assert.True(GameSession.RunUntil(() => end.gameObject.activeInHierarchy, 3000));
        Assert.True(Round.AllFinishHadCatched);
        Assert.True(GameSession.RunUntil(() => AquariumMainGame.Instance.GameBaginfo.GetBagItemNum(1, id) == inBag + 1));
        Assert.Equal(1, Round.TargetFishData.composes[id]);
        LeaveEndScreen();
        Assert.True(UIWindowManager.Instance.ZhuangshiResultUI.gameObject.activeSelf);
        Tap(UIWindowManager.Instance.ZhuangshiResultUI, "closeResultBtn");
    }

    [Fact]
    public void RoundEndsWhenTheEnergyRunsOutAndAnUnfilledAdAddsNone()
    {
        EnterRound();
        CacthFishPlayAdUI adUI = View<CacthFishPlayAdUI>();
        Assert.True(GameSession.RunUntil(() => adUI.gameObject.activeInHierarchy, 5000));
        Assert.Equal(0, Round.Energy);

        Tap(adUI, "btnPlayAd");
        PlayerLoopRunner.RunFrames(30);
        Assert.Equal(0, Round.Energy);
        Assert.False(Scene.HadPlayAd);

        Tap(adUI, "btnBgExist");
        LeaveEndScreen();
    }

    /// <summary>The stage search, opened as its button in the main canvas opens it.</summary>
    static CatchFishStageUI OpenStageUI()
    {
        CatchFishStageUI stageUI = View<CatchFishStageUI>();
        stageUI.Open();
        // Its mask takes the taps while it opens.
        PlayerLoopRunner.RunFrames(30);
        Assert.True(Active(stageUI, "btn_search") || Active(stageUI, "btn_catch") || Active(stageUI, "btn_recatch"));
        return stageUI;
    }

    /// <summary>
    /// Searches a stage if none is found yet, taps catch, takes the rolled ship and waits for the round to start (the
    /// ship's start clip ends, the tips before the first round are paged through).
    /// </summary>
    static void EnterRound()
    {
        CatchFishStageUI stageUI = OpenStageUI();
        if (Active(stageUI, "btn_search"))
        {
            Tap(stageUI, "btn_search");
            Assert.True(GameSession.RunUntil(() => Active(stageUI, "btn_catch")));
        }
        Tap(stageUI, Active(stageUI, "btn_catch") ? "btn_catch" : "btn_recatch");
        Assert.True(GameSession.RunUntil(() => Scene.IsGameRun));
        Tap(View<RandomShipUI>(), "btnBegin");
        GuideTipsUI tips = null;
        Assert.True(GameSession.RunUntil(() => Scene.GameStarted || (tips = Object.FindObjectOfType<GuideTipsUI>()) != null));
        while ((tips = Object.FindObjectOfType<GuideTipsUI>()) != null)
        {
            Tap(tips, "btn_next");
            PlayerLoopRunner.RunFrames(10);
        }
        Assert.True(GameSession.RunUntil(() => Scene.GameStarted));
    }

    /// <summary>The end screen: its clip ends, the close button comes, and closing it goes back to the aquarium.</summary>
    static void LeaveEndScreen()
    {
        CatchFishGameEndUI end = View<CatchFishGameEndUI>();
        Assert.True(GameSession.RunUntil(() => end.gameObject.activeInHierarchy));
        Tap(end, "closeBtn");
        Assert.True(GameSession.RunUntil(() => !Scene.IsGameRun && UIWindowManager.Instance.MainUI.gameObject.activeSelf && Time.timeScale == 1));
    }

    /// <summary>A fired bullet's arrow touches the fish: the trigger message the physics engine would send.</summary>
    static void Hit(FishBase fish)
    {
        Scene.OnPress();
        Scene.OnPressUp();
        BulletBase bullet = Object.FindObjectOfType<BulletBase>();
        bullet.GetComponentInChildren<BulletArrow>().SendMessage("OnTriggerEnter", fish.GetComponent<BoxCollider>());
    }

    /// <summary>The gold as the server last answered it (the shown gold less what was produced since).</summary>
    static long ServerGold()
    {
        return AquariumMainGame.Instance.Gold - AquariumMainGame.Instance.ProductGold;
    }

    static void Close(UIBaseView view)
    {
        view.CloseUI();
        Assert.True(GameSession.RunUntil(() => !view.gameObject.activeSelf));
    }

    static int StageCount()
    {
        Protobuf.GameConditionData data = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.StageCount, 0);
        return data == null ? 0 : (int)data.Value;
    }

    static bool Active(Component view, string name)
    {
        return Button(view, name) != null;
    }

    static Button Button(Component view, string name)
    {
        return view.GetComponentsInChildren<Button>().FirstOrDefault(b => b.name == name && b.gameObject.activeInHierarchy && b.interactable);
    }

    /// <summary>Runs frames until the view's button of that name can be tapped, then taps it.</summary>
    static void Tap(Component view, string name)
    {
        Button button = null;
        Assert.True(GameSession.RunUntil(() => (button = Button(view, name)) != null), "no active button " + name);
        button.onClick.Invoke();
    }
}
