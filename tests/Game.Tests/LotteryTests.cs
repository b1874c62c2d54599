using System;
using System.Collections.Generic;
using System.Linq;
using AnyThinkAds.Api;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The lotteries, reached as a player reaches them: the scene's screens, opened by their buttons from the main canvas
/// and driven through their own buttons; ads fill only inside a test's own tap.
/// </summary>
[Collection("game")]
public class LotteryTests
{
    readonly GameSession session;

    public LotteryTests(GameSession session)
    {
        this.session = session;
        // Each test starts from the server's balances, with no earlier request still on its way.
        GameSession.Settle();
        GameSession.SyncBalances();
    }

    static AquariumMainGame Game => AquariumMainGame.Instance;

    #region helpers


    /// <summary>Gold (as the server holds it, without the unsynced production), diamonds, fish gold.</summary>
    static long[] Purse() => new[] { Game.Gold - Game.ProductGold, Game.Zuan, Game.FishGold };

    /// <summary>What the purse gained: (currency, amount) when exactly one of the three grew, else null.</summary>
    static (int, long)? Gain(long[] before)
    {
        long[] now = Purse();
        int[] ids = { 100, 109, 108 };
        (int, long)? gain = null;
        for (int i = 0; i < ids.Length; i++)
        {
            if (now[i] == before[i])
                continue;
            if (gain != null)
                return null;
            gain = (ids[i], now[i] - before[i]);
        }
        return gain;
    }

    /// <summary>The client's purse is the server's: a refresh from the server (a change of 0) changes nothing.</summary>
    static void AssertPurseIsTheServers()
    {
        long[] mine = Purse();
        GameSession.SyncBalances();
        Assert.Equal(mine, Purse());
    }

    /// <summary>The (currency, amount) slots of a wheel's config row ("sn,amount;...").</summary>
    static List<(int, long)> Wheel(int config)
    {
        List<(int, long)> slots = new List<(int, long)>();
        foreach (string slot in ConfigueDataManager.Instance.GetConfigueData(config).configure.Split(';', StringSplitOptions.RemoveEmptyEntries))
            slots.Add((int.Parse(slot.Split(',')[0]), long.Parse(slot.Split(',')[1])));
        return slots;
    }

    static LotteryData Lottery(int type)
    {
        GameSession.Await(done => Game.RequestLotteryList(done), 3000);
        return Game.GetLotteryData(type);
    }

    static bool Locked => GameSession.Read<GameObject>(UIWindowManager.Instance, "ui_lock_panel").activeSelf;

    #endregion

    #region lotteries

    /// <summary>The diamonds set to exactly this many through the game's own money request.</summary>
    static void PinDiamonds(long diamonds)
    {
        GameSession.SyncBalances();
        GameSession.Await(done => Game.RequestMoneyChange(109, diamonds - Game.Zuan, done), 3000, "705 refused");
    }

    /// <summary>Ads as the player has them: no ad ticket to skip them, and the wait after an earlier ad over.</summary>
    static void PinAds()
    {
        GameSession.Await(done => Game.RequestMoneyChange(113, -Game.AdTicket, done), 3000, "705 refused");
        GameSession.AdCooledDown();
    }

    /// <summary>A tap during which ads fill (a test's own call: never in the player).</summary>
    static void WithAdFilled(Action tap)
    {
        ATRewardedVideo.Instance.Filled = true;
        try
        {
            tap();
        }
        finally
        {
            ATRewardedVideo.Instance.Filled = false;
        }
    }

    static T Window<T>() where T : Component => UIWindowManager.Instance.GetComponentInChildren<T>(true);

    /// <summary>The capsule corner's panel opened and a machine's button tapped: the machine screen shows its prizes.</summary>
    static NiudanLotteryUI CapsuleMachine(int lotteryType)
    {
        GameSession.Tap("NiudanUI/btn_open");
        // The machines bind their buttons in Start, a frame after the panel opens.
        PlayerLoopRunner.RunFrame();
        GameSession.Tap("niudan_" + lotteryType + "/btnConfirm");
        NiudanLotteryUI machine = Window<NiudanLotteryUI>();
        Assert.True(GameSession.RunUntil(() => machine.gameObject.activeSelf, 3000), "the machine never opened");
        return machine;
    }

    /// <summary>What the bag holds of the machine's prizes.</summary>
    static int PrizesInBag(NiudanLotteryUI machine)
    {
        return machine.GetComponentsInChildren<AwardItem>().Select(a => a.sn).Distinct().Sum(sn => GameSession.BagCount(0, sn) + GameSession.BagCount(1, sn));
    }

    /// <summary>Runs frames until the machine's roulette stops and its prize lands in the bag (as the result panel
    /// opens), then closes the result panel.</summary>
    static void PrizeLands(NiudanLotteryUI machine, int bag)
    {
        Assert.True(GameSession.RunUntil(() => PrizesInBag(machine) == bag + 1, 3000), "no prize came into the bag");
        Assert.True(UIWindowManager.Instance.NiudanResultUI.gameObject.activeSelf);
        GameSession.TapIn(UIWindowManager.Instance.NiudanResultUI, "closeResultBtn");
    }

    [Fact]
    public void DiamondCapsuleMachineTakesItsPriceAndPutsThePrizeInTheBag()
    {
        PinDiamonds(15);
        NiudanLotteryUI machine = CapsuleMachine(7);
        int times = Lottery(7).CurrentTimes;
        int bag = PrizesInBag(machine);
        GameSession.TapIn(machine, "btn_confirm");
        PrizeLands(machine, bag);
        Assert.Equal(5, Game.Zuan);
        Assert.Equal(times + 1, Lottery(7).CurrentTimes);
        GameSession.TapIn(machine, "btn_close");
    }

    [Fact]
    public void CapsuleMachineWithTooFewDiamondsDrawsNothing()
    {
        PinDiamonds(79);
        NiudanLotteryUI machine = CapsuleMachine(8);
        int times = Lottery(8).CurrentTimes;
        int bag = PrizesInBag(machine);
        GameSession.TapIn(machine, "btn_confirm");
        GameSession.Settle();
        Assert.Equal(79, Game.Zuan);
        Assert.Equal(bag, PrizesInBag(machine));
        Assert.Equal(times, Lottery(8).CurrentTimes);
        GameSession.TapIn(machine, "btn_close");
    }

    [Fact]
    public void FreeCapsuleMachineDrawsForAnAdThenWaits()
    {
        PinAds();
        Game.NextNiudanTime = TimeManager.Instance.CurUnixTime;
        NiudanLotteryUI machine = CapsuleMachine(6);
        int times = Lottery(6).CurrentTimes;
        int bag = PrizesInBag(machine);
        // No ad: nothing drawn, the button takes a tap again.
        GameSession.TapIn(machine, "btn_confirm2");
        GameSession.Settle();
        Assert.Equal(times, Lottery(6).CurrentTimes);
        WithAdFilled(() => GameSession.TapIn(machine, "btn_confirm2"));
        PrizeLands(machine, bag);
        Assert.Equal(times + 1, Lottery(6).CurrentTimes);
        Assert.True(Game.NextNiudanTime > TimeManager.Instance.CurUnixTime);
        Assert.False(machine.transform.Find("btn_confirm2").GetComponent<Button>().interactable);
        GameSession.TapIn(machine, "btn_close");
    }

    [Fact]
    public void AdCapsuleMachinePaysItsDiamondsForAnAdThenWaits()
    {
        PinAds();
        GameSession.SyncBalances();
        long diamonds = Game.Zuan;
        GameSession.Tap("NiudanUI/btn_open");
        PlayerLoopRunner.RunFrame();
        GameSession.Tap("niudan_ad/btnConfirm");
        GameSession.Settle();
        Assert.False(Locked);
        Assert.Equal(diamonds, Game.Zuan);
        WithAdFilled(() => GameSession.Tap("niudan_ad/btnConfirm"));
        GameSession.Settle();
        Assert.False(Locked);
        Assert.Equal(diamonds + int.Parse(ConfigueDataManager.Instance.GetConfigueData(115).configure), Game.Zuan);
        PlayerLoopRunner.RunFrame();
        Assert.Null(Scenes.Target("niudan_ad/btnConfirm", Scenes.Clickable));
    }

    [Fact]
    public void CapsuleItemFetchesItsTurntableAgainWhenTheListChanges()
    {
        GameSession.Tap("NiudanUI/btn_open");
        NiudanItemUIBase item = Window<NiudanItemUIBase>();
        Assert.True(GameSession.RunUntil(() => GameSession.Read<ResLotteryTurntable>(item, "table") != null, 3000));
        ResLotteryTurntable table = GameSession.Read<ResLotteryTurntable>(item, "table");
        Assert.Equal(item.LotteryType, table.TypeId);
        Lottery(8);
        GameSession.Settle();
        Assert.NotEqual(table.Token, GameSession.Read<ResLotteryTurntable>(item, "table").Token);
    }

    [Fact]
    public void StageWheelDrawsForAnAdAndThePrizeLandsInThePurse()
    {
        PinAds();
        GameSession.Tap("btn_LotteryUI");
        LotteryUI wheel = Window<LotteryUI>();
        int times = Lottery(0).CurrentTimes;
        long[] purse = Purse();
        // No ad: the lock is released and nothing is drawn.
        GameSession.TapIn(wheel, "btn_draw");
        GameSession.Settle();
        Assert.False(Locked);
        Assert.Equal(purse, Purse());
        Assert.Equal(times, Lottery(0).CurrentTimes);
        WithAdFilled(() => GameSession.TapIn(wheel, "btn_draw"));
        GameSession.Settle();
        Assert.False(Locked);
        Assert.Equal(times + 1, Lottery(0).CurrentTimes);
        Assert.Contains(Gain(purse).Value, Wheel(33));
        AssertPurseIsTheServers();
        GameSession.TapIn(wheel, "btn_close");
        Assert.False(wheel.gameObject.activeSelf);
    }

    /// <summary>Runs frames until the lucky wheel stops, checks it stopped on the prize's slot of that config's wheel,
    /// and waits for it to close itself.</summary>
    static void WheelStopsOn((int, long) prize, int config)
    {
        LuckyWheelUI wheel = Window<LuckyWheelUI>();
        Assert.True(wheel.gameObject.activeSelf, "the wheel never opened");
        int index = Wheel(config).IndexOf(prize);
        Assert.True(GameSession.RunUntil(() => GameSession.Read<Button>(wheel, "closeBtn").gameObject.activeSelf, 3000), "the wheel never stopped");
        Assert.Equal((360 - index * 45) % 360, Mathf.RoundToInt(GameSession.Read<RectTransform>(wheel, "rectArr").eulerAngles.z) % 360);
        Assert.True(GameSession.RunUntil(() => !wheel.gameObject.activeSelf, 3000), "the wheel never closed");
    }

    [Fact]
    public void ShareSpinsTheShareWheelOnceADay()
    {
        ShareUI share = Window<ShareUI>();
        long[] purse = Purse();
        GameSession.Tap("btn_ShareUI");
        GameSession.TapIn(share, "btn_share");
        Assert.True(GameSession.RunUntil(() => Window<LuckyWheelUI>().gameObject.activeSelf, 3000));
        (int, long) prize = Gain(purse).Value;
        Assert.Contains(prize, Wheel(34));
        WheelStopsOn(prize, 34);
        Assert.False(share.gameObject.activeSelf);
        AssertPurseIsTheServers();

        // A second share the same day is refused: no prize, no wheel.
        purse = Purse();
        GameSession.Tap("btn_ShareUI");
        GameSession.TapIn(share, "btn_share");
        Assert.True(GameSession.RunUntil(() => !share.gameObject.activeSelf, 3000));
        Assert.False(Window<LuckyWheelUI>().gameObject.activeSelf);
        Assert.Equal(purse, Purse());
        LotteryData lottery = Lottery((int)ActivityType.Share);
        Assert.Equal(lottery.MaxTimes, lottery.CurrentTimes);
    }

    [Fact]
    public void ShopLuckyWheelSpinsForAnAdToTheDrawnPrize()
    {
        PinAds();
        int times = Lottery(1).CurrentTimes;
        long[] purse = Purse();
        // No ad: no draw, no wheel.
        GameSession.Tap("ShopItemLuckyWheel/btn");
        GameSession.Settle();
        Assert.False(Window<LuckyWheelUI>().gameObject.activeSelf);
        Assert.Equal(purse, Purse());
        WithAdFilled(() => GameSession.Tap("ShopItemLuckyWheel/btn"));
        GameSession.Settle();
        (int, long) prize = Gain(purse).Value;
        Assert.Contains(prize, Wheel(33));
        Assert.Equal(times + 1, Lottery(1).CurrentTimes);
        WheelStopsOn(prize, 33);
        AssertPurseIsTheServers();
    }

    [Fact]
    public void AdRewardDrawsForAnAdThenWaitsItsCooldown()
    {
        PinAds();
        GameSession.Tap("btn_AdCurrency");
        AdCurrency reward = Window<AdCurrency>();
        Button button = GameSession.Read<Button>(reward, "btn_ad");
        Assert.True(GameSession.RunUntil(() => GameSession.Read<string>(reward, "token") != null, 3000), "no turntable for the ad reward");
        Assert.True(button.gameObject.activeSelf);
        int times = Lottery(4).CurrentTimes;
        long[] purse = Purse();
        // No ad: the button comes back and nothing is drawn.
        GameSession.TapIn(reward, "btn_ad");
        GameSession.Settle();
        Assert.True(button.gameObject.activeSelf);
        Assert.Equal(purse, Purse());
        WithAdFilled(() => GameSession.TapIn(reward, "btn_ad"));
        GameSession.Settle();
        Assert.Contains(Gain(purse).Value, Wheel(34));
        Assert.Equal(times + 1, Lottery(4).CurrentTimes);
        // The button stays hidden while the wait runs.
        Assert.False(button.gameObject.activeSelf);
        AssertPurseIsTheServers();
    }

    #endregion
}
