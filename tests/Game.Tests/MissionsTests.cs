using System;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The daily and progress jobs: game conditions, daily missions and their reward, sign-in, the daily star, the charm
/// ranking and its rewards, vitality and the server's configs, each driven through the game's screens and managers.
/// </summary>
[Collection("game")]
public class MissionsTests
{
    const int AlreadyDone = 1, NotEnough = 2;

    readonly AquariumMainGame game = AquariumMainGame.Instance;
    readonly GameConditionDataManager conditions = AquariumMainGame.Instance.GameConditionManager;

    public MissionsTests(GameSession session)
    {
    }

    [Fact]
    public void ConditionUpdateCountsOnTheServerAndReachesTheGame()
    {
        int before = Value(GameConditionType.StageCount, 0);
        GameConditionData heard = null;
        Action<GameConditionData> listen = c => heard = c.ConditionType == (int)GameConditionType.StageCount ? c : heard;
        conditions.OnConditionChanged += listen;
        Count(GameConditionType.StageCount, 0, 1);
        conditions.OnConditionChanged -= listen;
        Assert.Equal(before + 1, Value(GameConditionType.StageCount, 0));
        Assert.Equal(before + 1, heard.Value);

        // A new query (as at a day's reset) brings the server's counters, the login it counted among them.
        GameSession.Await(done => conditions.RequestGameConditionQuery(done));
        Assert.Equal(before + 1, Value(GameConditionType.StageCount, 0));
        Assert.True(Value(GameConditionType.LoginCount, 0) >= 1);
    }

    [Fact]
    public void MissionWindowShowsTodaysMissionsAndFollowsTheirCounters()
    {
        DailyMissionUINew window = MissionWindow();
        D3SceneBase hall = D3SceneManager.Instance.ShowScene;
        window.Open();
        Assert.Equal(1000, D3SceneManager.Instance.ShowScene.SceneID);
        DailyMissionItem[] rows = Rows(window);
        Assert.Equal(game.MissionList.MissionIds.ToArray(), rows.Select(r => r.MissionData.id).ToArray());
        GameSession.RunUntil(() => false, 2);
        foreach (DailyMissionItem row in rows)
        {
            MissionData mission = row.MissionData;
            int value = Value((GameConditionType)mission.missionFunction, mission.functionVariable);
            Assert.Equal(Math.Min(value, mission.functionNum), row.CurrentProgress);
            Assert.Equal(value >= mission.functionNum, row.IsComplete);
        }

        DailyMissionItem stages = rows.First(r => r.MissionData.missionFunction == (int)GameConditionType.StageCount);
        int stagesBefore = Value(GameConditionType.StageCount, 0);
        Count(GameConditionType.StageCount, 0, 1);
        Assert.Equal(Math.Min(stagesBefore + 1, stages.MissionData.functionNum), stages.CurrentProgress);

        CloseMissionWindow(window);
        Assert.Same(hall, D3SceneManager.Instance.ShowScene);
    }

    [Fact]
    public void DoneMissionsGiveTheDaysRewardOnce()
    {
        // Gold stays where the test can see it: the aquarium's takings wait, as during a capsule draw.
        CoinManager.Instance.SyncCurrency = false;
        try
        {
            SyncBalances();
            DailyMissionUINew window = MissionWindow();
            RoleAsset fish = game.MissionList.Rewards[0];
            Assert.NotNull(MissionRewardDataManager.Instance.GetMissionData(fish.Sn));
            long gold = RawGold + game.MissionList.Rewards.Where(r => r.Category == 1 && r.Sn == 100).Sum(r => r.Quantity);
            int fishes = BagCount(1, fish.Sn) + 1;
            // The rows come to life the first time the window shows (which gives the reward at once if the day's
            // counters were already there and the rows alive).
            window.Open();
            CloseMissionWindow(window);

            // The login counted on the server, a few coins collected and a catch round started.
            Count(GameConditionType.CollectCoin, 0, 3);
            Count(GameConditionType.StageCount, 0, 1);
            if (Value(GameConditionType.MissionRewardCount, 0) == 0)
            {
                // The rows hear of a change after the first open; one more coin lets them see the day done.
                Count(GameConditionType.CollectCoin, 0, 1);
                window.Open();
                Assert.True(GameSession.RunUntil(() => Value(GameConditionType.MissionRewardCount, 0) == 1));
                CloseMissionWindow(window);
            }
            Assert.Equal(1, Value(GameConditionType.MissionRewardCount, 0));
            Assert.Equal(gold, RawGold);
            Assert.Equal(fishes, BagCount(1, fish.Sn));
            Assert.False(window.RewardCanCollect());

            // Asked again, the server refuses and its balances stay as the game shows them.
            Assert.Equal(AlreadyDone, Send(765, new ReqMissionRewardCollect { TypeId = 3, CollectType = 1, DeliveryEnabled = true }));
            SyncBalances();
            Assert.Equal(gold, RawGold);
            SyncBag(1);
            Assert.Equal(fishes, BagCount(1, fish.Sn));
        }
        finally
        {
            CoinManager.Instance.SyncCurrency = true;
        }
    }

    [Fact]
    public void SignInGivesTodaysRewardOnce()
    {
        // Gold stays where the test can see it: the aquarium's takings wait, as during a capsule draw.
        CoinManager.Instance.SyncCurrency = false;
        try
        {
            SyncBalances();
            SignActivityUI sign = Window<SignActivityUI>();
            long gold = RawGold, diamonds = game.Zuan;
            sign.OpneImm();
            Assert.True(GameSession.RunUntil(() => sign.gameObject.activeSelf));
            // Today's cell takes its reward as soon as it shows.
            SignActivityItemUI day = sign.signActivityItems.Single(d => d.transform.Find("couldReceivedGob").gameObject.activeSelf);
            Assert.True(GameSession.RunUntil(() => day.transform.Find("receivedGob").gameObject.activeSelf));
            SignActivityData row = SignActivityDataManager.Instance.GetActivityData(day.ActivityId);
            Assert.Equal(gold + row.jinbi, RawGold);
            Assert.Equal(diamonds + row.zuanshi, game.Zuan);
            Tap(sign, "closeBtn");
            Assert.True(GameSession.RunUntil(() => !sign.gameObject.activeSelf, 100));

            // Taken today: the panel stays shut and the server gives nothing more.
            sign.OpneImm();
            GameSession.RunUntil(() => false, 60);
            Assert.False(sign.gameObject.activeSelf);
            Assert.Equal(AlreadyDone, Send(755, new ReqEventLoginRewardCollect()));
            SyncBalances();
            Assert.Equal(gold + row.jinbi, RawGold);
            Assert.Equal(diamonds + row.zuanshi, game.Zuan);
        }
        finally
        {
            CoinManager.Instance.SyncCurrency = true;
        }
    }

    [Fact]
    public void DailyStarsGiveTheDaysPieceOnce()
    {
        DailyStarUI star = Window<DailyStarUI>();
        FieldInfo field = typeof(DailyStarUI).GetField("dailyStar", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.True(GameSession.RunUntil(() => field.GetValue(star) != null));
        ResEventDailyStar today = (ResEventDailyStar)field.GetValue(star);
        RoleAsset piece = today.Rewards[0];
        int bag = piece.Category == 3 ? 1 : 0;
        int pieces = BagCount(bag, piece.Sn);
        ReqMissionRewardCollect collect = new ReqMissionRewardCollect { TypeId = 2, MissionId = today.DailyId, DeliveryEnabled = true };
        Assert.Equal(NotEnough, Send(765, collect));

        // The stars that ads would give: reaching the day's count collects the piece.
        Count(GameConditionType.DailyStarCount, 1, today.Star);
        Assert.True(GameSession.RunUntil(() => BagCount(bag, piece.Sn) == pieces + 1));
        Assert.True(star.transform.Find("gob_collected").gameObject.activeSelf);
        Assert.False(star.transform.Find("adBtn").gameObject.activeSelf);
        ActivityStarList stars = star.transform.Find("starList").GetComponent<ActivityStarList>();
        Assert.True(GameSession.RunUntil(() => stars.CurrentNum == today.Star, 300));
        GameSession.Await(done => game.RequestRewardStatus(2, done));
        Assert.True(game.IsActivityCollect(today.DailyId));

        Count(GameConditionType.DailyStarCount, 1, 1);
        Assert.Equal(AlreadyDone, Send(765, collect));
        SyncBag(bag);
        Assert.Equal(pieces + 1, BagCount(bag, piece.Sn));
    }

    [Fact]
    public void CharmRankingShowsThePlayersCharmAndGivesEachRewardOnce()
    {
        // A decoration comes into the bag (as the decoration shop puts a bought one there), so the charm reaches the
        // first reward.
        MeiliData first = MeiLiDataManager.Instance.GetMeiLiDatas()[0];
        ItemData decoration = ItemDataManager.Instance.GetItemData(601);
        Assert.True(decoration.charmValue >= first.meilizhi);
        GameSession.Await(done => game.RequestBagItemUpdate(new ReqBagItemUpdate { BagType = 0, ItemId = decoration.id, ItemSum = 1, Uuid = "" }, done));
        RefreshRank();
        int charm = game.GameBaginfo.FishDatas.Sum(f => FishItemDataManager.Instance.GetFishByID(f.ItemId).charmValue * f.ItemSum)
            + game.GameBaginfo.ItemDatas.Sum(i => ItemDataManager.Instance.GetItemData(i.ItemId).charmValue * i.ItemSum);
        Assert.Equal(charm, game.RankInfo.Mine.Score);
        Assert.True(game.RankInfo.MyBest.Score >= charm);
        Assert.Contains(game.RankInfo.Items, i => i.Human.Uuid == game.UUId && i.Data.Rank == game.RankInfo.Mine.Rank);

        CharmRankingUI ranking = Window<CharmRankingUI>();
        ranking.Open();
        CharmItemUI[] rewards = ranking.transform.Find("rewardGrid").GetComponentsInChildren<CharmItemUI>();
        Assert.Equal(MeiLiDataManager.Instance.GetMeiLiDatas().Select(m => m.id), rewards.Select(r => r.meiliData.id));
        Tap(ranking, "rankingBtn");
        Assert.Equal(game.RankInfo.Items.Count, ranking.transform.Find("rankGrid").GetComponentsInChildren<RankItemUI>().Length);
        Tap(ranking, "closeBtn");
        Tap(ranking, "closeBtn");
        Assert.False(ranking.gameObject.activeSelf);
        Assert.False(rewards[0].transform.Find("gouGo").gameObject.activeSelf);

        // The reward's advert collects it (its ad is never filled here, so the collection is asked directly).
        Assert.False(game.IsCharmRankingCollect(first.id));
        long diamonds = game.Zuan + first.reward[0].value;
        bool collected = false;
        game.RequestRewardCollect(new ReqMissionRewardCollect { TypeId = 1, MissionId = first.id, DeliveryEnabled = true }, () => collected = true);
        Assert.True(GameSession.RunUntil(() => collected));
        Assert.Equal(diamonds, game.Zuan);
        Assert.True(game.IsCharmRankingCollect(first.id));
        ranking.Open();
        Assert.True(rewards[0].transform.Find("gouGo").gameObject.activeSelf);
        Tap(ranking, "closeBtn");

        Assert.Equal(AlreadyDone, Send(765, new ReqMissionRewardCollect { TypeId = 1, MissionId = first.id, DeliveryEnabled = true }));
        SyncBalances();
        Assert.Equal(diamonds, game.Zuan);
    }

    [Fact]
    public void VitalityIsSpentOnTheServerButNeverBelowZero()
    {
        int vitality = game.Vitality;
        bool? spent = null;
        game.RequestVitalityUpdate(-1, ok => spent = ok);
        Assert.True(GameSession.RunUntil(() => spent != null));
        Assert.True(spent);
        Assert.Equal(vitality - 1, game.Vitality);

        spent = null;
        game.RequestVitalityUpdate(-vitality, ok => spent = ok);
        Assert.True(GameSession.RunUntil(() => spent != null));
        Assert.False(spent);
        Assert.Equal(vitality - 1, game.Vitality);
    }

    [Fact]
    public void VitalityComesBackOverTimeUpToTheMaximum()
    {
        int max = int.Parse(ConfigueDataManager.Instance.GetConfigueData(111).configure);
        int step = int.Parse(ConfigueDataManager.Instance.GetConfigueData(160).configure);
        int vitality = game.Vitality;
        Assert.True(vitality < max);
        // The refill time saved by an earlier visit to the energy panel comes due.
        PlayerPrefs.SetString("adVitalityTime" + game.UUId, (TimeManager.Instance.CurUnixTime + 1).ToString());
        GameObject refill = new GameObject("AdVitalityLimmit", typeof(AdVitalityLimmit));
        try
        {
            Assert.True(GameSession.RunUntil(() => game.Vitality != vitality));
            Assert.Equal(Math.Min(max, vitality + step), game.Vitality);
        }
        finally
        {
            UnityEngine.Object.Destroy(refill);
        }
    }

    [Fact]
    public void ConfigsComeFromTheServer()
    {
        string seconds = game.GetConfigFromServer("168");
        Assert.True(int.Parse(seconds) > 0);
        ResConfigQuery asked = null;
        MessageSenderController.Instance.SendMessageToServer(781, new ReqConfigQuery { Keys = { "168" } },
            msg => asked = ResConfigQuery.Parser.ParseFrom(msg.data));
        Assert.True(GameSession.RunUntil(() => asked != null));
        Assert.Equal(asked.Entries.Single().Value, seconds);
        Assert.Null(game.GetConfigFromServer("111"));
    }

    [Fact]
    public void GoalListShowsEachOpenRoomsExhibitionsWithTheFishPlaced()
    {
        TaskUI goals = Window<TaskUI>();
        goals.Open(0);
        Button[] tabs = goals.GetComponentsInChildren<Button>().Where(b => b.name.StartsWith("tab_")).ToArray();
        for (int i = 0; i < tabs.Length; i++)
            Assert.Equal(i < game.RoomID, tabs[i].interactable);
        int[] exhibitions = RoomDataManager.Instance.GetRoomData(1).exhibition;
        TaskItemUI[] rows = goals.transform.Find("Grid").GetComponentsInChildren<TaskItemUI>();
        Assert.Equal(exhibitions.Length, rows.Length);
        for (int i = 0; i < rows.Length; i++)
        {
            RandomDrop[] compose = ExhibitionDataManager.Instance.GetExhibitionData(exhibitions[i]).compose;
            Text[] counts = rows[i].GetComponentsInChildren<D3TgFish>().Select(t => t.transform.Find("num").GetComponent<Text>()).ToArray();
            Assert.Equal(compose.Select(f => string.Format(LanguageDataManager.Instance.GetLanguage(730), game.GetExhibitionItemNum(exhibitions[i], f.sn), f.value)), counts.Select(t => t.text));
        }
        Tap(goals, "closeBtn");
        Assert.False(goals.gameObject.activeSelf);
    }

    [Fact]
    public void RoomTargetCountsTheFishInTheBag()
    {
        ExhibitionTaskTarget target = new GameObject("targetItem", typeof(ExhibitionTaskTarget)).GetComponent<ExhibitionTaskTarget>();
        int fish = RoomDataManager.Instance.GetRoomData(1).rewardFish;
        int owned = BagCount(1, fish);
        target.Init(fish, owned + 1);
        Assert.Equal(owned + "/" + (owned + 1), target.transform.Find("numText").GetComponent<Text>().text);
        Assert.False(target.transform.Find("gob_complete").gameObject.activeSelf);
        target.Init(fish, owned);
        Assert.True(target.transform.Find("gob_complete").gameObject.activeSelf);
        Assert.False(target.transform.Find("numText").gameObject.activeSelf);
        UnityEngine.Object.Destroy(target.gameObject);
    }

    DailyMissionUINew MissionWindow()
    {
        Assert.True(GameSession.RunUntil(() => game.MissionList != null));
        return (DailyMissionUINew)UIWindowManager.Instance.GetUI("DailyMissionUINew");
    }

    static DailyMissionItem[] Rows(DailyMissionUINew window)
    {
        return window.GetComponentsInChildren<DailyMissionItem>().Where(r => r.gameObject.activeSelf).ToArray();
    }

    /// <summary>Waits for the window's talk to end (its close button comes back), then closes it.</summary>
    static void CloseMissionWindow(DailyMissionUINew window)
    {
        Button close = window.GetComponentsInChildren<Button>().First(b => b.name == "closeBtn");
        Assert.True(GameSession.RunUntil(() => close.interactable, 1000));
        close.onClick.Invoke();
        Assert.False(window.gameObject.activeSelf);
    }

    static T Window<T>() where T : Component
    {
        return UIWindowManager.Instance.GetComponentInChildren<T>(true);
    }

    /// <summary>Taps a button of a window once the window has had a frame to start.</summary>
    static void Tap(Component within, string name)
    {
        GameSession.RunUntil(() => false, 2);
        Button button = within.GetComponentsInChildren<Button>().First(b => b.name == name);
        button.onClick.Invoke();
        GameSession.RunUntil(() => false, 10);
    }

    int Value(GameConditionType type, int param)
    {
        GameConditionData data = conditions.GetGameConditionData(type, param);
        return data == null ? 0 : data.Value;
    }

    /// <summary>Counts a condition up through the game's manager, one step a request as the game does.</summary>
    void Count(GameConditionType type, int param, int times)
    {
        int pending = times;
        for (int i = 0; i < times; i++)
            conditions.RequestGameConditionUpdate(type, param, 1, () => pending--);
        Assert.True(GameSession.RunUntil(() => pending == 0));
    }

    long RawGold => game.Gold - game.ProductGold;

    int BagCount(int bag, int sn)
    {
        return (bag == 1 ? game.GameBaginfo.FishDatas : game.GameBaginfo.ItemDatas).Where(b => b.ItemId == sn).Sum(b => b.ItemSum);
    }

    /// <summary>Sends a request through the game's transport and returns the server's status.</summary>
    static int Send(short cmd, IMessage request)
    {
        int status = -1;
        MessageSenderController.Instance.SendMessageToServer(cmd, request, msg => status = msg.status);
        Assert.True(GameSession.RunUntil(() => status != -1));
        return status;
    }

    /// <summary>The server's balances into the game (a change of nothing answers with them).</summary>
    void SyncBalances()
    {
        GameSession.Await(done => game.RequestMoneyChange(109, 0, done));
    }

    void SyncBag(int bag)
    {
        GameSession.Await(done => game.RequestBagInfo(bag, done));
    }

    void RefreshRank()
    {
        GameSession.Await(done => game.RequestRankList(1, done));
    }
}
