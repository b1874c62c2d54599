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
        Await(done => Game.RequestMoneyChange((int)CurrencyType.CoinNum, 0, done));
        return Game.Gold;
    }

    /// <summary>Visitors keep paying for what they see meanwhile: at most this much gold comes in during a step.</summary>
    const int Tickets = 40;

    /// <summary>Checks that the server's gold is <paramref name="before"/> less <paramref name="price"/> (plus tickets).</summary>
    static void AssertCharged(long before, long price)
    {
        Assert.InRange(ServerGold(), before - price, before - price + Tickets);
    }

    /// <summary>How many of a decoration the bag holds (each has an entry of its own).</summary>
    static int Decorations(int id)
    {
        return Game.GameBaginfo.ItemDatas.Where(b => b.ItemId == id).Sum(b => b.ItemSum);
    }

    /// <summary>Taps the active button named so inside a screen, once it is interactable (a frame later at least, as a
    /// player's tap comes).</summary>
    static void TapIn(Component screen, string name)
    {
        PlayerLoopRunner.RunFrames(1);
        Button button = null;
        Assert.True(GameSession.RunUntil(() => (button = screen.GetComponentsInChildren<Button>()
            .FirstOrDefault(b => b.name == name && b.interactable)) != null, 600), "no button " + name);
        button.onClick.Invoke();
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
        D3Exhibition exhibit = D3SceneManager.Instance.D3Exhibition;
        if (exhibit.ExhibitionInfo.Items.Count == 0)
        {
            int fish = exhibit.FishDatas[0].FishId;
            Await(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = fish, ItemSum = 1, BagType = 1 }, done));
            D3SceneManager.Instance.ScenePutinFish();
            Assert.True(GameSession.RunUntil(() => exhibit.ExhibitionInfo.Items.Count > 0, 300));
        }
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
        D3Exhibition exhibit = D3SceneManager.Instance.D3Exhibition;
        GameSession.Tap("btn_yugang");
        SceneManagerUI management = (SceneManagerUI)UIWindowManager.Instance.GetUI("SceneManagerUI");
        int decoration = exhibit.DecorateDatas.Select(d => d.DecorateId).First(id => exhibit.GetExtraItemByItemID(id) == null);
        SceneDecorateItem row = management.GetComponentsInChildren<SceneDecorateItem>()[Array.FindIndex(exhibit.DecorateDatas, d => d.DecorateId == decoration)];
        long gold = ServerGold();
        int owned = Decorations(decoration);

        TapIn(row, "btn");
        ZhuangshipinShopUI market = (ZhuangshipinShopUI)UIWindowManager.Instance.GetUI("DecorateMarketUI");
        Assert.True(market.gameObject.activeSelf, "the market did not open");
        AssertCharged(gold, ItemDataManager.Instance.GetItemData(decoration).goldConsume);
        // Three cards show the decoration; finding all three wins it.
        foreach (ZhuangshipinShoptItemUI card in market.GetComponentsInChildren<ZhuangshipinShoptItemUI>().Where(c => c.ItemId == decoration).ToList())
            TapIn(card, "btn");
        Assert.True(GameSession.RunUntil(() => Decorations(decoration) == owned + 1, 300), "the prize is not in the bag");
        TapIn(UIWindowManager.Instance.ZhuangshiResultUI, "closeResultBtn");

        Assert.True(GameSession.RunUntil(() => exhibit.GetExtraItemByItemID(decoration) != null, 300), "the prize was not put in");
        // The server's bag (737) has it placed in the exhibit.
        Await(done => Game.RequestBagInfo(0, done));
        Assert.Contains(Game.GameBaginfo.ItemDatas, b => b.ItemId == decoration && b.Exhibition == exhibit.ExhibitionId && b.AvailableNum == 0);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void UnlockingTheNextExhibitionTakesItsPriceOnlyOnce()
    {
        int newest = Game.ExhibitionInfoList.NewestExhibitionId;
        List<ExhibitionData> later = RoomDataManager.Instance.GetRoomDatas().SelectMany(r => r.exhibition).Where(id => id > newest)
            .OrderBy(id => id).Select(id => ExhibitionDataManager.Instance.GetExhibitionData(id)).ToList();
        ExhibitionData next = later[0];
        ExhibitionData afterNext = later[1];
        long gold = ServerGold();

        // One ahead of the next one is refused, and so is the next one a second time.
        Await(done => Game.RequestExhibitionUnlock(afterNext.id, done));
        Assert.Equal(newest, Game.ExhibitionInfoList.NewestExhibitionId);
        Await(done => Game.RequestExhibitionUnlock(next.id, done));
        Await(done => Game.RequestExhibitionUnlock(next.id, done));

        Assert.Equal(next.id, Game.ExhibitionInfoList.NewestExhibitionId);
        Assert.True(Game.IsUnlock(next.id));
        Assert.False(Game.IsUnlock(afterNext.id));
        AssertCharged(gold, next.unlockPrice);
        Await(done => Game.RequestExhibitionInfoList(done));
        Assert.Equal(next.id, Game.ExhibitionInfoList.NewestExhibitionId);
        Assert.True(Game.GetExhibitionInfo(next.id).Unlock);
    }

    [Fact]
    public void NothingIsPutInAnExhibitThatTheBagDoesNotHave()
    {
        D3Exhibition exhibit = D3SceneManager.Instance.D3Exhibition;
        int fish = exhibit.FishDatas[0].FishId;
        Protobuf.BagItemData owned = Game.GameBaginfo.GetBagItem(1, fish);
        int available = owned == null ? 0 : owned.AvailableNum;
        int held = owned == null ? 0 : owned.ItemSum;
        int items = exhibit.ExhibitionInfo.Items.Count;
        int extras = exhibit.ExhibitionInfo.ExtraItems.Count;

        // More fish than the bag has free, a decoration that is not in it: both refused (619).
        Assert.False(Answered(done => Game.RequestExhibitionUpdate(new ReqExhibitionUpdate { ExhibitionId = exhibit.ExhibitionId, ItemId = fish, ItemNum = available + 1 }, done)));
        ReqExhibitionUpdate decorate = new ReqExhibitionUpdate { ExhibitionId = exhibit.ExhibitionId };
        decorate.Extras.Add(new ExhibitionExtraUpdate { ItemId = exhibit.DecorateDatas[0].DecorateId, ItemNum = 1, Uuid = "no such decoration" });
        Assert.False(Answered(done => Game.RequestExhibitionUpdate(decorate, done)));
        Await(done => Game.RequestExhibitionInfoList(done));
        Assert.Equal(items, exhibit.ExhibitionInfo.Items.Count);
        Assert.Equal(extras, exhibit.ExhibitionInfo.ExtraItems.Count);

        // Nor can more be taken out of the bag than it holds (739).
        Assert.False(Answered(done => Game.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = fish, ItemSum = -(held + 1), BagType = 1 }, done)));
        Await(done => Game.RequestBagInfo(1, done));
        Assert.Equal(held, Game.GameBaginfo.GetBagItemNum(1, fish));
    }

    [Fact]
    public void TheNextRoomGivesItsRewardOnceAndOpensWhenItsConditionsAreMet()
    {
        Assert.Equal(1, Game.RoomID);
        RoomData next = RoomDataManager.Instance.GetRoomData(2);
        int fish = Game.GameBaginfo.GetBagItemNum(1, next.rewardFish);
        int decorations = Decorations(next.rewardZhuangshi);

        // The next room's reward (757), as CatchFishUnlockRoomUI asks for it: once.
        Await(done => Game.RequestExhibitionRewardCollect(done));
        Await(done => Game.RequestExhibitionRewardCollect(done));
        Assert.Equal(fish + 1, Game.GameBaginfo.GetBagItemNum(1, next.rewardFish));
        Assert.Equal(decorations + 1, Decorations(next.rewardZhuangshi));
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

    static bool? Upgrade(int skillType)
    {
        bool? result = null;
        Game.UpgradeSkill(skillType, r => result = r);
        Assert.True(GameSession.RunUntil(() => result != null, 600), "no answer");
        return result;
    }

    [Fact]
    public void ASkillRisesALevelForItsPriceButNotWithoutTheGoldNorPastTheTop()
    {
        const int skillType = SkillType.tourist;
        if (Game.ExhibitionInfoList.NewestExhibitionId == 0)
            Await(done => Game.RequestExhibitionUnlock(RoomDataManager.Instance.GetRoomData(1).exhibition[0], done));
        int level = SkillLevel(skillType);
        int top = Levels(skillType).Max();
        Assert.True(level < top);
        global::SkillData next = SkillDataManager.Instance.GetAllSkillDatas().First(k => k.skillType == skillType && k.level == level + 1);

        // Without the gold nothing changes.
        long gold = ServerGold();
        Await(done => Game.RequestMoneyChange((int)CurrencyType.CoinNum, next.needMoney / 2 - gold, done));
        Assert.False(Upgrade(skillType));
        Assert.Equal(level, SkillLevel(skillType));

        Await(done => Game.RequestMoneyChange((int)CurrencyType.CoinNum, Math.Max(gold, next.needMoney) - next.needMoney / 2, done));
        gold = ServerGold();
        Assert.True(Upgrade(skillType));
        Assert.Equal(level + 1, SkillLevel(skillType));
        AssertCharged(gold, next.needMoney);

        // Up to the top level, and no further.
        Await(done => Game.RequestMoneyChange((int)CurrencyType.CoinNum, 100000, done));
        while (level + 1 < top)
        {
            Assert.True(Upgrade(skillType));
            level++;
        }
        gold = ServerGold();
        Assert.False(Upgrade(skillType));
        Assert.Equal(level + 1, SkillLevel(skillType));
        AssertCharged(gold, 0);
    }

    [Fact]
    public void BuyingForDiamondsTakesThePriceUntilTheyRunOut()
    {
        ItemData item = ItemDataManager.Instance.GetAllItemDatas().First(i => i.buyPrice2 > 0);
        ReqItemBuy buy = new ReqItemBuy { ItemId = item.id, ItemType = (int)ItemTypeEnum.Decorate };
        ServerGold();
        long diamonds = Game.Zuan;
        int owned = Decorations(item.id);

        // As a shop does: the diamonds go with 749, the item comes with the 739 the shop sends after it.
        Await(done => Game.RequestItemBuy(buy, done));
        ServerGold();
        Assert.Equal(diamonds - item.buyPrice2, Game.Zuan);
        Assert.Equal(owned, Decorations(item.id));

        while (Game.Zuan >= item.buyPrice2)
        {
            Await(done => Game.RequestItemBuy(buy, done));
            ServerGold();
        }
        diamonds = Game.Zuan;
        Assert.False(Answered(done => Game.RequestItemBuy(buy, done)));
        ServerGold();
        Assert.Equal(diamonds, Game.Zuan);
    }

    [Fact]
    public void GoldEarnedWhileAwayIsCollectedOnce()
    {
        if (Game.ExhibitionInfoList.NewestExhibitionId == 0)
            Await(done => Game.RequestExhibitionUnlock(RoomDataManager.Instance.GetRoomData(1).exhibition[0], done));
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
        long gold = ServerGold();

        // The offline screen: collect (709), and the gold is the exhibits' to hand to the server.
        OutlineTipsUI tips = new GameObject("OutlineTipsUI").AddComponent<OutlineTipsUI>();
        tips.transform.SetParent(UIWindowManager.Instance.transform, false);
        tips.Open();
        TapIn(tips, "normalRewardBtn");
        Assert.True(GameSession.RunUntil(() => Game.OfflineReward == 0, 600), "not collected");
        Assert.True(ServerGold() >= gold + reward);
        Assert.True(GameSession.RunUntil(() => !tips.gameObject.activeSelf, 60), "the offline screen stays open");

        // A second time there is nothing left.
        Assert.False(Answered(done => Game.ReqOfflineReward(done)));
        Assert.Empty(exceptions);
    }
}
