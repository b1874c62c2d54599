extern alias server;
using System;
using System.Collections.Generic;
using System.Linq;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GameServer = server::GameServerStub.GameServer;

/// <summary>
/// The aquarium: the exhibits of the shown room filled from the bag, the management screen and its decoration market,
/// the visitors who walk the halls and pay for what they see, the exhibition and room requests, the bag and the shop.
/// </summary>
[Collection("game")]
public class AquariumTests : IDisposable
{
    readonly GameSession session;
    readonly List<string> exceptions = new List<string>();

    public AquariumTests(GameSession session)
    {
        this.session = session;
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception)
            exceptions.Add(condition);
    }

    static AquariumMainGame Game => AquariumMainGame.Instance;

    /// <summary>Sends a request through an AquariumMainGame method taking a callback and runs frames until it answers.</summary>
    static void Await(Action<Action> request)
    {
        GameSession.Await(request, 600);
    }

    /// <summary>Sends a request that may be refused; true when its callback ran within a second.</summary>
    static bool Answered(Action<Action> request)
    {
        bool done = false;
        request(() => done = true);
        PlayerLoopRunner.RunFrames(30);
        return done;
    }

    /// <summary>The server's gold: a zero change answers with the balance (and hands it any gold made here).</summary>
    static long ServerGold()
    {
        GameSession.SyncBalances();
        return Game.Gold;
    }

    /// <summary>Visitors keep paying for what they see meanwhile: at most this much gold comes in during a step.</summary>
    const int Tickets = 40;

    /// <summary>Checks that the server's gold is <paramref name="before"/> less <paramref name="price"/> (plus tickets).</summary>
    static void AssertCharged(long before, long price)
    {
        Assert.InRange(ServerGold(), before - price, before - price + Tickets);
    }

    /// <summary>The exhibit of that exhibition in its room.</summary>
    static D3Exhibition Exhibit(int id)
    {
        return UnityEngine.Object.FindObjectsOfType<D3Exhibition>().First(e => e.ExhibitionId == id);
    }

    static D3ExhibitionUI ExhibitionScreen => UIWindowManager.Instance.GetComponentInChildren<D3ExhibitionUI>(true);

    /// <summary>Sets the server's gold to that amount through the game's money request.</summary>
    static void SetGold(long gold)
    {
        GameSession.SyncBalances();
        Await(done => Game.RequestMoneyChange((int)CurrencyType.CoinNum, gold - Game.Gold + Game.ProductGold, done));
    }

    /// <summary>The room's first exhibition unlocked (609, as its exhibition screen asks; a second time the server
    /// answers that it is unlocked already), its room shown as its hall's buttons lead back to it, and the main
    /// screen's panels back in place as closing the exhibit's screen brings them (when no other screen is open).</summary>
    static void UnlockFirstExhibition()
    {
        Answered(done => Game.RequestExhibitionUnlock(101, done));
        Assert.True(Game.IsUnlock(101));
        D3SceneManager.Instance.SetShowScene(1);
        Assert.True(GameSession.RunUntil(() => D3SceneManager.Instance.D3Exhibition != null && D3SceneManager.Instance.D3Exhibition.ExhibitionId == 101, 600));
        GameSession.Tap("exhibition_101");
        GameSession.TapIn(ExhibitionScreen, "closeBtn2");
    }

    /// <summary>A caught fish of the first slot into the bag (739) and, as the catch result screen closes, into the
    /// room's exhibit (619).</summary>
    static void PutInAFish()
    {
        D3Exhibition exhibit = D3SceneManager.Instance.D3Exhibition;
        Await(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = exhibit.FishDatas[0].FishId, ItemSum = 1, BagType = 1 }, done));
        D3SceneManager.Instance.ScenePutinFish();
        GameSession.Settle();
        Assert.NotEmpty(exhibit.ExhibitionInfo.Items);
    }

    /// <summary>A decoration of the bag goes to its own slot whenever the exhibit is shown, so other jobs' decorations
    /// (the daily star's piece among them, which changes by the day) fill the slots: they are taken back to the bag, as
    /// the exhibition's bag takes one back (619 with -1).</summary>
    static void EmptyDecorationSlots(D3Exhibition exhibit)
    {
        ReqExhibitionUpdate req = new ReqExhibitionUpdate { ExhibitionId = exhibit.ExhibitionId };
        foreach (ExhibitionExtraItem placed in exhibit.ExhibitionInfo.ExtraItems)
            req.Extras.Add(new ExhibitionExtraUpdate { ItemId = placed.Id, ItemNum = -1, ItemIndex = placed.Index, Uuid = placed.Uuid });
        Await(done => Game.RequestExhibitionUpdate(req, done));
    }

    [Fact]
    public void PassersByWalkAlongTheFrontDoorAndLeave()
    {
        D3SceneBase door = D3SceneManager.Instance.GetD3Scene(1002);
        D3Visitor walker = null;
        Assert.True(GameSession.RunUntil(() => (walker = door.Visitors.FirstOrDefault(v => Vector3.Distance(v.transform.position, v.EndPos) > 3)) != null, 300), "nobody comes by");
        Vector3 start = walker.transform.position;
        Vector3 end = walker.EndPos;

        PlayerLoopRunner.RunFrames(30);
        Assert.True(Vector3.Distance(walker.transform.position, end) < Vector3.Distance(start, end));
        Assert.True(GameSession.RunUntil(() => walker == null, 1200), "the passer-by never left");
        Assert.DoesNotContain(door.Visitors, v => v == null);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void ACaughtFishGoesFromTheBagIntoTheShownExhibit()
    {
        UnlockFirstExhibition();
        D3Exhibition exhibit = D3SceneManager.Instance.D3Exhibition;
        int slot = Enumerable.Range(0, exhibit.FishDatas.Length).FirstOrDefault(i => exhibit.GetItemByIndex(i) == null, -1);
        Assert.True(slot >= 0, "the exhibit is full");
        int fish = exhibit.FishDatas[slot].FishId;
        int owned = Game.GameBaginfo.GetBagItemNum(1, fish);
        int free = Game.GameBaginfo.GetBagItem(1, fish)?.AvailableNum ?? 0;
        int placed = exhibit.ExhibitionInfo.Items.Count;

        // As the catch game does for a target fish: into the fish bag (739), then, as its result screen closes, into
        // the exhibit (619).
        Await(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = fish, ItemSum = 1, BagType = 1 }, done));
        Assert.Equal(owned + 1, Game.GameBaginfo.GetBagItemNum(1, fish));
        Assert.Equal(free + 1, Game.GameBaginfo.GetBagItem(1, fish).AvailableNum);
        D3SceneManager.Instance.ScenePutinFish();
        Assert.True(GameSession.RunUntil(() => exhibit.GetItemByIndex(slot) != null, 300), "the fish was not put in");
        PlayerLoopRunner.RunFrames(30);

        Assert.Equal(fish, exhibit.GetItemByIndex(slot).Id);
        int putIn = exhibit.ExhibitionInfo.Items.Count - placed;
        Assert.Equal(free + 1 - putIn, Game.GameBaginfo.GetBagItem(1, fish).AvailableNum);
        Assert.True(exhibit.FishDatas[slot].transform.GetChild(0).gameObject.activeSelf, "the fish does not swim in the exhibit");
        // The server's list (735) has it too.
        Await(done => Game.RequestExhibitionInfoList(done));
        Assert.Contains(Game.GetExhibitionInfo(exhibit.ExhibitionId).Items, i => i.Id == fish && i.Index == slot);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void VisitorsOfAFilledExhibitPayGoldThatReachesTheServer()
    {
        UnlockFirstExhibition();
        PutInAFish();
        long before = ServerGold();

        Assert.True(GameSession.RunUntil(() => Game.ProductGold > 0, 3000), "no visitor paid");
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<D3Visitor>(), v => v.SceneID != 1002);
        int paid = Game.ProductGold;
        // CoinManager hands what the exhibits earn to the server every few seconds.
        Assert.True(GameSession.RunUntil(() => Game.ProductGold == 0, 600), "the gold was never synced");
        Assert.True(ServerGold() >= before + paid);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void TheDecorationMarketTakesGoldAndItsPrizeGoesIntoTheExhibit()
    {
        UnlockFirstExhibition();
        D3Exhibition exhibit = D3SceneManager.Instance.D3Exhibition;
        EmptyDecorationSlots(exhibit);
        GameSession.Tap("btn_yugang");
        SceneManagerUI management = (SceneManagerUI)UIWindowManager.Instance.GetUI("SceneManagerUI");
        // A decoration that the market sells (the dragon's row leads to its fragments instead).
        int decoration = exhibit.DecorateDatas.Select(d => d.DecorateId)
            .First(id => exhibit.GetExtraItemByItemID(id) == null && ItemDataManager.Instance.GetItemData(id).groupId != 9);
        SceneDecorateItem row = management.GetComponentsInChildren<SceneDecorateItem>()[Array.FindIndex(exhibit.DecorateDatas, d => d.DecorateId == decoration)];
        // The visitors' gold stays on this side meanwhile, so the server's gold moves by the charge alone.
        CoinManager.Instance.SyncCurrency = false;
        try
        {
            // A gold sync sent before this point answers first.
            GameSession.Settle();
            GameSession.SyncBalances();
            long gold = Game.Gold - Game.ProductGold;
            GameSession.TapIn(row, "btn");
            GameSession.SyncBalances();
            Assert.Equal(gold - ItemDataManager.Instance.GetItemData(decoration).goldConsume, Game.Gold - Game.ProductGold);
        }
        finally
        {
            CoinManager.Instance.SyncCurrency = true;
        }
        int owned = GameSession.BagCount(0, decoration);
        ZhuangshipinShopUI market = (ZhuangshipinShopUI)UIWindowManager.Instance.GetUI("DecorateMarketUI");
        Assert.True(market.gameObject.activeSelf, "the market did not open");
        // Leaving mid-round asks first; "no" keeps the round.
        GameSession.TapIn(market, "closeBtn");
        ConfirmPanel leave = GameSession.Read<ConfirmPanel>(market, "leaveConfirmPanel");
        Assert.True(leave.gameObject.activeSelf, "leaving did not ask");
        GameSession.TapIn(leave, "btn_cancel");
        Assert.True(GameSession.RunUntil(() => !leave.gameObject.activeSelf, 300));
        Assert.True(market.gameObject.activeSelf);
        // Three cards show the decoration; finding all three wins it.
        foreach (ZhuangshipinShoptItemUI card in market.GetComponentsInChildren<ZhuangshipinShoptItemUI>().Where(c => c.ItemId == decoration).ToList())
            GameSession.TapIn(card, "btn");
        Assert.True(GameSession.RunUntil(() => GameSession.BagCount(0, decoration) == owned + 1, 300), "the prize is not in the bag");
        GameSession.TapIn(UIWindowManager.Instance.ZhuangshiResultUI, "closeResultBtn");

        Assert.True(GameSession.RunUntil(() => exhibit.GetExtraItemByItemID(decoration) != null, 300), "the prize was not put in");
        // The server's bag (737) has it placed in the exhibit.
        Await(done => Game.RequestBagInfo(0, done));
        Assert.Contains(Game.GameBaginfo.ItemDatas, b => b.ItemId == decoration && b.Exhibition == exhibit.ExhibitionId && b.AvailableNum == 0);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void AnExhibitOpensItsScreenUnlocksForItsPriceNotWithoutTheGoldAndCompletesWithAllItsFish()
    {
        UnlockFirstExhibition();
        ExhibitionData next = ExhibitionDataManager.Instance.GetExhibitionData(102);
        D3ExhibitionUI screen = ExhibitionScreen;

        // A tap on the exhibit shows its screen: a row for each fish its compose asks for.
        SetGold(next.unlockPrice / 2);
        GameSession.Tap("exhibition_102");
        Assert.True(screen.gameObject.activeSelf, "the exhibition screen did not open");
        Assert.Equal(next.compose.Length, screen.GetComponentsInChildren<D3TgFish>().Length);
        // While it is locked, nothing goes into it (619 refused).
        int fish = next.compose[0].sn;
        Await(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = fish, ItemSum = next.compose[0].value, BagType = 1 }, done));
        Assert.False(Answered(done => Game.RequestExhibitionUpdate(new ReqExhibitionUpdate { ExhibitionId = 102, ItemId = fish, ItemNum = 1 }, done)));
        // Short of gold: nothing is asked, the screen stays.
        GameSession.TapIn(screen, "buyBtn");
        GameSession.Settle();
        Assert.False(Game.IsUnlock(102));
        Assert.True(screen.gameObject.activeSelf);

        // With the gold: unlocked for its price, the screen gives way to the unlock effect.
        SetGold(next.unlockPrice + 100);
        GameSession.TapIn(screen, "buyBtn");
        GameSession.Settle();
        Assert.True(Game.IsUnlock(102));
        Assert.False(screen.gameObject.activeSelf);
        AssertCharged(next.unlockPrice + 100, next.unlockPrice);
        PlayerLoopRunner.RunFrames(180);

        // A second time the server refuses (609 status 1): no charge, and the unlock's callback does not run.
        long gold = ServerGold();
        Assert.False(Answered(done => Game.RequestExhibitionUnlock(102, done)));
        AssertCharged(gold, 0);
        Await(done => Game.RequestExhibitionInfoList(done));
        Assert.True(Game.GetExhibitionInfo(102).Unlock);

        // Unlocked, it takes the fish from the bag, one a slot (619), and is complete with as many as it asks for.
        for (int slot = 0; slot < next.compose[0].value; slot++)
        {
            Assert.False(Game.IsComplete(102));
            int index = slot;
            Await(done => Game.RequestExhibitionUpdate(new ReqExhibitionUpdate { ExhibitionId = 102, ItemId = fish, ItemIndex = index, ItemNum = 1 }, done));
        }
        Assert.True(Game.IsComplete(102));
        // Taken back out to the bag, it is not.
        for (int slot = 0; slot < next.compose[0].value; slot++)
        {
            int index = slot;
            Await(done => Game.RequestExhibitionUpdate(new ReqExhibitionUpdate { ExhibitionId = 102, ItemId = fish, ItemIndex = index, ItemNum = -1 }, done));
        }
        Assert.False(Game.IsComplete(102));
        Assert.Empty(exceptions);
    }

    /// <summary>A tap on a fish row of the exhibit's screen opens its fish shop, on the first fish still short: bought for
    /// its price into the tank (619 with the 705 beside it), its card counting it; with the gold short nothing is sent.</summary>
    [Fact]
    public void TheExhibitionShopSellsAFishIntoTheTankForItsPriceNotWithoutTheGold()
    {
        UnlockFirstExhibition();
        D3Exhibition exhibit = Exhibit(101);
        GameSession.Tap("exhibition_101");
        GameSession.TapIn(ExhibitionScreen.GetComponentInChildren<D3TgFish>(), "btn");
        D3ShopUI shop = ExhibitionScreen.GetComponentInChildren<D3ShopUI>();
        Assert.NotNull(shop);
        D3ShopItemUI card = D3ShopUI.selectItem;
        Assert.NotNull(card);
        FishItemData fish = card.FishTData;
        int count = exhibit.GetExhibitionItemNum(fish.id);

        SetGold(fish.buyPrice / 2);
        GameSession.TapIn(shop, "buyBtn");
        GameSession.Settle();
        Assert.Equal(count, exhibit.GetExhibitionItemNum(fish.id));

        SetGold(fish.buyPrice + 100);
        GameSession.TapIn(shop, "buyBtn");
        GameSession.Settle();
        Assert.Equal(count + 1, exhibit.GetExhibitionItemNum(fish.id));
        AssertCharged(fish.buyPrice + 100, fish.buyPrice);
        Assert.EndsWith(" " + (count + 1) + "/" + card.composeMax, GameSession.Read<Text>(card, "num").text);
        GameSession.TapIn(shop, "shopCloseBtn");
        GameSession.TapIn(ExhibitionScreen, "closeBtn2");
        Assert.Empty(exceptions);
    }

    /// <summary>The exhibit's own bag: a decoration of the bag dragged onto a trim point goes into the tank (619) and
    /// shows on the exhibit; a tap on its row among those placed here takes it back to the bag.</summary>
    [Fact]
    public void TheExhibitionBagPlacesADraggedDecorationAndATapTakesItBack()
    {
        UnlockFirstExhibition();
        D3Exhibition exhibit = Exhibit(101);
        EmptyDecorationSlots(exhibit);
        ItemData decoration = ItemDataManager.Instance.GetItemData(503);
        Await(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = decoration.id, ItemSum = 1, BagType = 0 }, done));
        GameSession.Tap("exhibition_101");
        GameSession.TapIn(ExhibitionScreen, "bagBtn");
        D3BagUI bag = ExhibitionScreen.GetComponentInChildren<D3BagUI>();
        GameSession.TapIn(bag, "tab_" + decoration.itemType);
        D3BagItemUI row = null;
        Assert.True(GameSession.RunUntil(() => (row = bag.GetComponentsInChildren<D3BagItemUI>()
            .FirstOrDefault(r => r.bagItemData.itemData.id == decoration.id && r.bagItemData.exhibitionId == 0)) != null, 300), "the bag does not list it");
        string uuid = row.bagItemData.uuid;
        int slot = Enumerable.Range(0, exhibit.TrimPoints.Length).FirstOrDefault(i => exhibit.GetExtraItem(i) == null);

        // (The row's own name: D3BagItemUI's `name` is its Text.)
        Assert.True(Scenes.Drag("content/" + row.gameObject.name, "Decorate/" + slot));
        GameSession.Settle();
        Assert.Equal(uuid, exhibit.GetExtraItem(slot)?.Uuid);
        Assert.True(exhibit.DecorateDatas[slot].transform.GetChild(0).gameObject.activeSelf, "it does not show on the exhibit");
        Assert.Contains(Game.BagInfo.Items, b => b.Uuid == uuid && b.Exhibition == exhibit.ExhibitionId);

        // A tap takes back the first one of that decoration placed here.
        string back = exhibit.GetExtraItemByItemID(decoration.id).Uuid;
        GameSession.TapIn(bag, "tab_0");
        GameSession.TapIn(bag.GetComponentsInChildren<D3BagItemUI>().First(r => r.bagItemData.uuid == uuid), "btn");
        GameSession.Settle();
        Assert.DoesNotContain(exhibit.ExhibitionInfo.ExtraItems, x => x.Uuid == back);
        Assert.Contains(Game.BagInfo.Items, b => b.Uuid == back && b.Exhibition == 0);
        GameSession.TapIn(bag, "bagCloseBtn");
        GameSession.TapIn(ExhibitionScreen, "closeBtn2");
        Assert.Empty(exceptions);
    }

    [Fact]
    public void TheNextRoomGivesItsRewardOnceAndOpensWhenItsConditionsAreMet()
    {
        Assert.Equal(1, Game.RoomID);
        RoomData next = RoomDataManager.Instance.GetRoomData(2);
        int fish = Game.GameBaginfo.GetBagItemNum(1, next.rewardFish);
        int decorations = GameSession.BagCount(0, next.rewardZhuangshi);

        // The next room's reward (757), as CatchFishUnlockRoomUI asks for it: once.
        Await(done => Game.RequestExhibitionRewardCollect(done));
        Await(done => Game.RequestExhibitionRewardCollect(done));
        Assert.Equal(fish + 1, Game.GameBaginfo.GetBagItemNum(1, next.rewardFish));
        Assert.Equal(decorations + 1, GameSession.BagCount(0, next.rewardZhuangshi));
        Assert.Contains(2, Game.roomRewardCollected);

        // Not yet: too little gold, charm, fish and decorations (747).
        long gold = ServerGold();
        Game.RequestRoomUnlock();
        PlayerLoopRunner.RunFrames(30);
        Assert.Equal(1, Game.RoomID);
        AssertCharged(gold, 0);

        // Gold from the exhibits, fish from the catch game and decorations from the market, as much as the room asks
        // (fish and decorations that no exhibit of the two rooms takes, enough of them for its charm too).
        int ornament = 601;
        int fishes = Math.Max(next.unlockFIshesNum, (next.unlockRoom1 - next.unlockOrnamentsNum * ItemDataManager.Instance.GetItemData(ornament).charmValue
            + FishItemDataManager.Instance.GetFishByID(2).charmValue - 1) / FishItemDataManager.Instance.GetFishByID(2).charmValue);
        Await(done => Game.RequestMoneyChange((int)CurrencyType.CoinNum, next.unlockPrice, done));
        for (int i = 0; i < fishes; i++)
            Await(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = 2, ItemSum = 1, BagType = 1 }, done));
        for (int i = 0; i < next.unlockOrnamentsNum; i++)
            Await(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = ornament, ItemSum = 1, BagType = 0 }, done));
        gold = ServerGold();
        Await(done => Game.RequestRoomUnlock(done));

        Assert.Equal(2, Game.RoomID);
        AssertCharged(gold, next.unlockPrice);
        // The main screen now leads on to it.
        GameSession.Tap("btn_nextScene");
        Assert.True(GameSession.RunUntil(() => D3SceneManager.Instance.ShowScene.SceneID == 2 && D3SceneManager.Instance.D3Exhibition.SeneId == 2, 600));
        Assert.Empty(exceptions);
    }

    /// <summary>The level the server holds for a skill type (HumanInfo.Skills, which a money change answers with),
    /// or the table's first level while it has none.</summary>
    static int SkillLevel(int skillType)
    {
        ServerGold();
        Protobuf.SkillData held = Game.Skills.FirstOrDefault(k => k.SkillType == skillType);
        return held != null ? held.SkillLevel : Levels(skillType).Min();
    }

    static IEnumerable<int> Levels(int skillType)
    {
        return SkillDataManager.Instance.GetAllSkillDatas().Where(k => k.skillType == skillType).Select(k => k.level);
    }

    /// <summary>Opens the skills screen from its button and taps the upgrade of that skill type's row, if it shows one
    /// (and, after <paramref name="beforeAnotherTap"/>, once more while the screen stays open); returns whether it did.</summary>
    static bool TapUpgrade(int skillType, Action beforeAnotherTap = null)
    {
        UpgradeUI screen = UIWindowManager.Instance.GetComponentInChildren<UpgradeUI>(true);
        GameSession.Tap("btn_UpgradeUI");
        PlayerLoopRunner.RunFrame();
        UpgradeItem row = screen.GetComponentsInChildren<UpgradeItem>()
            .First(item => GameSession.Read<global::SkillData>(item, "skillData").skillType == skillType);
        Button up = row.GetComponentsInChildren<Button>().FirstOrDefault(b => b.name == "btnUp");
        up?.onClick.Invoke();
        GameSession.Settle();
        if (up != null && beforeAnotherTap != null)
        {
            beforeAnotherTap();
            up.onClick.Invoke();
            GameSession.Settle();
        }
        GameSession.TapIn(screen, "closeBtn");
        Assert.True(GameSession.RunUntil(() => !screen.gameObject.activeSelf, 600));
        return up != null;
    }

    [Fact]
    public void ASkillRisesALevelForItsPriceButNotWithoutTheGoldNorPastTheTop()
    {
        const int skillType = SkillType.tourist;
        int level = SkillLevel(skillType);
        int top = Levels(skillType).Max();
        Assert.True(level < top);
        global::SkillData next = SkillDataManager.Instance.GetAllSkillDatas().First(k => k.skillType == skillType && k.level == level + 1);

        // Without the gold the tap only plays the refusal sound.
        SetGold(next.needMoney / 2);
        Assert.True(TapUpgrade(skillType));
        Assert.Equal(level, SkillLevel(skillType));

        // Gold that visitors paid and the server has not seen yet counts for the row, not for the server: the upgrade is
        // refused (707), and the row takes the next tap once the server has the gold.
        CoinManager.Instance.SyncCurrency = false;
        try
        {
            Game.ProductGold = next.needMoney;
            Assert.True(TapUpgrade(skillType, () =>
            {
                Game.ProductGold = 0;
                Assert.Equal(level, SkillLevel(skillType));
                SetGold(next.needMoney);
            }));
        }
        finally
        {
            CoinManager.Instance.SyncCurrency = true;
        }
        Assert.Equal(level + 1, SkillLevel(skillType));
        AssertCharged(next.needMoney, next.needMoney);

        // Up to the top level, where the row shows no upgrade any more.
        SetGold(100000);
        while (++level < top)
            Assert.True(TapUpgrade(skillType));
        Assert.Equal(top, SkillLevel(skillType));
        Assert.False(TapUpgrade(skillType));
    }

    [Fact]
    public void GoldEarnedWhileAwayIsShownAfterTheLoginAndCollectedDoubleForAnAdOnce()
    {
        UnlockFirstExhibition();
        PutInAFish();
        AquariumMainGame before = Game;
        try
        {
            // Two hours later the game starts again (the reconnect notice's relogin), with no request of now left
            // to reach the server later.
            Assert.True(GameSession.RunUntil(() => MessageSenderController.Instance.GetComponentsInChildren<MessageSender>().Length == 0, 300));
            MessageSenderController.Instance.Disconnect();
            GameServer.ClockOffsetMs = 2 * 3600 * 1000;
            GameSession.Tap("btnRelogin");
            Assert.True(GameSession.RunUntil(() => Game != before && Game.SceneLoadComplete, 3000), "no login");
        }
        finally
        {
            GameServer.ClockOffsetMs = 0;
        }
        int reward = Game.OfflineReward;
        Assert.True(reward > 0, "nothing was earned while away");
        Assert.InRange(Game.OfflineMinutes, 119, 121);

        // The offline screen opens by itself once the aquarium is there.
        OutlineTipsUI tips = UIWindowManager.Instance.GetComponentInChildren<OutlineTipsUI>(true);
        Assert.True(GameSession.RunUntil(() => tips.gameObject.activeSelf, 300), "the offline screen did not open");
        // No ad: nothing is collected, both buttons answer again.
        GameSession.TapIn(tips, "adRewardBtn");
        GameSession.Settle();
        Assert.Equal(reward, Game.OfflineReward);
        long gold = ServerGold();
        // An ad to its end: collected (709), twice the gold (config 98), the exhibits' to hand to the server.
        AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = true;
        try
        {
            GameSession.TapIn(tips, "adRewardBtn");
        }
        finally
        {
            AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = false;
        }
        Assert.True(GameSession.RunUntil(() => Game.OfflineReward == 0, 600), "not collected");
        Assert.True(ServerGold() >= gold + reward * float.Parse(ConfigueDataManager.Instance.GetConfigueData(98).configure));
        Assert.True(GameSession.RunUntil(() => !tips.gameObject.activeSelf, 60), "the offline screen stays open");

        // A second time there is nothing left.
        Assert.False(Answered(done => Game.ReqOfflineReward(done)));
        Assert.Empty(exceptions);
    }

    [Fact]
    public void EnergyComesBackOverTimeAndForAnAdWhenItIsOut()
    {
        AdVitalityLimmit panel = UIWindowManager.Instance.GetComponentInChildren<AdVitalityLimmit>(true);
        int refill = int.Parse(ConfigueDataManager.Instance.GetConfigueData(112).configure);
        int step = int.Parse(ConfigueDataManager.Instance.GetConfigueData(160).configure);
        bool? spent = null;
        Game.RequestVitalityUpdate(-Game.Vitality, ok => spent = ok);
        Assert.True(GameSession.RunUntil(() => spent != null));
        Assert.Equal(0, Game.Vitality);
        int ads = Game.AdVitalityLimmitNum;

        // Out of energy the ad button shows; no ad fills, so nothing comes and the button is back.
        GameSession.TapIn(panel, "addVitalityBtn");
        GameSession.Settle();
        Assert.Equal(0, Game.Vitality);
        Assert.Equal(ads, Game.AdVitalityLimmitNum);
        // An ad to its end: the refill, one ad fewer for today.
        AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = true;
        try
        {
            GameSession.TapIn(panel, "addVitalityBtn");
        }
        finally
        {
            AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = false;
        }
        Assert.True(GameSession.RunUntil(() => Game.Vitality == refill, 300), "no refill");
        Assert.Equal(ads - 1, Game.AdVitalityLimmitNum);
        Assert.False(panel.transform.Find("addVitalityBtn").gameObject.activeSelf);

        // Below the maximum, the panel's timer brings a step of energy when it runs out (the server's clock, which the
        // game's follows, moved on by the timer's interval).
        try
        {
            GameServer.ClockOffsetMs = (long)(int.Parse(ConfigueDataManager.Instance.GetConfigueData(140).configure) + 1) * 1000;
            GameSession.SyncBalances();
            Assert.True(GameSession.RunUntil(() => Game.Vitality != refill, 300), "no energy came back");
        }
        finally
        {
            GameServer.ClockOffsetMs = 0;
        }
        Assert.Equal(refill + step, Game.Vitality);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void TheFishBookFromItsButtonPaysAnObtainedFishItsRewardOnce()
    {
        FishItemData fish = FishItemDataManager.Instance.GetFishByID(4);
        Await(done => Game.RequestAddNewFish(fish.id, 1, () => Game.RequestFishBook(done)));
        long gold = Game.Gold;

        GameSession.Tap("btn_FishBookUI");
        FishBookUI book = UIWindowManager.Instance.GetComponentInChildren<FishBookUI>();
        FishBookItem card = Card(book, fish.id);
        Assert.True(card.fishItemData.Unlock);
        Assert.False(card.fishItemData.ReceivedAward);
        // Gold produced meanwhile (visitors) comes on top, far less than the reward.
        GameSession.TapIn(card, "btnDetail");
        Assert.True(GameSession.RunUntil(() => Game.Gold >= gold + fish.yupuJinbi, 600), "no reward");
        PlayerLoopRunner.RunFrames(30);
        gold = Game.Gold;
        GameSession.TapIn(card, "btnDetail");
        PlayerLoopRunner.RunFrames(30);
        Assert.InRange(Game.Gold, gold, gold + fish.yupuJinbi - 1);

        // The claim is kept by the server: after a fresh fish-book query the book shows it taken.
        Await(done => Game.RequestFishBook(done));
        GameSession.TapIn(book, "closeBtn");
        GameSession.Tap("btn_FishBookUI");
        Assert.True(Card(book, fish.id).fishItemData.ReceivedAward);
        GameSession.TapIn(book, "closeBtn");
        Assert.Empty(exceptions);
    }

    [Fact]
    public void TheBusComesToTheFrontDoorAndBringsItsVisitorsForAnAd()
    {
        D3SceneBase door = D3SceneManager.Instance.GetD3Scene(1002);
        FrontDoorUI doorUI = UIWindowManager.Instance.GetComponentInChildren<FrontDoorUI>(true);
        int busNum = int.Parse(ConfigueDataManager.Instance.GetConfigueData(91).configure);
        // The front door shown, as the main screen's bus button (AdBus) shows it: screens that other jobs leave
        // open keep the main screen's button list out.
        D3SceneManager.Instance.SetShowScene(1002, true);
        Assert.True(GameSession.RunUntil(() => doorUI.gameObject.activeSelf && D3SceneManager.Instance.ShowScene == door, 600), "the front door did not open");
        try
        {
            // The bus's first wait after the tutorial (config 209) passes on the server's clock, which the game's follows.
            GameServer.ClockOffsetMs = (int.Parse(ConfigueDataManager.Instance.GetConfigueData(209).configure) + 1) * 1000L;
            GameSession.SyncBalances();
            // The flag group's first wait (config 217) is over too: its visitor walks up and its ad button shows.
            Assert.True(GameSession.RunUntil(() => Scenes.Target("gob_qifenzu/adQifenzuBtn", Scenes.Clickable) != null, 900), "no flag group came");
            Assert.True(GameSession.RunUntil(() => Scenes.Target("gob_bus/adBusBtn", Scenes.Clickable) != null, 600), "no bus came");
            // No ad fills (once the pause after another job's ad, config 168, is over): nobody gets off, the bus's
            // button is back.
            PlayerLoopRunner.RunFrames((int.Parse(Game.GetConfigFromServer("168")) + 1) * 30);
            GameSession.Tap("gob_bus/adBusBtn");
            PlayerLoopRunner.RunFrames(60);
            Assert.DoesNotContain(door.Visitors, OnTheBus);
            Assert.NotNull(Scenes.Target("gob_bus/adBusBtn", Scenes.Clickable));
            // An ad to its end: the bus's visitors walk in.
            AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = true;
            try
            {
                GameSession.Tap("gob_bus/adBusBtn");
            }
            finally
            {
                AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = false;
            }
            Assert.True(GameSession.RunUntil(() => door.Visitors.Any(OnTheBus), 600), "nobody came off the bus");
            Assert.Equal(0, AdBus.busLiveTime);
        }
        finally
        {
            GameServer.ClockOffsetMs = 0;
        }
        GameSession.Tap("frontDoorUI/closeBtn");
        Assert.True(GameSession.RunUntil(() => D3SceneManager.Instance.ShowScene != door, 600), "the front door stays");
        Assert.Empty(exceptions);
    }

    static bool OnTheBus(D3Visitor visitor)
    {
        return GameSession.Read<object>(visitor, "aiController") is D3VisitorBusAIController;
    }

    [Fact]
    public void TheNextRoomsGoalOpensFromItsButtonWithItsRewards()
    {
        // The room after the player's (the last room once every room is open).
        RoomData next = RoomDataManager.Instance.GetRoomData(Game.RoomID + 1) ?? RoomDataManager.Instance.GetRoomData(Game.RoomID);
        GameSession.Tap("btn_ExhibitionTaskUI");
        ExhibitionTaskUI goal = UIWindowManager.Instance.GetComponentInChildren<ExhibitionTaskUI>();
        Text[] texts = goal.GetComponentsInChildren<Text>();
        Assert.Contains(texts, t => t.text == LanguageDataManager.Instance.GetLanguage(next.unlockDesc));
        foreach (int reward in next.rewardDesc)
            Assert.Contains(texts, t => t.text == LanguageDataManager.Instance.GetLanguage(reward));
        GameSession.TapIn(goal, "closeBtn");
        Assert.False(goal.gameObject.activeSelf);
        Assert.Empty(exceptions);
    }

    static FishBookItem Card(FishBookUI book, int fishId)
    {
        return book.GetComponentsInChildren<FishBookItem>().First(item => item.fishItemData.Data.id == fishId);
    }
}
