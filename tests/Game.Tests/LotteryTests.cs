using System;
using System.Collections.Generic;
using System.Reflection;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Money, lotteries, the recharge shop and the props: each screen is made as its prefab brings it (inactive, its
/// scene data set, then shown) under the main canvas, and driven through its own buttons and methods.
/// </summary>
[Collection("game")]
public class LotteryTests
{
    readonly GameSession session;

    public LotteryTests(GameSession session)
    {
        this.session = session;
        // Each test starts from the server's balances, with no earlier request still on its way.
        Settle();
        Change(109, 0);
    }

    static AquariumMainGame Game => AquariumMainGame.Instance;

    #region helpers

    static T Screen<T>(Action<T> setup = null) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        go.transform.SetParent(UIWindowManager.Instance.transform);
        T screen = go.AddComponent<T>();
        setup?.Invoke(screen);
        return screen;
    }

    static T Part<T>(Component parent, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go.AddComponent<T>();
    }

    static FieldInfo Field(object target, string name)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (info != null)
                return info;
        }
        throw new MissingFieldException(target.GetType().Name, name);
    }

    static void Set(object target, string name, object value) => Field(target, name).SetValue(target, value);
    static T Get<T>(object target, string name) => (T)Field(target, name).GetValue(target);

    /// <summary>Taps a screen's button (by its field) once it is shown and enabled; screens bind them in Start.</summary>
    static void Tap(object screen, string button)
    {
        Button b = Get<Button>(screen, button);
        PlayerLoopRunner.RunFrame();
        Assert.True(GameSession.RunUntil(() => b.gameObject.activeInHierarchy && b.interactable, 3000), button + " never enabled");
        b.onClick.Invoke();
    }

    /// <summary>Runs frames until no request is on its way.</summary>
    static void Settle()
    {
        PlayerLoopRunner.RunFrame();
        Assert.True(GameSession.RunUntil(() => MessageSenderController.Instance.transform.childCount == 0, 3000), "a request never came back");
    }

    static void Change(int currency, long amount)
    {
        GameSession.Await(done => Game.RequestMoneyChange(currency, amount, done), 3000, "705 refused");
    }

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
        Change(109, 0);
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

    static ResLotteryDraw Draw(int type)
    {
        bool done = false;
        ResLotteryDraw result = null;
        Game.RequestLotteryDraw(type, draw => { result = draw; done = true; });
        Assert.True(GameSession.RunUntil(() => done, 3000));
        return result;
    }

    static int BagCount()
    {
        int count = 0;
        foreach (BagItemData item in Game.GameBaginfo.ItemDatas)
            count += item.ItemSum;
        foreach (BagItemData item in Game.GameBaginfo.FishDatas)
            count += item.ItemSum;
        return count;
    }

    static bool Locked => Get<GameObject>(UIWindowManager.Instance, "ui_lock_panel").activeSelf;

    #endregion

    #region lotteries

    /// <summary>The capsule machine as its prefab brings it: ten prize slots, opened by a machine's button.</summary>
    static NiudanLotteryUI CapsuleMachine(int lotteryType)
    {
        NiudanLotteryUI machine = Screen<NiudanLotteryUI>(ui =>
        {
            AwardItem[] slots = new AwardItem[10];
            for (int i = 0; i < slots.Length; i++)
                slots[i] = Part<AwardItem>(ui, "award" + i);
            Set(ui, "awardItems", slots);
        });
        NiudanLotteryDiamondItemUI item = Screen<NiudanLotteryDiamondItemUI>(ui =>
        {
            Set(ui, "lotteryTypeId", lotteryType);
            Set(ui, "niudanLotteryUI", machine);
        });
        item.gameObject.SetActive(true);
        Tap(item, "btnConfirm");
        Assert.True(GameSession.RunUntil(() => machine.gameObject.activeSelf, 3000));
        UnityEngine.Object.Destroy(item.gameObject);
        return machine;
    }

    [Fact]
    public void DiamondCapsuleMachineTakesItsPriceAndPutsThePrizeInTheBag()
    {
        Change(109, 10);
        NiudanLotteryUI machine = CapsuleMachine(7);
        int times = Lottery(7).CurrentTimes;
        long diamonds = Game.Zuan;
        int bag = BagCount();
        NiudanResult result = UIWindowManager.Instance.NiudanResultUI;
        if (result.gameObject.activeSelf)
            Tap(result, "closeResultBtn");
        Tap(machine, "btn_confirm");
        Assert.True(GameSession.RunUntil(() => result.gameObject.activeSelf, 3000));
        Assert.Equal(diamonds - 10, Game.Zuan);
        Assert.Equal(bag + 1, BagCount());
        Assert.Equal(times + 1, Lottery(7).CurrentTimes);
        Tap(result, "closeResultBtn");
        UnityEngine.Object.Destroy(machine.gameObject);
    }

    [Fact]
    public void CapsuleMachineWithTooFewDiamondsDrawsNothing()
    {
        NiudanLotteryUI machine = CapsuleMachine(8);
        if (Game.Zuan >= 80)
            Change(109, 79 - Game.Zuan);
        int times = Lottery(8).CurrentTimes;
        long[] purse = Purse();
        int bag = BagCount();
        Tap(machine, "btn_confirm");
        Settle();
        Assert.Equal(purse, Purse());
        Assert.Equal(bag, BagCount());
        Assert.Equal(times, Lottery(8).CurrentTimes);
        UnityEngine.Object.Destroy(machine.gameObject);
    }

    [Fact]
    public void CapsuleItemFetchesItsTurntableAgainWhenTheListChanges()
    {
        NiudanItemUIBase item = Screen<NiudanItemUIBase>(ui => ui.LotteryType = 8);
        item.gameObject.SetActive(true);
        Assert.True(GameSession.RunUntil(() => Get<ResLotteryTurntable>(item, "table") != null, 3000));
        ResLotteryTurntable table = Get<ResLotteryTurntable>(item, "table");
        Assert.Equal(8, table.TypeId);
        Lottery(8);
        Settle();
        Assert.NotEqual(table.Token, Get<ResLotteryTurntable>(item, "table").Token);
        UnityEngine.Object.Destroy(item.gameObject);
    }

    static LotteryUI StageWheel()
    {
        LotteryUI wheel = Screen<LotteryUI>();
        wheel.gameObject.SetActive(true);
        Assert.True(GameSession.RunUntil(() => Get<Button>(wheel, "btn_draw").gameObject.activeSelf, 3000));
        return wheel;
    }

    [Fact]
    public void StageWheelWithNoAdFilledReleasesTheLockAndDrawsNothing()
    {
        if (Game.AdTicket > 0)
            Change(113, -Game.AdTicket);
        LotteryUI wheel = StageWheel();
        int times = Lottery(0).CurrentTimes;
        long[] purse = Purse();
        Tap(wheel, "btn_draw");
        Settle();
        Assert.False(Locked);
        Assert.True(Get<Button>(wheel, "btn_draw").gameObject.activeSelf);
        Assert.Equal(purse, Purse());
        Assert.Equal(times, Lottery(0).CurrentTimes);
        UnityEngine.Object.Destroy(wheel.gameObject);
    }

    [Fact]
    public void StageWheelDrawsForAnAdTicketAndThePrizeLandsInThePurse()
    {
        Change(113, 1);
        int tickets = Game.AdTicket;
        LotteryUI wheel = StageWheel();
        int times = Lottery(0).CurrentTimes;
        long[] purse = Purse();
        Tap(wheel, "btn_draw");
        Settle();
        Assert.False(Locked);
        Assert.Equal(tickets - 1, Game.AdTicket);
        Assert.Equal(times + 1, Lottery(0).CurrentTimes);
        Assert.Contains(Gain(purse).Value, Wheel(33));
        AssertPurseIsTheServers();
        UnityEngine.Object.Destroy(wheel.gameObject);
    }

    [Fact]
    public void ShareDrawsTheShareWheelOnceADay()
    {
        ShareUI share = Screen<ShareUI>();
        LotteryData lottery = Lottery((int)ActivityType.Share);
        Assert.NotNull(lottery);
        if (lottery.CurrentTimes < lottery.MaxTimes)
        {
            long[] before = Purse();
            share.Open();
            Tap(share, "btn_share");
            Assert.True(GameSession.RunUntil(() => !share.gameObject.activeSelf, 3000));
            Assert.Contains(Gain(before).Value, Wheel(34));
            AssertPurseIsTheServers();
        }
        long[] purse = Purse();
        share.Open();
        Tap(share, "btn_share");
        Assert.True(GameSession.RunUntil(() => !share.gameObject.activeSelf, 3000));
        Assert.Equal(purse, Purse());
        Assert.Equal(lottery.MaxTimes, Lottery((int)ActivityType.Share).CurrentTimes);
        UnityEngine.Object.Destroy(share.gameObject);
    }

    [Fact]
    public void LuckyWheelStopsOnTheShopWheelsDrawnPrize()
    {
        ResLotteryDraw draw = Draw(1);
        Assert.NotNull(draw);
        LuckyWheelUI wheel = Screen<LuckyWheelUI>(ui => Set(ui, "imgSpr", new[] { new Sprite(), new Sprite() }));
        wheel.Open(1, draw);
        int index = Wheel(33).IndexOf((draw.Prizes[0].Currency, draw.Prizes[0].Amount));
        Assert.True(index >= 0);
        RectTransform arrow = Get<RectTransform>(wheel, "rectArr");
        Assert.True(GameSession.RunUntil(() => Get<Button>(wheel, "closeBtn").gameObject.activeSelf, 3000), "the wheel never stopped");
        Assert.Equal((360 - index * 45) % 360, Mathf.RoundToInt(arrow.eulerAngles.z) % 360);
        Assert.True(GameSession.RunUntil(() => !wheel.gameObject.activeSelf, 3000), "the wheel never closed");
        UnityEngine.Object.Destroy(wheel.gameObject);
    }

    [Fact]
    public void AdRewardDrawsOnceThenWaitsItsCooldown()
    {
        AdCurrency reward = Screen<AdCurrency>();
        reward.gameObject.SetActive(true);
        Button button = Get<Button>(reward, "btn_ad");
        Assert.True(GameSession.RunUntil(() => Get<string>(reward, "token") != null, 3000), "no turntable for the ad reward");
        Assert.True(button.gameObject.activeSelf);
        int times = Lottery(4).CurrentTimes;
        long[] purse = Purse();
        reward.RequestLotteryDraw();
        Settle();
        Assert.Contains(Gain(purse).Value, Wheel(34));
        Assert.Equal(times + 1, Lottery(4).CurrentTimes);
        // The button stays hidden while the wait runs, and the server refuses a draw in it.
        Assert.False(button.gameObject.activeSelf);
        purse = Purse();
        Assert.Null(Draw(4));
        Assert.Equal(purse, Purse());
        Assert.Equal(times + 1, Lottery(4).CurrentTimes);
        UnityEngine.Object.Destroy(reward.gameObject);
    }

    #endregion
}
