/*
 * Drives the shop, bag, money and props screens by tapping their buttons, and checks the results
 * against balances and bag counts held on the server. The constructor runs before each test: it
 * settles any pending request and syncs balances, so every test reads fresh values. Gold, SetGold
 * and Change act only on the server's balance, through the game's own money request. Each purchase
 * test notes the gold and bag count, taps, settles, and compares. It then sets gold to zero and
 * repeats the taps to check that nothing changes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The shops, the bag, the money and the props: each screen is the scene's own, opened by its main-canvas button and
/// driven through its buttons as a player taps them.
/// </summary>
[Collection("game")]
public class ShopTests
{
    public ShopTests(GameSession session)
    {
        // Each test starts from the server's balances, with no earlier request still on its way.
        GameSession.Settle();
        GameSession.SyncBalances();
    }

    static AquariumMainGame Game => AquariumMainGame.Instance;

    /// <summary>
    /// The true argument also searches inactive children, so a screen's component is found whether
    /// or not it is open.
    /// </summary>
    static T Screen<T>() where T : Component => UIWindowManager.Instance.GetComponentInChildren<T>(true);

    static void Change(int currency, long amount)
    {
        // Waits until the request's completion callback runs. GameSession.Await gets 3000 as its
        // limit and "705 refused" as its failure text. A negative amount spends.
        GameSession.Await(done => Game.RequestMoneyChange(currency, amount, done), 3000, "705 refused");
    }

    /// <summary>The gold that the server holds (the game's gold without its unsynced production).</summary>
    static long Gold => Game.Gold - Game.ProductGold;

    /// <summary>Sets the server's gold through the game's own money request.</summary>
    static void SetGold(long amount)
    {
        GameSession.SyncBalances();
        Change(100, amount - Gold);
    }

    /// <summary>
    /// The shop screens wait on this lock panel while they load, so tests poll for it to be
    /// inactive before tapping inside them.
    /// </summary>
    static bool Locked => UIWindowManager.Instance.transform.Find("ui_lock_panel").gameObject.activeSelf;

    /// <summary>Taps path once it takes taps, a frame after the screen showed it (its Start binds it).</summary>
    static void Tap(string path)
    {
        PlayerLoopRunner.RunFrames(2);
        GameSession.Tap(path);
    }

    #region fish shop

    [Fact]
    public void FishShopSellsAGoodForItsGoldIntoTheBagAndRefusesWhenGoldIsShort()
    {
        SetGold(5000);
        // Recorded so the test can check that closing the shop returns to the same scene.
        int hall = D3SceneManager.Instance.ShowScene.SceneID;
        Tap("btn_FishShopUI");
        FishShopUI shop = Screen<FishShopUI>();
        // Tapping a card's button opens its buy panel, a buyPre(Clone) under buyGrid, which holds
        // the price and buy button.
        Tap("page_goods/scroll/content/row0/card_0/btn");
        FishItmeUI card = shop.transform.Find("page_goods/scroll/content/row0/card_0").GetComponent<FishItmeUI>();
        RandomDrop good = card.GetItemIdType();
        int price = card.fishShopData.sell[0].value;
        // The price's currency must be 100, the one SetGold sets, for the gold drop to equal the
        // price.
        Assert.Equal(100, card.fishShopData.sell[0].sn);
        Assert.Equal(price.ToString(), shop.transform.Find("page_goods/buyGrid/buyPre(Clone)/priceTex").GetComponent<Text>().text);
        long gold = Gold;
        // Bag counts are keyed by the good's value and sn, as GetItemIdType returns them.
        int bag = GameSession.BagCount(good.value, good.sn);

        Tap("buyGrid/buyPre(Clone)/btn");
        GameSession.Settle();
        // For example, with 5000 gold and a price of 300, Gold must read 4700 and the bag one
        // more.
        Assert.Equal(gold - price, Gold);
        Assert.Equal(bag + 1, GameSession.BagCount(good.value, good.sn));
        // The result panel is closed first so the card can be tapped again.
        Tap("FishShopUI/resultClose");
        // The same card tapped again offers it again.
        Tap("page_goods/scroll/content/row0/card_0/btn");
        Assert.NotNull(shop.transform.Find("page_goods/buyGrid/buyPre(Clone)"));
        Tap("FishShopUI/closeBtn");

        // Too little gold: the price button refuses, nothing is sent.
        SetGold(0);
        Tap("btn_FishShopUI");
        Tap("page_goods/scroll/content/row0/card_0/btn");
        // The card is read again after reopening, so the bag count belongs to the good it now
        // shows.
        good = shop.transform.Find("page_goods/scroll/content/row0/card_0").GetComponent<FishItmeUI>().GetItemIdType();
        bag = GameSession.BagCount(good.value, good.sn);
        Tap("buyGrid/buyPre(Clone)/btn");
        GameSession.Settle();
        Assert.Equal(0, Gold);
        Assert.Equal(bag, GameSession.BagCount(good.value, good.sn));
        Tap("FishShopUI/closeBtn");
        // Closing hides the shop and restores the scene seen before it opened.
        Assert.False(shop.gameObject.activeSelf);
        Assert.Equal(hall, D3SceneManager.Instance.ShowScene.SceneID);
    }

    /// <summary>The fish shop's second showcase tab moves the camera to its showroom (1003) with its goods.</summary>
    [Fact]
    public void FishShopsSecondTabShowsItsShowroom()
    {
        int hall = D3SceneManager.Instance.ShowScene.SceneID;
        Tap("btn_FishShopUI");
        Tap("FishShopUI/tab_1");
        Assert.Equal(1003, D3SceneManager.Instance.ShowScene.SceneID);
        // The showroom must list a first card whose button takes taps.
        Assert.NotNull(Scenes.Target("page_goods/scroll/content/row0/card_0/btn", Scenes.Clickable));
        Tap("FishShopUI/closeBtn");
        Assert.Equal(hall, D3SceneManager.Instance.ShowScene.SceneID);
    }

    #endregion

    #region decoration shop

    [Fact]
    public void DecorationShopChargesGoldThenAddsTheItemAndRefusesWhenGoldIsShort()
    {
        SetGold(5000);
        Tap("btn_ShopUI");
        // Taps are held back until the shop's loading lock clears.
        Assert.True(GameSession.RunUntil(() => !Locked, 3000));
        Tap("decorateShopToggle");
        D3DecorateItemUI row = Screen<D3DecorateShopUI>().transform.Find("grid/0").GetComponent<D3DecorateItemUI>();
        ItemData item = row.BagData.itemData;
        // A positive price makes the gold drop visible and makes zero gold too little.
        Assert.True(item.buyPrice > 0);
        long gold = Gold;
        int bag = GameSession.BagCount(0, item.id);
        Tap("decorateShopUI/grid/0/btn");
        Tap("decorateShopUI/buyBtn");
        GameSession.Settle();
        Assert.Equal(gold - item.buyPrice, Gold);
        Assert.Equal(bag + 1, GameSession.BagCount(0, item.id));

        // Too little gold: the buy button refuses, nothing is sent.
        SetGold(0);
        Tap("decorateShopToggle");
        Tap("decorateShopToggle");
        Tap("decorateShopUI/grid/0/btn");
        Tap("decorateShopUI/buyBtn");
        GameSession.Settle();
        Assert.Equal(0, Gold);
        // The count stays one above the start, from the first purchase only.
        Assert.Equal(bag + 1, GameSession.BagCount(0, item.id));
        Tap("ShopUI/closeBtn");
    }

    #endregion

    #region dragon fragments

    [Fact]
    public void DragonFragmentsOpenFromTheManagementRowAndARoundTakesItsGoldAndCountsItsPicks()
    {
        D3Exhibition exhibit = D3SceneManager.Instance.D3Exhibition;
        // Finds the shown exhibit's decoration whose item belongs to group 9. Its shop entry
        // supplies the round's price.
        int stand = System.Array.FindIndex(exhibit.DecorateDatas, d => ItemDataManager.Instance.GetItemData(d.DecorateId).groupId == 9);
        LongShopData bone = LongShopDataManager.Instance.GetLongShopDataByItemId(exhibit.DecorateDatas[stand].DecorateId);
        // The management row is addressed by its position counted from one, stand + 1.
        string row = "decorateRoot/decorateItem(Clone)/btn#" + (stand + 1);
        // Too little gold: the management screen's row does not open the fragments.
        SetGold(0);
        Tap("btn_yugang");
        Tap(row);
        LongFragmentUI fragments = (LongFragmentUI)UIWindowManager.Instance.GetUI("LongFragmentUI");
        GameSession.Settle();
        // At zero gold the row tap leaves the fragments screen inactive.
        Assert.False(fragments.gameObject.activeSelf);

        SetGold(5000);
        // The management screen is still open, so the same row is tapped again with 5000 gold.
        Tap(row);
        Assert.True(GameSession.RunUntil(() => Scenes.Target("longGameBtn", Scenes.Clickable) != null, 300), "the fragments screen did not open");
        Tap("longGameBtn");
        GameSession.Settle();
        LongFragmentLottery lottery = fragments.GetComponentInChildren<LongFragmentLottery>(true);
        Assert.True(lottery.gameObject.activeSelf);
        // The round costs the first sell value of the decoration's shop entry. A value of 800
        // would leave 4200.
        Assert.Equal(5000 - bone.sell[0].value, Gold);
        string picks = LanguageDataManager.Instance.GetLanguage(2062);
        int limit = int.Parse(ConfigueDataManager.Instance.GetConfigueData(225).configure);
        Text left = lottery.transform.Find("clickLimitText").GetComponent<Text>();
        // The counter formats language text 2062 with the picks left and the limit from config
        // 225. With a limit of 5 it reads format(picks, 5, 5), and after one pick format(picks, 4,
        // 5).
        Assert.Equal(string.Format(picks, limit, limit), left.text);
        Tap("clickRoot/clickItem(Clone)#1");
        Assert.Equal(string.Format(picks, limit - 1, limit), left.text);
        Tap("longGame/closeBtn");
        Assert.True(GameSession.RunUntil(() => !lottery.gameObject.activeSelf, 600), "the round never ended");
        GameSession.Settle();
        Tap("longFragmentUI/closeBtn");
        Tap("SceneManagerUI/closeBtn");
        // Leaving the management screen must close the fragments and show the visitors again.
        Assert.True(GameSession.RunUntil(() => !fragments.gameObject.activeSelf && D3VisitorManager.Instance.Hide == false, 300));
    }

    #endregion

    #region bag

    [Fact]
    public void BagListsTheDecorationsTheServerHolds()
    {
        // Refreshes bag type 1 from the server so the held count below matches what the screen
        // loads.
        GameSession.Await(done => Game.RequestBagInfo(1, done));
        int held = Game.GameBaginfo.ItemDatas.Count(b => b.AvailableNum > 0);
        Tap("btn_BagFishItmeUI");
        Tap("BagFishItmeUI/tab_1");
        AllBagUI bag = Screen<AllBagUI>();
        // The screen builds its cards over frames, so the test polls until one card exists for
        // each held item.
        Assert.True(GameSession.RunUntil(() => bag.GetComponentsInChildren<FishItmeUI>().Length == held, 300));
        // The tank grid has one child per exhibition of the shown room.
        Assert.Equal(D3SceneManager.Instance.ShowScene.RoomData.exhibition.Length, bag.transform.Find("gangGrid").childCount);
        Tap("BagFishItmeUI/closeBtn");
    }

    [Fact]
    public void BagPutsATappedFishInTheTanksFirstFreeSlotAndATappedSlotBackInTheBag()
    {
        // The shown room's first exhibition unlocked (609, refused once it is) and a fish in the bag (739) that no
        // exhibit asks for, so nothing else places it.
        SetGold(5000);
        int id = D3SceneManager.Instance.ShowScene.RoomData.exhibition[0];
        Game.RequestExhibitionUnlock(id, null);
        GameSession.Settle();
        // Adds one of item 2 to bag type 1 and waits for the reply.
        GameSession.Await(done => Game.RequestBagItemUpdate(new Protobuf.ReqBagItemUpdate { ItemId = 2, ItemSum = 1, BagType = 1 }, done));
        int free = Game.GameBaginfo.GetBagItem(1, 2).AvailableNum;
        D3Exhibition exhibit = D3SceneManager.Instance.ShowScene.GetComponentsInChildren<D3Exhibition>().First(e => e.ExhibitionId == id);
        // The first empty slot below the exhibit's fishMax, where the tapped fish is expected to
        // land.
        int slot = Enumerable.Range(0, exhibit.ExhibitionData.fishMax).First(i => exhibit.GetItemByIndex(i) == null);

        Tap("btn_BagFishItmeUI");
        Tap("gangGrid/" + id);
        AllBagUI bag = Screen<AllBagUI>();
        FishItmeUI card = null;
        // The lambda assigns card as it searches, so the found card is kept for the tap below.
        Assert.True(GameSession.RunUntil(() => (card = bag.transform.Find("bagScroll").GetComponentsInChildren<FishItmeUI>()
            .FirstOrDefault(c => c.GetItemIdType().sn == 2)) != null, 300), "no card for the fish");
        GameSession.TapIn(card, "btn");
        GameSession.Settle();
        Assert.Equal(2, exhibit.GetItemByIndex(slot).Id);
        Assert.Equal(free - 1, Game.GameBaginfo.GetBagItem(1, 2).AvailableNum);
        Assert.Equal(1, bag.transform.Find("fishGrid/" + slot + "/grid").childCount);
        // The counter reads placed items over fishMax, for example 3/10.
        Assert.Equal(exhibit.ExhibitionInfo.Items.Count + "/" + exhibit.ExhibitionData.fishMax, bag.transform.Find("num").GetComponent<Text>().text);

        // Tapping the filled slot sends the fish back: the slot empties and the bag count returns
        // to its start.
        Tap("fishGrid/" + slot + "/btn");
        GameSession.Settle();
        Assert.Null(exhibit.GetItemByIndex(slot));
        Assert.Equal(free, Game.GameBaginfo.GetBagItem(1, 2).AvailableNum);
        Assert.Equal(0, bag.transform.Find("fishGrid/" + slot + "/grid").childCount);
        Tap("BagFishItmeUI/closeBtn");
    }

    #endregion

    #region money

    [Fact]
    public void SpendingMoreThanTheBalanceIsRefusedAndChangesNothing()
    {
        long before = Game.Zuan;
        bool called = false;
        // Asks to spend one more than the balance of currency 109, which moves Game.Zuan. The
        // callback must never run.
        Game.RequestMoneyChange(109, -(before + 1), () => called = true);
        GameSession.Settle();
        Assert.False(called);
        Assert.Equal(before, Game.Zuan);
        // A small change that does succeed shows the money request still works after the refusal.
        Change(109, 1);
        Assert.Equal(before + 1, Game.Zuan);
    }

    #endregion

    #region recharge shop

    [Fact]
    public void RechargeShopListsEveryGoodAndABuyOpensAnOrderThatStaysUnpaid()
    {
        Tap("btn_ShopUI");
        DiamondShop diamondShop = Screen<DiamondShop>();
        Transform grid = diamondShop.transform.Find("itemGrid");
        int goods = Game.ShopUIDataManager.GetRechargeList().Count;
        // Polls until one row exists per recharge good and the lock has cleared.
        Assert.True(GameSession.RunUntil(() => grid.childCount == goods && !Locked, 3000), "the shop never listed its goods");
        long gold = Gold, diamonds = Game.Zuan;
        int orders = Game.ShopUIDataManager.OnRechargeOrderIdList.Count;
        // Buying the first good only records a new order id; no balance moves.
        Tap("commodityItem(Clone)/btn#1");
        GameSession.Settle();
        Assert.Equal(orders + 1, Game.ShopUIDataManager.OnRechargeOrderIdList.Count);
        // Back from the payment: the shop asks for the order's result, which delivers nothing, then asks again later.
        diamondShop.gameObject.SendMessage("OnApplicationFocus", true);
        GameSession.Settle();
        // Frames pass so the shop's later second query also runs before the balances are synced
        // and compared.
        PlayerLoopRunner.RunFrames(300);
        GameSession.Settle();
        GameSession.SyncBalances();
        Assert.Equal(gold, Gold);
        Assert.Equal(diamonds, Game.Zuan);
        Tap("ShopUI/closeBtn");
    }

    #endregion

    #region props

    [Fact]
    public void PropsCountsFollowTheirCurrency()
    {
        Tap("btn_PropsUI");
        Text count = Screen<PropsUI>().transform.Find("ShearPropsItem/txtNum").GetComponent<Text>();
        Change(103, 2);
        // The counter text wraps the shear count as ">x" + count + "<".
        Assert.Contains(">x" + Game.JianDao + "<", count.text);
        // One used, as the catch game spends it.
        Change(103, -1);
        Assert.Contains(">x" + Game.JianDao + "<", count.text);
        // A shear won lands on its own counter only.
        Game.AddCurrency(new Protobuf.MoneyShow { Type = 1, Currency = 103, Amount = 1, UniqueId = "" });
        Assert.Contains(">x" + Game.JianDao + "<", count.text);
        Change(103, 0);
        Tap("PropsUI/closeBtn");
    }

    #endregion
}
