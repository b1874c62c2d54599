// Stand-in for the Unity player's room screens: the exhibition screen, the skills and fish book openers, the energy
// panel, the bus and auto-collect buttons, the front door hall's places and screen, the special events, the coin
// prefabs, and the rows and panels of the management screens as their prefabs hold them.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// What the prefabs of the room screens hold: the exhibition screen's fish row template, the skills screen (its
    /// scroll's row) and the fish book with their main-canvas openers, the energy panel, the bus and auto-collect
    /// buttons and the special events on the main screen, the front door's screen in the main canvas, and the
    /// templates and detail panels that lie closed in their screens.
    /// </summary>
    static void RoomScreens(GameObject windows)
    {
        D3ExhibitionUI exhibitionUI = windows.GetComponentInChildren<D3ExhibitionUI>(true);
        GameObject fishRow = (GameObject)GetField(exhibitionUI, "tgFishPre");
        // A fish row's flying icon (an Image) lies hidden until fish go into the tank.
        GameObject flyingIcon = (GameObject)GetField(fishRow.AddComponent<D3TgFish>(), "movePre");
        flyingIcon.AddComponent<Image>();
        flyingIcon.SetActive(false);
        fishRow.SetActive(false);
        // The tank's panel (exhibitionGo, which gives way to its bag and shop) holds the unlock button and the stocked
        // tank's parts (exhibitionIninGo): the fish rows, the progress and charm, the bag, shop and catch buttons.
        GameObject panel = (GameObject)GetField(exhibitionUI, "exhibitionGo");
        GameObject stocked = (GameObject)GetField(exhibitionUI, "exhibitionIninGo");
        foreach (string part in new[] { "buyBtn", "buyPrice", "buyTips", "exhibitionIninGo" })
            exhibitionUI.transform.Find(part).SetParent(panel.transform, false);
        foreach (string part in new[] { "tgFishGrid", "jinduTxt", "jinduTu", "meiLiTxt", "meiLiTu", "bagBtn", "shopBtn", "shopRedpoint", "buyuBtn", "buyuPrice" })
            exhibitionUI.transform.Find(part).SetParent(stocked.transform, false);
        // The bag's and the shop's close buttons lie on their own panels.
        Component bagUI = (Component)GetField(exhibitionUI, "bagUI");
        ((Component)GetField(exhibitionUI, "bagCloseBtn")).transform.SetParent(bagUI.transform, false);
        ((Component)GetField(exhibitionUI, "bagCloseBtn2")).transform.SetParent(bagUI.transform, false);
        ((Component)GetField(exhibitionUI, "shopCloseBtn")).transform.SetParent(((Component)GetField(exhibitionUI, "shopUI")).transform, false);

        // The fill-in gives a scroll field the scroll already alive: each screen gets its own, the fish book keeping the
        // one that holds its card.
        FishBookUI book = windows.GetComponentInChildren<FishBookUI>(true);
        ((Component)GetField(book, "scroll")).transform.SetParent(book.transform, false);
        ExhibitionBag((D3BagUI)bagUI);
        ExhibitionShop((D3ShopUI)GetField(exhibitionUI, "shopUI"));
        Opener(windows, book, () => book.Open());
        UpgradeUI upgrade = Child(windows, "UpgradeUI").gameObject.AddComponent<UpgradeUI>();
        ScrollViewportExtendNew skills = Child(upgrade.gameObject, "scrollE").gameObject.AddComponent<ScrollViewportExtendNew>();
        SetField(upgrade, "scrollE", skills);
        // The skill row: a background and an icon per skill type (visitors, bookings), and an upgrade effect each.
        GameObject skillRow = Child(skills.content.gameObject, "UpgradeItem").gameObject;
        UpgradeItem skill = skillRow.AddComponent<UpgradeItem>();
        SetField(skill, "sprBgs", Blanks<Sprite>(2));
        SetField(skill, "sprIcons", Blanks<Sprite>(2));
        SetField(skill, "goUpEffects", new[] { Child(skillRow, "upEffect_0").gameObject, Child(skillRow, "upEffect_1").gameObject });
        Opener(windows, upgrade, () => upgrade.Open());
        ((Component)GetField(book, "fishDetailUI")).gameObject.SetActive(false);

        MainUI main = windows.GetComponentInChildren<MainUI>(true);
        Child(main.transform.Find("trans_top_right").gameObject, "AdVitalityLimmit").gameObject.AddComponent<AdVitalityLimmit>();

        foreach (GameObject root in roots)
            if (root.GetComponent<D3SceneDoor>() != null)
                FrontDoor(windows, root.GetComponent<D3SceneDoor>());
        // The bus button that leads to the front door, and the auto-collect button, in the main screen's button list.
        Transform buttons = main.transform.Find("trans_btn_list");
        Child(buttons.gameObject, "AdBus").gameObject.AddComponent<AdBus>();
        Child(buttons.gameObject, "AdAutoCollect").gameObject.AddComponent<AdAutoCollect>();

        SceneManagerUI management = windows.GetComponentInChildren<SceneManagerUI>(true);
        ((Component)GetField(management, "fishItem")).gameObject.SetActive(false);
        ((Component)GetField(management, "decorateItem")).gameObject.SetActive(false);
        windows.GetComponentInChildren<ZhuangshiGameResultUI>(true).gameObject.SetActive(false);
        SpecialEvents(main);
        RoomGoal(windows);
    }

    /// <summary>
    /// The exhibition screen's bag (D3BagUI): its tabs (0 the decorations placed here, 1..3 the bag's items of that
    /// itemType) each a square of its tab's image with its two sprites (unselected, selected), its scroll of rows (a
    /// D3BagItemUI that drags out, UIDrag), its drag icon (hidden) and its trim point template (a drop target,
    /// D3ExhibitionDropUI, inactive) for the "Decorate" grid.
    /// </summary>
    static void ExhibitionBag(D3BagUI bag)
    {
        Button[] tabs = Tabs(bag.gameObject, 4, bag.OnTabBtn);
        SetField(bag, "tabImages", Array.ConvertAll(tabs, tab => new tabGezi { gezi = new[] { tab.GetComponent<Image>() } }));
        SetField(bag, "tabSprites", Blanks<Sprite>(4));
        SetField(bag, "scroll", Scroll(bag.gameObject, "scroll", row =>
        {
            row.AddComponent<D3BagItemUI>();
            row.AddComponent<UIDrag>();
        }));
        Child(bag.gameObject, "Decorate");
        GameObject trimPoint = (GameObject)GetField(bag, "trimPre");
        trimPoint.AddComponent<D3ExhibitionDropUI>();
        trimPoint.SetActive(false);
        bag.dragIcon.gameObject.SetActive(false);
    }

    /// <summary>The exhibition screen's fish shop (D3ShopUI): a fish card template (D3ShopItemUI, inactive) for each
    /// uiModel that the fish table uses.</summary>
    static void ExhibitionShop(D3ShopUI shop)
    {
        int models = Resources.Load<FishItemVO>("Data/FishItemData").fishItem.Max(fish => fish.uiModel) + 1;
        SetField(shop, "pre", Enumerable.Range(0, models).Select(model =>
        {
            GameObject card = Child(shop.gameObject, "fishPre_" + model).gameObject;
            card.AddComponent<D3ShopItemUI>();
            card.SetActive(false);
            return card;
        }).ToArray());
    }

    /// <summary>
    /// The next room's goal (ExhibitionTaskUI) with its main-canvas opener: a reward line for each reward text of a
    /// room, an icon of each kind for each room, its target list and, beside it, the closed template of a target
    /// (ExhibitionTaskTarget with its count, text and complete mark).
    /// </summary>
    static void RoomGoal(GameObject windows)
    {
        ExhibitionTaskUI goal = Child(windows, "ExhibitionTaskUI").gameObject.AddComponent<ExhibitionTaskUI>();
        int rooms = RoomDataManager.Instance.GetLastSceneID();
        int lines = RoomDataManager.Instance.GetRoomDatas().Max(r => r.rewardDesc.Length);
        SetField(goal, "deses", Enumerable.Range(0, lines).Select(i => Child(goal.gameObject, "des_" + i).gameObject.AddComponent<Text>()).ToArray());
        foreach (string icons in new[] { "exhibitionIcons", "stageIcons", "energyIcons" })
            SetField(goal, icons, Blanks<Sprite>(rooms));
        ((Component)GetField(goal, "targetItem")).gameObject.SetActive(false);
        Opener(windows, goal, () => goal.Open());
    }

    /// <summary>
    /// The special events of GameEventManager: on the main screen, the event buttons of the thief (activityId 1), the
    /// influencer (2) and the rich visitor (3), each closed until its event opens, with the icon its banner shows.
    /// </summary>
    static void SpecialEvents(MainUI main)
    {
        foreach (GameObject root in roots)
        {
            GameEventManager manager = root.GetComponent<GameEventManager>();
            if (manager == null)
                continue;
            Transform panel = main.transform.Find("trans_top_left");
            GameEventBase[] events = new GameEventBase[3];
            for (int i = 0; i < events.Length; i++)
            {
                SpecilEvent special = Child(panel.gameObject, "SpecilEvent_" + (i + 1)).gameObject.AddComponent<SpecilEvent>();
                special.activityId = i + 1;
                SetField(special, "iconId", 6776 + i);
                special.gameObject.SetActive(false);
                events[i] = special;
            }
            SetField(manager, "gameEvents", events);
        }
    }

    /// <summary>
    /// The front door hall's places (the door, the bus's road and stop, where the flag group and the booked visitors
    /// wait) and its screen (FrontDoorUI) in the main canvas: the bus and flag-group ad buttons on their panels, closed
    /// until the bus or the flag group comes, the booking prompt's buttons and text on its panel; the flag group's
    /// clock (MultiCurrencyController), whose fill-in gives it this hall and its screen.
    /// </summary>
    static void FrontDoor(GameObject windows, D3SceneDoor hall)
    {
        foreach (string[] place in new[] { new[] { "doorPos", "0", "2" }, new[] { "busPos", "3", "-2" }, new[] { "busStart", "-10", "-2" },
            new[] { "busStop", "3", "-2" }, new[] { "busEnd", "10", "-2" }, new[] { "qifenzuPos", "0", "1" } })
            ((Transform)GetField(hall, place[0])).localPosition = new Vector3(float.Parse(place[1]), 0, float.Parse(place[2]));
        SetField(hall, "yuyuePos", new[] { Child(hall.gameObject, "yuyue_0", -4), Child(hall.gameObject, "yuyue_1", 4) });
        // The flyer that the "chuandan" pool hands to a passer-by.
        Transform flyer = (Transform)GetField(hall, "chuandan");
        flyer.gameObject.AddComponent<SpriteRenderer>();
        flyer.gameObject.SetActive(false);
        FrontDoorUI door = (FrontDoorUI)GetField(hall, "frontDoorUI");
        door.transform.SetParent(windows.transform, false);
        foreach (string[] part in new[]
        {
            new[] { "gob_bus", "adBusBtn", "adBusBtnDuration" },
            new[] { "gob_qifenzu", "adQifenzuBtn", "adQifenzuBtnDuration" },
            new[] { "yuyueGob", "yuyueConfirmBtn", "yuyueRefuseBtn", "yuyueText" },
            new[] { "chuandanGob", "btn_chuandan", "chuandanCdText" },
        })
        {
            GameObject panel = (GameObject)GetField(door, part[0]);
            for (int i = 1; i < part.Length; i++)
                ((Component)GetField(door, part[i])).transform.SetParent(panel.transform, false);
        }
        ((GameObject)GetField(door, "gob_bus")).SetActive(false);
        ((GameObject)GetField(door, "gob_qifenzu")).SetActive(false);
        hall.gameObject.AddComponent<MultiCurrencyController>();
    }

    /// <summary>The coin prefabs of CoinManager's pool: a Coin with its collider, the sprite child it lays flat and
    /// the frames of its glint.</summary>
    static void Coins(CoinManager coins)
    {
        foreach (string prefab in new[] { "gold", "diamond" })
        {
            GameObject coin = (GameObject)GetField(coins, prefab);
            coin.AddComponent<BoxCollider>();
            Child(coin, "sprite");
            Coin kind = coin.AddComponent<Coin>();
            kind.currencyType = prefab == "gold" ? Coin.CurrencyType.Gold : Coin.CurrencyType.FishGold;
            SetField(kind, "sprites", Blanks<Sprite>(4));
            coin.SetActive(false);
        }
    }
}
