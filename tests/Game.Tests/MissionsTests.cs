using System;
using System.Linq;
using Google.Protobuf;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The daily and progress jobs: game conditions, daily missions and their reward, sign-in, the daily star, the charm
/// ranking and its rewards, the goal list and its rewards, vitality, each from its opener on the main canvas and through
/// the game's own screens and requests.
/// </summary>
[Collection("game")]
public class MissionsTests
{
    const int AlreadyDone = 1;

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
        D3SceneBase hall = D3SceneManager.Instance.ShowScene;
        DailyMissionUINew window = OpenMissionWindow();
        Assert.Equal(1000, D3SceneManager.Instance.ShowScene.SceneID);
        DailyMissionItem[] rows = Rows(window);
        Assert.Equal(game.MissionList.MissionIds.ToArray(), rows.Select(r => r.MissionData.id).ToArray());
        PlayerLoopRunner.RunFrames(2);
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
            GameSession.SyncBalances();
            RoleAsset fish = game.MissionList.Rewards[0];
            long gold = RawGold + game.MissionList.Rewards.Where(r => r.Category == 1 && r.Sn == 100).Sum(r => r.Quantity);
            int fishes = GameSession.BagCount(1, fish.Sn) + 1;
            // The rows come to life the first time the window shows; then every mission of the day is done (the
            // login counted on the server, a few coins collected and a catch round started) and the window opened
            // again gives the reward.
            DailyMissionUINew window = OpenMissionWindow();
            CloseMissionWindow(window);
            foreach (MissionData mission in game.MissionList.MissionIds.Select(id => MissionDataManager.Instance.GetMissionData(id)))
                Count((GameConditionType)mission.missionFunction, mission.functionVariable, mission.functionNum);
            OpenMissionWindow();
            Assert.True(GameSession.RunUntil(() => Value(GameConditionType.MissionRewardCount, 0) == 1));
            CloseMissionWindow(window);
            Assert.Equal(gold, RawGold);
            Assert.Equal(fishes, GameSession.BagCount(1, fish.Sn));
            Assert.False(window.RewardCanCollect());

            // Opened again, the window only says so; asked again, the server refuses.
            OpenMissionWindow();
            CloseMissionWindow(window);
            Assert.Equal(AlreadyDone, Send(765, new ReqMissionRewardCollect { TypeId = 3, CollectType = 1, DeliveryEnabled = true }));
            GameSession.SyncBalances();
            Assert.Equal(gold, RawGold);
            GameSession.Await(done => game.RequestBagInfo(1, done));
            Assert.Equal(fishes, GameSession.BagCount(1, fish.Sn));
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
            GameSession.SyncBalances();
            SignActivityUI sign = Window<SignActivityUI>();
            long gold = RawGold, diamonds = game.Zuan;
            GameSession.Tap("btn_SignActivityUI");
            Assert.True(GameSession.RunUntil(() => sign.gameObject.activeSelf));
            // Today's cell takes its reward as soon as it shows.
            SignActivityItemUI day = sign.signActivityItems.Single(d => d.transform.Find("couldReceivedGob").gameObject.activeSelf);
            Assert.True(GameSession.RunUntil(() => day.transform.Find("receivedGob").gameObject.activeSelf));
            SignActivityData row = SignActivityDataManager.Instance.GetActivityData(day.ActivityId);
            Assert.Equal(gold + row.jinbi, RawGold);
            Assert.Equal(diamonds + row.zuanshi, game.Zuan);
            GameSession.TapIn(sign, "closeBtn");
            Assert.True(GameSession.RunUntil(() => !sign.gameObject.activeSelf, 100));

            // Taken today: the panel stays shut and the server gives nothing more.
            GameSession.Tap("btn_SignActivityUI");
            PlayerLoopRunner.RunFrames(60);
            Assert.False(sign.gameObject.activeSelf);
            Assert.Equal(AlreadyDone, Send(755, new ReqEventLoginRewardCollect()));
            GameSession.SyncBalances();
            Assert.Equal(gold + row.jinbi, RawGold);
            Assert.Equal(diamonds + row.zuanshi, game.Zuan);
        }
        finally
        {
            CoinManager.Instance.SyncCurrency = true;
        }
    }

    /// <summary>The daily star's ad: refused while no ad fills (the button comes back), a star when one is watched
    /// (then the button waits out its cooldown, kept for the next start); the day's count of stars collects the
    /// day's piece, once.</summary>
    [Fact]
    public void DailyStarAdGivesAStarAndTheDaysCountGivesThePieceOnce()
    {
        DailyStarUI star = Window<DailyStarUI>();
        Assert.True(GameSession.RunUntil(() => GameSession.Read<ResEventDailyStar>(star, "dailyStar") != null));
        ResEventDailyStar today = GameSession.Read<ResEventDailyStar>(star, "dailyStar");
        RoleAsset piece = today.Rewards[0];
        int bag = piece.Category == 3 ? 1 : 0;
        int pieces = GameSession.BagCount(bag, piece.Sn);
        int stars = Value(GameConditionType.DailyStarCount, 1);
        GameSession.Tap("openBtn");

        // No ad fills: no star, and the button takes a tap again.
        GameSession.AdCooledDown();
        GameSession.TapIn(star, "adBtn");
        GameSession.Settle();
        Assert.Equal(stars, Value(GameConditionType.DailyStarCount, 1));
        GameSession.TapIn(star, "adBtn");
        GameSession.Settle();
        Assert.Equal(stars, Value(GameConditionType.DailyStarCount, 1));

        try
        {
            AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = true;
            GameSession.TapIn(star, "adBtn");
        }
        finally
        {
            AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = false;
        }
        Assert.True(GameSession.RunUntil(() => Value(GameConditionType.DailyStarCount, 1) == stars + 1));
        Button adBtn = star.GetComponentsInChildren<Button>().Single(b => b.name == "adBtn");
        PlayerLoopRunner.RunFrames(2);
        Assert.False(adBtn.interactable);
        long until = long.Parse(PlayerPrefs.GetString("dailyStarTimeCount" + game.UUId));
        // The game's clock runs ahead between the server's answers (frames run faster than time here).
        Assert.InRange(until - TimeManager.Instance.CurUnixTime, 590, 660);

        // The stars that later ads would give: reaching the day's count collects the piece.
        Count(GameConditionType.DailyStarCount, 1, today.Star - stars - 1);
        Assert.True(GameSession.RunUntil(() => GameSession.BagCount(bag, piece.Sn) == pieces + 1));
        Assert.True(star.transform.Find("gob_collected").gameObject.activeSelf);
        Assert.False(adBtn.gameObject.activeSelf);
        ActivityStarList list = star.transform.Find("starList").GetComponent<ActivityStarList>();
        Assert.True(GameSession.RunUntil(() => list.CurrentNum == today.Star, 300));
        GameSession.Await(done => game.RequestRewardStatus(2, done));
        Assert.True(game.IsActivityCollect(today.DailyId));

        Count(GameConditionType.DailyStarCount, 1, 1);
        Assert.Equal(AlreadyDone, Send(765, new ReqMissionRewardCollect { TypeId = 2, MissionId = today.DailyId, DeliveryEnabled = true }));
        GameSession.Await(done => game.RequestBagInfo(bag, done));
        Assert.Equal(pieces + 1, GameSession.BagCount(bag, piece.Sn));
        GameSession.TapIn(star, "closeBtn");
    }

    /// <summary>The charm ranking: the player's charm and place; a reward above the charm is refused, a reached one
    /// is claimed through its advert (refused while no ad fills), once.</summary>
    [Fact]
    public void CharmRankingShowsThePlayersCharmAndGivesAReachedRewardThroughItsAdvertOnce()
    {
        // A decoration comes into the bag (as the decoration shop puts a bought one there), so the charm reaches the
        // first reward.
        MeiliData[] rewardRows = MeiLiDataManager.Instance.GetMeiLiDatas();
        MeiliData first = rewardRows[0], last = rewardRows[rewardRows.Length - 1];
        ItemData decoration = ItemDataManager.Instance.GetItemData(601);
        Assert.True(decoration.charmValue >= first.meilizhi);
        GameSession.Await(done => game.RequestBagItemUpdate(new ReqBagItemUpdate { BagType = 0, ItemId = decoration.id, ItemSum = 1, Uuid = "" }, done));
        GameSession.Await(done => game.RequestRankList(1, done));
        int charm = game.GameBaginfo.FishDatas.Sum(f => FishItemDataManager.Instance.GetFishByID(f.ItemId).charmValue * f.ItemSum)
            + game.GameBaginfo.ItemDatas.Sum(i => ItemDataManager.Instance.GetItemData(i.ItemId).charmValue * i.ItemSum);
        Assert.Equal(charm, game.RankInfo.Mine.Score);
        Assert.True(game.RankInfo.MyBest.Score >= charm);
        Assert.True(game.RankInfo.MyBest.Score < last.meilizhi);
        Assert.Contains(game.RankInfo.Items, i => i.Human.Uuid == game.UUId && i.Data.Rank == game.RankInfo.Mine.Rank);

        CharmRankingUI ranking = Window<CharmRankingUI>();
        CharmAdvertUI advert = ranking.GetComponentInChildren<CharmAdvertUI>(true);
        GameSession.Tap("btn_CharmRankingUI");
        CharmItemUI[] rewards = ranking.transform.Find("rewardGrid").GetComponentsInChildren<CharmItemUI>();
        Assert.Equal(rewardRows.Select(m => m.id), rewards.Select(r => r.meiliData.id));
        Assert.Equal(game.RankInfo.MyBest.Score.ToString(), ranking.transform.Find("myCharm").GetComponent<Text>().text);
        GameSession.TapIn(ranking, "rankingBtn");
        Assert.Equal(game.RankInfo.Items.Count, ranking.transform.Find("rankGrid").GetComponentsInChildren<RankItemUI>().Length);
        GameSession.TapIn(ranking, "closeBtn");

        // Above the charm: the reward's tap opens no advert.
        GameSession.TapIn(rewards[rewards.Length - 1], "bgBtn");
        Assert.False(advert.gameObject.activeSelf);

        // Reached: its advert opens; with no ad filled nothing is given, the row stays open to try again.
        Assert.False(game.IsCharmRankingCollect(first.id));
        long diamonds = game.Zuan;
        GameSession.AdCooledDown();
        GameSession.TapIn(rewards[0], "bgBtn");
        Assert.True(advert.gameObject.activeSelf);
        GameSession.TapIn(advert, "bgBtn");
        GameSession.Settle();
        Assert.False(game.IsCharmRankingCollect(first.id));
        Assert.Equal(diamonds, game.Zuan);

        GameSession.TapIn(rewards[0], "bgBtn");
        try
        {
            AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = true;
            GameSession.TapIn(advert, "bgBtn");
        }
        finally
        {
            AnyThinkAds.Api.ATRewardedVideo.Instance.Filled = false;
        }
        Assert.True(GameSession.RunUntil(() => game.IsCharmRankingCollect(first.id)));
        Assert.Equal(diamonds + first.reward[0].value, game.Zuan);
        Assert.True(rewards[0].transform.Find("gouGo").gameObject.activeSelf);
        Assert.True(GameSession.RunUntil(() => !advert.gameObject.activeSelf, 300));

        // Collected: its tap opens no advert, and the server gives it once.
        GameSession.TapIn(rewards[0], "bgBtn");
        Assert.False(advert.gameObject.activeSelf);
        GameSession.TapIn(ranking, "closeBtn");
        Assert.False(ranking.gameObject.activeSelf);
        Assert.Equal(AlreadyDone, Send(765, new ReqMissionRewardCollect { TypeId = 1, MissionId = first.id, DeliveryEnabled = true }));
        GameSession.SyncBalances();
        Assert.Equal(diamonds + first.reward[0].value, game.Zuan);
    }

    [Fact]
    public void GoalListShowsEachOpenRoomsExhibitionsWithTheFishPlaced()
    {
        TaskUI goals = Window<TaskUI>();
        GameSession.Tap("btn_TaskUI");
        Button[] tabs = goals.GetComponentsInChildren<Button>(true).Where(b => b.name.StartsWith("tab_")).ToArray();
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
        GameSession.TapIn(goals, "closeBtn");
        Assert.False(goals.gameObject.activeSelf);
    }

    /// <summary>A goal's reward: refused while its fish are missing, given once they are all placed (the row then
    /// shows it taken), once.</summary>
    [Fact]
    public void GoalRewardIsGivenOnceWhenTheExhibitionsFishArePlaced()
    {
        CoinManager.Instance.SyncCurrency = false;
        try
        {
            TaskUI goals = Window<TaskUI>();
            ExhibitionData first = ExhibitionDataManager.Instance.GetExhibitionData(RoomDataManager.Instance.GetRoomData(1).exhibition[0]);
            // The exhibition is unlocked (a second 609 is refused and changes nothing).
            game.RequestExhibitionUnlock(first.id, null);
            GameSession.Settle();
            GameSession.SyncBalances();
            long gold = RawGold;
            GameSession.Tap("btn_TaskUI");
            GameSession.TapIn(Row(goals, 0), "jiangLiBtn");
            GameSession.Settle();
            Assert.Equal(gold, RawGold);
            GameSession.TapIn(goals, "closeBtn");

            // The fish come into the bag (as a catch or the shop brings them) and are placed, as the exhibition
            // screen places them.
            foreach (RandomDrop fish in first.compose)
            {
                GameSession.Await(done => game.RequestBagItemUpdate(new ReqBagItemUpdate { BagType = 1, ItemId = fish.sn, ItemSum = fish.value, Uuid = "" }, done));
                GameSession.Await(done => game.RequestExhibitionUpdate(new ReqExhibitionUpdate { ExhibitionId = first.id, ItemId = fish.sn, ItemNum = fish.value }, done));
            }
            GameSession.Await(done => game.RequestExhibitionInfoList(done));
            GameSession.Tap("btn_TaskUI");
            Assert.False(Row(goals, 0).transform.Find("lingquGo").gameObject.activeSelf);
            GameSession.TapIn(Row(goals, 0), "jiangLiBtn");
            Assert.True(GameSession.RunUntil(() => Row(goals, 0).transform.Find("lingquGo").gameObject.activeSelf));
            Assert.Equal(gold + first.rewardJinbi, RawGold);
            Assert.True(game.GetExhibitionInfo(first.id).RewardCollected);

            GameSession.TapIn(Row(goals, 0), "jiangLiBtn");
            GameSession.Settle();
            GameSession.TapIn(goals, "closeBtn");
            GameSession.SyncBalances();
            Assert.Equal(gold + first.rewardJinbi, RawGold);

            // The fish go back out of the exhibition and the bag, so the aquarium is as it was.
            foreach (RandomDrop fish in first.compose)
            {
                GameSession.Await(done => game.RequestExhibitionUpdate(new ReqExhibitionUpdate { ExhibitionId = first.id, ItemId = fish.sn, ItemNum = -fish.value }, done));
                GameSession.Await(done => game.RequestBagItemUpdate(new ReqBagItemUpdate { BagType = 1, ItemId = fish.sn, ItemSum = -fish.value, Uuid = "" }, done));
            }
            GameSession.Await(done => game.RequestBagInfo(1, done));
        }
        finally
        {
            CoinManager.Instance.SyncCurrency = true;
        }
    }

    static TaskItemUI Row(TaskUI goals, int index)
    {
        PlayerLoopRunner.RunFrame();
        return goals.transform.Find("Grid").GetComponentsInChildren<TaskItemUI>()[index];
    }

    /// <summary>Taps the missions' opener once the day's missions are there.</summary>
    DailyMissionUINew OpenMissionWindow()
    {
        Assert.True(GameSession.RunUntil(() => game.MissionList != null));
        GameSession.Tap("btn_DailyMissionUINew");
        return (DailyMissionUINew)UIWindowManager.Instance.GetUI("DailyMissionUINew");
    }

    static DailyMissionItem[] Rows(DailyMissionUINew window)
    {
        return window.GetComponentsInChildren<DailyMissionItem>().Where(r => r.gameObject.activeSelf).ToArray();
    }

    /// <summary>Waits for the window's talk to end (its close button comes back), then closes it.</summary>
    static void CloseMissionWindow(DailyMissionUINew window)
    {
        GameSession.TapIn(window, "closeBtn");
        Assert.False(window.gameObject.activeSelf);
    }

    static T Window<T>() where T : Component
    {
        return UIWindowManager.Instance.GetComponentInChildren<T>(true);
    }

    int Value(GameConditionType type, int param)
    {
        GameConditionData data = conditions.GetGameConditionData(type, param);
        return data == null ? 0 : data.Value;
    }

    /// <summary>Counts a condition up through the game's manager, one step a request as the game does, each answer
    /// awaited before the next step.</summary>
    void Count(GameConditionType type, int param, int times)
    {
        for (int i = 0; i < times; i++)
            GameSession.Await(done => conditions.RequestGameConditionUpdate(type, param, 1, done));
    }

    long RawGold => game.Gold - game.ProductGold;

    /// <summary>Sends a request through the game's transport and returns the server's status.</summary>
    static int Send(short cmd, IMessage request)
    {
        int status = -1;
        MessageSenderController.Instance.SendMessageToServer(cmd, request, msg => status = msg.status);
        Assert.True(GameSession.RunUntil(() => status != -1));
        return status;
    }
}
