// Stand-in for the Unity player's shop parts of Scene3d: the fish shop, the recharge and decoration shop, the bag, the props popup, the dragon fragments and the decoration market's confirm panels on the main canvas.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The shop screens that the prefabs hold, each closed until opened: the fish shop, the recharge shop (ShopUI
    /// with its diamond and decoration tabs), the bag and the props popup, each with its main-canvas opener (nothing
    /// in the code opens them); the fish shop's showcase slot; the dragon fragments screen with its model, its lottery
    /// and the room's dragon bone stand that leads to it; the decoration market's three confirm panels.
    /// </summary>
    static void ShopScene(GameObject windows)
    {
        foreach (GameObject root in roots)
            if (root.GetComponent<D3SceneShop>() != null)
                ShowcaseSlot(root.GetComponent<D3SceneShop>().D3Exhibition);
        FishShop(windows);
        RechargeShop(windows);
        Bag(windows);
        Props(windows);
        DragonFragments(windows.GetComponent<UIWindowManager>());
        MarketPanels(windows.GetComponentInChildren<ZhuangshipinShopUI>(true));
    }

    /// <summary>The decoration slot (0) on which a showroom's exhibit shows the fish shop's goods: a D3DecorateData
    /// in the showroom (beside the sleeping exhibit) whose first child, a sprite, is shown and hidden.</summary>
    static void ShowcaseSlot(D3ExhibitionSpecial exhibit)
    {
        GameObject slot = Child(exhibit.transform.parent.gameObject, "decorate_0").gameObject;
        slot.AddComponent<SpriteRenderer>();
        GameObject shown = Child(slot, "item").gameObject;
        shown.AddComponent<SpriteRenderer>();
        shown.SetActive(false);
        SetField(exhibit, "decorateDatas", new[] { slot.AddComponent<D3DecorateData>() });
    }

    /// <summary>A card (FishItmeUI) with its two backgrounds (plain, orange) and its tap button.</summary>
    static FishItmeUI Card(GameObject parent, string name)
    {
        FishItmeUI card = Child(parent, name).gameObject.AddComponent<FishItmeUI>();
        SetField(card, "sprBgs", Blanks<Sprite>(2));
        return card;
    }

    /// <summary>Sets a screen's part to its scene object, in place of the blank the fill-in made under the screen.</summary>
    static void Replace(Component screen, string field, Component part)
    {
        if (GetField(screen, field) is Component blank && blank.transform.parent == screen.transform && blank.name == field)
            UnityEngine.Object.DestroyImmediate(blank.gameObject);
        SetField(screen, field, part);
    }

    /// <summary>A scroll whose row template (the first child of its content) is made by row.</summary>
    static ScrollViewportExtendNew Scroll(GameObject parent, string name, Action<GameObject> row)
    {
        ScrollViewportExtendNew scroll = Child(parent, name).gameObject.AddComponent<ScrollViewportExtendNew>();
        row(Child(scroll.content.gameObject, "row").gameObject);
        return scroll;
    }

    /// <summary>Tab buttons named tab_0.. (an Image, a text and a selected mark each), whose taps call onTab(i).</summary>
    static Button[] Tabs(GameObject parent, int count, Action<int> onTab)
    {
        Button[] tabs = new Button[count];
        for (int i = 0; i < count; i++)
        {
            int page = i;
            GameObject tab = Child(parent, "tab_" + i).gameObject;
            tab.AddComponent<Image>();
            tabs[i] = tab.AddComponent<Button>();
            tabs[i].onClick.AddListener(() => onTab(page));
            Child(tab, "text").gameObject.AddComponent<Text>();
            Child(tab, "select");
        }
        return tabs;
    }

    static T[] Parts<T>(Button[] tabs, string name) where T : Component
    {
        return Array.ConvertAll(tabs, tab => tab.transform.Find(name).GetComponent<T>());
    }

    static GameObject[] Objects(GameObject parent, params string[] names)
    {
        return Array.ConvertAll(names, name => Child(parent, name).gameObject);
    }

    /// <summary>
    /// The fish shop (FishShopUI): its three tabs (the two showcase pages, the room unlock page), its scroll of rows
    /// of two cards and its price template (a BuyPriceUI, inactive) on the goods page, the room page's arrows, price
    /// and charm panel, the result card on the result popup.
    /// </summary>
    static void FishShop(GameObject windows)
    {
        FishShopUI shop = Child(windows, "FishShopUI").gameObject.AddComponent<FishShopUI>();
        GameObject[] pages = Objects(shop.gameObject, "page_goods", "page_room");
        Replace(shop, "scroll", Scroll(pages[0], "scroll", row =>
        {
            RowFishItmeUI cards = row.AddComponent<RowFishItmeUI>();
            cards.fishItmeUIs.Add(Card(row, "card_0"));
            cards.fishItmeUIs.Add(Card(row, "card_1"));
        }));
        Button[] tabs = Tabs(shop.gameObject, 3, shop.OnTabBtnClick);
        SetField(shop, "tabSelect", Array.ConvertAll(Parts<Transform>(tabs, "select"), t => t.gameObject));
        SetField(shop, "tabImages", Array.ConvertAll(tabs, tab => tab.GetComponent<Image>()));
        SetField(shop, "tabStrs", Parts<Text>(tabs, "text"));
        SetField(shop, "colors", new[] { Color.white, Color.white, Color.white, Color.white });
        SetField(shop, "tabGo", pages);
        SetField(shop, "currencyGos", Objects(shop.gameObject, "currency_goods", "currency_room"));
        foreach (string part in new[] { "buyGrid", "buyPre" })
            shop.transform.Find(part).SetParent(pages[0].transform);
        foreach (string part in new[] { "sceneName", "sceneIocn", "sceneMeili", "gob_yu", "gob_zhuangshi", "gob_long", "sceneJinbi", "sceneTishi", "sceneBuyUI", "sceneBuyEffect" })
            shop.transform.Find(part).SetParent(pages[1].transform);
        // Each requirement (fish, decorations, dragon bones) shows its count and its shortcut on its own row.
        foreach (string[] part in new[] { new[] { "gob_yu", "sceneYu", "gotoFish", "gotoFishText" }, new[] { "gob_zhuangshi", "sceneZhuangshi", "gotoZhuangshi", "gotoZhuangshiText" }, new[] { "gob_long", "sceneLonggu", "gotoLonggu", "gotoLongguText" } })
            for (int i = 1; i < part.Length; i++)
                shop.transform.Find(part[i]).SetParent(pages[1].transform.Find(part[0]));
        SetField(shop, "tiaoJianGos", Objects(pages[1], "tiaojian_0", "tiaojian_1", "tiaojian_2"));
        SetField(shop, "sceneBtnLR", new[] { Child(pages[1], "btn_left").gameObject.AddComponent<Button>(), Child(pages[1], "btn_right").gameObject.AddComponent<Button>() });
        // The room's charm stands on its own panel, which the showcase pages hide.
        SetField(shop, "charm", Child(Child(pages[1], "charm").gameObject, "charm").gameObject.AddComponent<Text>());
        GameObject price = (GameObject)GetField(shop, "buyPre");
        price.AddComponent<BuyPriceUI>();
        price.SetActive(false);
        // The room's price row waits for a price: it lies hidden.
        ((BuyPriceUI)GetField(shop, "sceneBuyUI")).gameObject.SetActive(false);
        // The bought item shows on the result popup, which its close button covers.
        Replace(shop, "resultItemUI", Card(((Button)GetField(shop, "resultClose")).gameObject, "resultItem"));
        Opener(windows, shop, () => shop.Open(0));
    }

    /// <summary>
    /// The recharge shop (ShopUI): the diamond tab (DiamondShop, its row template a ShopItemCloseAd, inactive) and the
    /// decoration tab (D3DecorateShopUI, closed: a tab per item type, its row template a D3DecorateItemUI, inactive,
    /// its grid's layout, its buy panel's currency and type marks).
    /// </summary>
    static void RechargeShop(GameObject windows)
    {
        ShopUI shop = Child(windows, "ShopUI").gameObject.AddComponent<ShopUI>();
        GameObject row = (GameObject)GetField(GetField(shop, "diamondShop"), "commodityItem");
        row.SetActive(false);
        row.AddComponent<ShopItemCloseAd>();
        D3DecorateShopUI decorate = (D3DecorateShopUI)GetField(shop, "decorateShopUI");
        GameObject item = (GameObject)GetField(decorate, "pre");
        item.AddComponent<D3DecorateItemUI>();
        item.SetActive(false);
        ((RectTransform)GetField(decorate, "grid")).gameObject.AddComponent<HorizontalLayoutGroup>();
        Button[] tabs = Tabs(decorate.gameObject, 3, decorate.OnTabBtn);
        SetField(decorate, "tabImages", Array.ConvertAll(tabs, tab => tab.GetComponent<Image>()));
        SetField(decorate, "geziImages", Array.ConvertAll(tabs, tab => new tabGezi { gezi = new[] { tab.GetComponent<Image>() } }));
        SetField(decorate, "geziSprites", Blanks<Sprite>(2));
        SetField(decorate, "tabSprites", Blanks<Sprite>(2));
        SetField(decorate, "buyType", Objects(decorate.gameObject, "type_1", "type_2", "type_3"));
        SetField(decorate, "priceType", Objects(decorate.gameObject, "price_gold", "price_diamond"));
        decorate.gameObject.SetActive(false);
        Opener(windows, shop, shop.Open);
    }

    /// <summary>
    /// The bag (BagFishItmeUI): four tabs (fish and decorations in AllBagUI, the two pages of BagShopUI); AllBagUI's
    /// scroll of rows of two draggable cards, its tank tab template (a button with its name, image and red point,
    /// inactive), its tank slot template (a BagGangItemUI with its button, card grid, effect and size marks, inactive),
    /// the card it shows in a slot, the tank's fill bar and its left and right hints; BagShopUI's scroll of rows of
    /// three cards and its buy dialog (BuyConfirmUI, closed, its price template a BuyPriceUI, inactive).
    /// </summary>
    static void Bag(GameObject windows)
    {
        BagFishItmeUI bag = Child(windows, "BagFishItmeUI").gameObject.AddComponent<BagFishItmeUI>();
        AllBagUI all = Child(bag.gameObject, "allBag").gameObject.AddComponent<AllBagUI>();
        BagShopUI shop = Child(bag.gameObject, "bagShop").gameObject.AddComponent<BagShopUI>();
        Replace(bag, "allBagUI", all);
        Replace(bag, "bagShopUI", shop);
        Replace(shop, "scroll", Scroll(shop.gameObject, "scroll", row =>
        {
            RowFishItmeUI cards = row.AddComponent<RowFishItmeUI>();
            for (int i = 0; i < 3; i++)
                cards.fishItmeUIs.Add(Card(row, "card_" + i));
        }));
        BuyConfirmUI confirm = Child(shop.gameObject, "buyConfirm").gameObject.AddComponent<BuyConfirmUI>();
        Replace(confirm, "resultItemUI", Card(confirm.gameObject, "resultItem"));
        GameObject price = (GameObject)GetField(confirm, "buyPre");
        price.AddComponent<BuyPriceUI>();
        price.SetActive(false);
        confirm.gameObject.SetActive(false);
        Replace(shop, "buyConfirmUI", confirm);
        Button[] tabs = Tabs(bag.gameObject, 4, bag.OnTabBtn);
        SetField(bag, "tabBtn", tabs);
        SetField(bag, "tabText", Parts<Text>(tabs, "text"));
        SetField(bag, "tabPage", new[] { all.gameObject, all.gameObject, shop.gameObject, shop.gameObject });
        SetField(bag, "colors", new[] { Color.white, Color.white, Color.white, Color.white });
        Replace(all, "bagScrollRect", Scroll(all.gameObject, "bagScroll", row =>
        {
            FishItmeListUI cards = row.AddComponent<FishItmeListUI>();
            for (int i = 0; i < 2; i++)
            {
                FishItmeUI card = Card(row, "card_" + i);
                Child(Child(card.gameObject, "info").gameObject, "bg").gameObject.AddComponent<Image>();
                card.gameObject.AddComponent<UIDrag>();
                cards.fishItmeUIs.Add(card);
            }
        }));
        GameObject tank = (GameObject)GetField(all, "gangPre");
        tank.AddComponent<Image>();
        tank.AddComponent<Button>();
        Child(tank, "name").gameObject.AddComponent<Text>();
        Child(tank, "Image").gameObject.AddComponent<Image>();
        Child(tank, "redPoint");
        tank.SetActive(false);
        GameObject slot = (GameObject)GetField(all, "fishPre");
        BagGangItemUI gang = slot.AddComponent<BagGangItemUI>();
        // The slot's tap button is an Image (its pulse while empty), its placing effect lies hidden, and its size marks
        // (one per fish size) too.
        gang.btn.gameObject.AddComponent<Image>();
        gang.effect.SetActive(false);
        gang.sizeGo = Objects(slot, "size_1", "size_2");
        Array.ForEach(gang.sizeGo, size => size.SetActive(false));
        slot.SetActive(false);
        GameObject shown = (GameObject)GetField(all, "fishInfoPre");
        SetField(shown.AddComponent<FishItmeUI>(), "sprBgs", Blanks<Sprite>(2));
        shown.SetActive(false);
        SetField(all, "tabSprites", Blanks<Sprite>(2));
        SetField(all, "tabColors", new[] { Color.white, Color.white });
        SetField(all, "redPs", Objects(all.gameObject, "redPoint_fish", "redPoint_decorate"));
        // The tank's fill bar and the hints that more slots lie left and right.
        SetField(all, "numTu", new[] { Child(all.gameObject, "numTu").gameObject.AddComponent<Image>() });
        SetField(all, "slideLR", Objects(all.gameObject, "slideLeft", "slideRight"));
        Opener(windows, bag, () => bag.Open(0));
    }

    /// <summary>The props popup (PropsUI) with a row per prop that the catch game spends.</summary>
    static void Props(GameObject windows)
    {
        PropsUI props = Child(windows, "PropsUI").gameObject.AddComponent<PropsUI>();
        List<PropsItem> items = new List<PropsItem>();
        foreach (Type row in new[] { typeof(ShearPropsItem), typeof(YouTongPropsItem), typeof(ShuiXiangPropsItem), typeof(PausePropsItem), typeof(BowbPropsItem) })
            items.Add((PropsItem)Child(props.gameObject, row.Name).gameObject.AddComponent(row));
        SetField(props, "propsItems", items.ToArray());
        Opener(windows, props, props.Open);
    }

    /// <summary>
    /// The dragon fragments screen (LongFragmentUI): the model of each long shop row (the blank that Resources keeps
    /// for its path, a LongFragmentItem with an Image per fragment), and its lottery (LongFragmentLottery, closed,
    /// with the CanvasGroup it fades; its cell template, continue panel (the ad and cancel buttons) and glow inactive).
    /// </summary>
    static void DragonFragments(UIWindowManager windows)
    {
        ItemData bone = ItemDataManager.Instance.GetItemDatasByGroupID(9)[0];
        LongShopData row = LongShopDataManager.Instance.GetLongShopDataByItemId(bone.id);
        DragonStand(RoomDataManager.Instance.GetRoomData(row.room), bone.id);
        GameObject model = Resources.Load<GameObject>(ModelDataManager.Instance.GetModelData(row.model).model);
        if (model.GetComponent<LongFragmentItem>() == null)
        {
            model.AddComponent<LongFragmentItem>();
            for (int i = 0; i < row.fragmentMax; i++)
                Child(model, "fragment_" + i).gameObject.AddComponent<Image>();
        }
        LongFragmentLottery lottery = (LongFragmentLottery)GetField(GetField(windows, "longFragmentUI"), "longGame");
        lottery.gameObject.AddComponent<CanvasGroup>();
        ((Button)GetField(lottery, "clickItem")).gameObject.SetActive(false);
        Transform continuePanel = (Transform)GetField(lottery, "numLessPanelTrans");
        foreach (string part in new[] { "btn_ad", "ad_des", "ad_btn_text", "btn_cancel" })
            lottery.transform.Find(part).SetParent(continuePanel);
        continuePanel.gameObject.SetActive(false);
        ((GameObject)GetField(lottery, "guang")).SetActive(false);
        lottery.gameObject.SetActive(false);
    }

    /// <summary>
    /// The room model of the long shop row's room holds a stand for its dragon bone (a decoration slot of its exhibit,
    /// as RoomModel makes them), so the management screen has a row that opens the dragon fragments.
    /// </summary>
    static void DragonStand(RoomData room, int bone)
    {
        string path = ModelDataManager.Instance.GetModelData(room.roomModel).model;
        D3Exhibition exhibit = Resources.Load<GameObject>(path).GetComponentInChildren<D3Exhibition>(true);
        D3DecorateData[] slots = (D3DecorateData[])GetField(exhibit, "decorateDatas");
        if (Array.Exists(slots, d => d.DecorateId == bone))
            return;
        string slotPath = path + "/exhibition_" + exhibit.ExhibitionId + "/decorate_" + slots.Length;
        GameObject slot = Part(exhibit.gameObject, slotPath, 0);
        slot.AddComponent<SpriteRenderer>();
        GameObject shown = Part(slot, slotPath + "/item", 0);
        shown.AddComponent<SpriteRenderer>();
        shown.SetActive(false);
        D3DecorateData stand = slot.AddComponent<D3DecorateData>();
        SetField(stand, "decorateId", bone);
        Array.Resize(ref slots, slots.Length + 1);
        slots[slots.Length - 1] = stand;
        SetField(exhibit, "decorateDatas", slots);
    }

    /// <summary>The decoration market's three confirm panels (leave, more flips, replay), each its own, closed.</summary>
    static void MarketPanels(ZhuangshipinShopUI market)
    {
        foreach (string panel in new[] { "leaveConfirmPanel", "addClickNumConfirmPanel", "replayPanel" })
        {
            ConfirmPanel confirm = Child(market.gameObject, panel).gameObject.AddComponent<ConfirmPanel>();
            confirm.gameObject.SetActive(false);
            Replace(market, panel, confirm);
        }
    }
}
