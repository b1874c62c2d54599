/*
 * Runs a three-tab shop window. Tabs 0 and 1 list exhibition items two per scroll row and preview
 * the selected one in a 3D shop scene. Tab 2 shows the requirements and price for unlocking a
 * room. Open stores the current scene in fromSceneID, and Close moves back to it, so the goto
 * buttons and a finished room unlock both leave through Close. Changing tab clears the selection
 * and the 3D previews. Choosing an item builds a price panel, and clicking it runs the purchase,
 * the bag update, a list rebuild and a result popup, in that order.
 */
using DG.Tweening;
using Protobuf;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishShopUI : UIBaseView
{
    /// <summary>
    /// Index of the active tab; -1 means no tab is highlighted, so OnTabBtn skips resetting a
    /// previous tab and always rebuilds.
    /// </summary>
    private int page = -1;
    [SerializeField] private GameObject bgMask;
    [SerializeField] private ScrollViewportExtendNew scroll;
    [SerializeField] private GameObject[] slideUD;
    [SerializeField] private GameObject[] tabSelect;
    [SerializeField] private GameObject[] tabGo;
    [SerializeField] private Image[] tabImages;
    [SerializeField] private Text[] tabStrs;
    /// <summary>
    /// Read by index: 0 and 1 are the unselected and selected tab image colors, 2 and 3 the
    /// unselected and selected tab text colors, so at least four entries are needed.
    /// </summary>
    [SerializeField] private Color[] colors;
    [SerializeField] private GameObject buyPre;
    [SerializeField] private RectTransform buyGrid;
    [SerializeField] private FishItmeUI resultItemUI;
    [SerializeField] private Button resultClose;
    //场景
    [SerializeField] private Text sceneName;
    [SerializeField] private Image sceneIocn;
    [SerializeField] private GameObject[] tiaoJianGos;
    [SerializeField] private Text sceneMeili;
    [SerializeField] private Text sceneYu;
    [SerializeField] private Text sceneZhuangshi;
    [SerializeField] private Text sceneLonggu;
    [SerializeField] private Button gotoFish;
    [SerializeField] private Button gotoZhuangshi;
    [SerializeField] private Button gotoLonggu;
    [SerializeField] private Text gotoFishText;
    [SerializeField] private Text gotoZhuangshiText;
    [SerializeField] private Text gotoLongguText;
    [SerializeField] private GameObject gob_yu;
    [SerializeField] private GameObject gob_zhuangshi;
    [SerializeField] private GameObject gob_long;
    [SerializeField] private Text sceneJinbi;
    [SerializeField] private Text sceneTishi;
    [SerializeField] private Button[] sceneBtnLR;
    [SerializeField] private BuyPriceUI sceneBuyUI;
    [SerializeField] private GameObject[] currencyGos;
    [SerializeField] private GameObject sceneBuyEffect;
    [SerializeField] private GameObject[] redPoints;
    [SerializeField] private Text charm;//场景魅力值

    /// <summary>
    /// Scene shown before the window opened; Close returns the camera to it after the tabs have
    /// moved to the shop scenes.
    /// </summary>
    private int fromSceneID;

    /// <summary>
    /// Filtered and sorted entries for the current exhibition tab; OnItem reads it by row, two
    /// entries per row.
    /// </summary>
    private List<FishShopData> fishShopDatas = new List<FishShopData>();

    /// <summary>
    /// Id of the selected shop entry, or 0 for none; OnItem compares against it so the highlight
    /// survives scroll row reuse.
    /// </summary>
    private int selectId;
    private FishItmeUI fishItemSelect;
    /// <summary>
    /// Exhibition of the shop scene entered by tab 0 or 1; it stays set after leaving those tabs so
    /// its previews can be removed on the next tab change.
    /// </summary>
    private D3ExhibitionSpecial d3Exhibition;

    private void Awake()
    {
        // The scroll calls OnItem each time a row object needs filling with data for a row index.
        scroll.OnInitialzeItem = OnItem;
        // Dismisses the purchase result popup; this button becomes interactable only after the
        // Wait coroutine finishes its animation.
        resultClose.AddListener(() =>
        {
            resultClose.gameObject.SetActive(false);
            SingleTonBase<GuideManager>.Instance.CheckGuide();
        });

        // The left and right scene arrows step showSceneId by one, and OnSceneBtnClick clamps the
        // result.
        sceneBtnLR[0].AddListener(() => { OnSceneBtnClick(-1); });
        sceneBtnLR[1].AddListener(() => { OnSceneBtnClick(1); });
        // Each goto button first calls Close, which moves back to fromSceneID, and only then opens
        // the target window with a decorate id taken from the exhibition.
        gotoFish.AddListener(() =>
        {
            Close();
            (UIWindowManager.Instance.GetUI("DecorateMarketUI") as ZhuangshipinShopUI).Open(D3SceneManager.Instance.D3Exhibition.GetDecorateId(false));
            UIWindowManager.Instance.Open();
        });
        gotoZhuangshi.AddListener(() =>
        {
            Close();
            (UIWindowManager.Instance.GetUI("DecorateMarketUI") as ZhuangshipinShopUI).Open(D3SceneManager.Instance.D3Exhibition.GetDecorateId(false));
            UIWindowManager.Instance.Open();
        });
        gotoLonggu.AddListener(() =>
        {
            Close();
            (UIWindowManager.Instance.GetUI("LongFragmentUI") as LongFragmentUI).Open(D3SceneManager.Instance.D3Exhibition.GetDecorateId(true));
            UIWindowManager.Instance.Open();
        });
    }

    /// <summary>
    /// Sends external close requests through Close so the scene and camera are restored as well.
    /// </summary>
    public override void CloseUI(Action callback = null)
    {
        Close();
    }

    /// <summary>
    /// Hides the window without animation, moves back to the scene recorded in Open and releases
    /// the camera lock.
    /// </summary>
    protected override void Close()
    {
        CloseWithoutAnim();
        SingleTonBase<D3SceneManager>.Instance.MoveToScene(fromSceneID);
        SingleTonBase<CameraMove>.Instance.LockUIed = false;
    }

    /// <summary>
    /// Subscribes to the four currency change events while the window is enabled; OnDisable removes
    /// the same handlers, so a hidden window receives none.
    /// </summary>
    private void OnEnable()
    {
        AquariumMainGame.Instance.OnGoldChange += RefreshCurrency;
        AquariumMainGame.Instance.OnDiamondChange += RefreshCurrency;
        AquariumMainGame.Instance.OnFishGoldChanged += RefreshCurrency;
        AquariumMainGame.Instance.OnDuiHuanQuanChanged += RefreshCurrency;
    }
    private void OnDisable()
    {
        AquariumMainGame.Instance.OnGoldChange -= RefreshCurrency;
        AquariumMainGame.Instance.OnDiamondChange -= RefreshCurrency;
        AquariumMainGame.Instance.OnFishGoldChanged -= RefreshCurrency;
        AquariumMainGame.Instance.OnDuiHuanQuanChanged -= RefreshCurrency;
    }
    /// <summary>
    /// Only hides every red point; it changes no currency text.
    /// </summary>
    private void RefreshCurrency()
    {
        for (int i = 0; i < redPoints.Length; i++)
        {
            redPoints[i].SetActive(false);
        }
    }

    /// <summary>
    /// Fills one scroll row. The row index is multiplied by two to get the first entry, so row 2
    /// covers entries 4 and 5. With 5 entries, the second slot of row 2 (index 5) is hidden.
    /// </summary>
    private void OnItem(GameObject go, int dataIndex)
    {
        int n;
        dataIndex *= 2;
        RowFishItmeUI rowItem = go.GetComponent<RowFishItmeUI>();
        for (int i = 0; i < rowItem.fishItmeUIs.Count; i++)
        {
            n = dataIndex + i;
            if (n < fishShopDatas.Count)
            {
                FishItmeUI fishItem = rowItem.fishItmeUIs[i];
                fishItem.MyGo.SetActive(true);
                fishItem.Init(fishShopDatas[n], FishItmeUI.UIType.Shop);
                fishItem.ShowRevenue();
                fishItem.SetOnClick(ShowFish);
                // Reapplies or clears the highlight on each refill, because row objects are reused
                // for different entries.
                if (selectId == fishShopDatas[n].id)
                {
                    fishItemSelect = fishItem;
                    fishItem.ShowSelect(true);
                }
                else
                {
                    fishItem.ShowSelect(false);
                }
            }
            else
            {
                // Slots past the end of the data are hidden rather than removed, so the row keeps
                // its layout.
                rowItem.fishItmeUIs[i].MyGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Opens the window on tab n; sceneId is used only by tab 2 to pick the first room shown.
    /// </summary>
    public void Open(int n, int sceneId = 0)
    {
        bgMask.SetActive(true);
        gameObject.SetActive(true);
        resultClose.gameObject.SetActive(false);
        resultClose.interactable = false;
        // Must be read before OnTabBtn moves to a shop scene, otherwise Close would return to the
        // shop scene itself.
        fromSceneID = SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID;

        Open();

        // Puts every tab in its unselected state, because the reset of page below stops OnTabBtn
        // from clearing the old tab.
        for (int i = 0; i < tabSelect.Length; i++)
        {
            tabSelect[i].SetActive(false);
        }
        for (int i = 0; i < tabImages.Length; i++)
        {
            tabImages[i].color = colors[0];
            tabStrs[i].color = colors[2];
        }
        // Forces OnTabBtn to rebuild even when n equals the tab used the last time the window was
        // open.
        page = -1;
        OnTabBtn(n, sceneId);

        // The mask stays active only while the tab is being built.
        bgMask.SetActive(false);
        RefreshCurrency();
    }
    /// <summary>
    /// Tab button entry point; passing 0 makes tab 2 start from the room after the current one.
    /// </summary>
    public void OnTabBtnClick(int n)
    {
        OnTabBtn(n, 0);
    }
    /// <summary>
    /// Switches tab and rebuilds its content; when n is already the active tab, only the switch
    /// sound plays.
    /// </summary>
    public void OnTabBtn(int n, int sceneId)
    {
        if (page != n)
        {
            // Clears the price panel, the selection and the 3D previews left by the previous tab
            // before the new tab is built.
            buyGrid.gameObject.SetActive(false);
            fishItemSelect = null;
            selectId = 0;
            if(d3Exhibition != null)
            {
                d3Exhibition.DeleteSpecialFish();
                d3Exhibition.DeleteSpecialDecorate();
            }
            // Skipped when no tab is highlighted yet, as after Open.
            if (page != -1)
            {
                tabSelect[page].SetActive(false);
                tabImages[page].color = colors[0];
                tabStrs[page].color = colors[2];
            }
            page = n;
            tabSelect[page].SetActive(true);
            tabImages[page].color = colors[1];
            tabStrs[page].color = colors[3];
            // Hides every tab panel and currency group; the case below turns on the one it needs.
            for (int i = 0; i < tabGo.Length; i++)
            {
                tabGo[i].SetActive(false);
            }
            for (int i = 0; i < currencyGos.Length; i++)
            {
                currencyGos[i].SetActive(false);
            }
            Utility.DestoryAllChild(scroll.content);
            switch (page)
            {
                // Tab 0 uses scene 1000 and tab 1 uses scene 1003. The cast needs ShowScene to be
                // a D3SceneShop once MoveToScene returns.
                case 0:
                    {
                        SingleTonBase<D3SceneManager>.Instance.MoveToScene(1000);
                        d3Exhibition = ((D3SceneShop)SingleTonBase<D3SceneManager>.Instance.ShowScene).D3Exhibition;
                        // Hides the scene objects listed in hideGos while the exhibition is used
                        // for previews.
                        for (int i = 0; i < d3Exhibition.hideGos.Length; i++)
                        {
                            d3Exhibition.hideGos[i].SetActive(false);
                        }
                        ShowExhibitionInfo();
                        tabGo[0].SetActive(true);
                        currencyGos[0].SetActive(true);
                        charm.transform.parent.gameObject.SetActive(false);
                        break;
                    }
                case 1:
                    {
                        SingleTonBase<D3SceneManager>.Instance.MoveToScene(1003);
                        d3Exhibition = ((D3SceneShop)SingleTonBase<D3SceneManager>.Instance.ShowScene).D3Exhibition;
                        for (int i = 0; i < d3Exhibition.hideGos.Length; i++)
                        {
                            d3Exhibition.hideGos[i].SetActive(false);
                        }
                        ShowExhibitionInfo();
                        tabGo[0].SetActive(true);
                        currencyGos[0].SetActive(true);
                        charm.transform.parent.gameObject.SetActive(false);
                        break;
                    }
                // Room unlock tab. showSceneId must be set before ShowSceneBtn and ShowSceneInfo
                // read it.
                case 2:
                    tabGo[1].SetActive(true);
                    currencyGos[1].SetActive(true);
                    if (sceneId != 0)
                    {
                        // A requested room is clamped to the range from 1 to the last scene id, so
                        // an out-of-range id shows the nearest end.
                        showSceneId = Mathf.Clamp(sceneId, 1, DataManagerBase<RoomDataManager, RoomVO>.Instance.GetLastSceneID());
                    }
                    else
                    {
                        // With no requested room, shows the next room: RoomID 3 gives 4. If the
                        // last scene id is 4 and RoomID is 4, the value 5 is clamped back to 4.
                        showSceneId = AquariumMainGame.Instance.RoomID + 1;
                        showSceneId = Mathf.Clamp(showSceneId, 1, DataManagerBase<RoomDataManager, RoomVO>.Instance.GetLastSceneID());
                    }
                    ShowSceneBtn();
                    ShowSceneInfo();
                    charm.transform.parent.gameObject.SetActive(true);
                    break;
            }
            // Runs after every real tab change so the guide can react to the new tab.
            SingleTonBase<GuideManager>.Instance.CheckGuide();
        }
        // Plays even when the tab did not change.
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)SoundEnum.场景切换).sound, 1f, false);
    }

    /// <summary>
    /// Rebuilds the item list for tabs 0 and 1 from the shop table, keeping only entries the player
    /// can still buy.
    /// </summary>
    private void ShowExhibitionInfo()
    {
        Utility.DestoryAllChild(buyGrid);
        Utility.DestoryAllChild(scroll.content);
        fishShopDatas.Clear();

        // The second argument is page + 2, so tab 0 reads group 2 and tab 1 reads group 3 of type
        // 2.
        List<FishShopData> fishShopDatas1 = DataManagerBase<FishShopDataManager, FishShopVO>.Instance.GetFishShopDatasByType(2, page + 2);
        for (int i = 0; i < fishShopDatas1.Count; i++)
        {
            ItemData itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(fishShopDatas1[i].itemId);
            int n = AquariumMainGame.Instance.GameBaginfo.GetBagItemNum((int)ItemTypeEnum.Decorate, fishShopDatas1[i].itemId);
            // An entry is kept only when its room is at or below the current RoomID and the owned
            // count is below the item's zhuangshiNum limit, so entries at the limit drop out after
            // a purchase.
            if (fishShopDatas1[i].room <= AquariumMainGame.Instance.RoomID)
            {
                if (n < itemData.zhuangshiNum)
                {
                    fishShopDatas.Add(fishShopDatas1[i]);
                }
            }
        }

        // Ascending by the sort field.
        fishShopDatas.Sort((FishShopData a, FishShopData b) =>
        {
            return a.sort - b.sort;
        });

        // Number of rows is the ceiling of half the entries: 5 entries give 2 + 1 = 3 rows, and 4
        // entries give 2.
        int count = fishShopDatas.Count / 2;
        if (fishShopDatas.Count % 2 > 0)
        {
            count += 1;
        }
        scroll.Init(count);

        // With nothing left to buy, the exhibition shows the Sofa decorate instead of an empty
        // spot.
        if (count == 0)
        {
            d3Exhibition.DeleteSpecialDecorate();
            d3Exhibition.CreateSpecialDecorate((int)item3_007.Sofa);
        }
        // The slideUD indicators are always hidden for the exhibition tabs.
        ShowSlideLR(false);

    }
    private void ShowSlideLR(bool show)
    {
        for (int i = 0; i < slideUD.Length; i++)
        {
            slideUD[i].SetActive(show);
        }
    }

    /// <summary>
    /// After a buy, it compares the bag count with the item's maximum. Reaching it reopens the
    /// current tab so the list is rebuilt without the item; otherwise only the count label changes.
    /// Nothing happens when the item is not in the bag.
    /// </summary>
    private void BuyRefreshUI(FishItmeUI ui)
    {
        RandomDrop itemIdType = ui.GetItemIdType();
        BagItemData bagItemData = AquariumMainGame.Instance.GameBaginfo.GetBagItem(itemIdType.value, itemIdType.sn);
        if (bagItemData != null)
        {
            if (bagItemData.ItemSum >= ui.GetMaxNum())
            {
                Open(page);
            }
            else
            {
                ui.SetNum(bagItemData.ItemSum.ToString());
            }
        }
    }

    /// <summary>
    /// Item click handler. It also runs for the already selected item when buyGrid is empty,
    /// because ShowExhibitionInfo clears buyGrid after a purchase and the panel must come back.
    /// </summary>
    private void ShowFish(FishItmeUI itemUI)
    {
        if (selectId != itemUI.fishShopData.id || buyGrid.childCount == 0)
        {
            if (fishItemSelect != null)
            {
                fishItemSelect.ShowSelect(false);
            }
            selectId = itemUI.fishShopData.id;
            fishItemSelect = itemUI;
            itemUI.ShowSelect(true);
            buyGrid.gameObject.SetActive(true);
            RandomDrop fish = itemUI.GetItemIdType();
            // Only decorate and fish items get a 3D preview, each replacing the previous preview
            // of its own kind; other types show none.
            switch (fish.value)
            {
                case (int)ItemTypeEnum.Decorate:
                    {
                        d3Exhibition.DeleteSpecialDecorate();
                        d3Exhibition.CreateSpecialDecorate(fish.sn);
                        break;
                    }
                case (int)ItemTypeEnum.Fish:
                    {
                        d3Exhibition.DeleteSpecialFish();
                       d3Exhibition.CreateSpecialFish(fish.sn);
                        break;
                    }
            }

            ShowBuyInfo();
            SingleTonBase<GuideManager>.Instance.CheckGuide();

            // Sets up the result popup item ahead of time so Wait only has to animate it; the last
            // argument is true for fish.
            RandomDrop resultItem = fishItemSelect.GetItemIdType();
            resultItemUI.Init(resultItem.sn, FishItmeUI.UIType.Gang, 0, resultItem.value == (int)ItemTypeEnum.Fish);
        }
    }

    /// <summary>
    /// Replaces the price panel with one new BuyPriceUI built from buyPre, priced by the selected
    /// item's sell data; it does nothing when nothing is selected.
    /// </summary>
    private void ShowBuyInfo()
    {
        if (fishItemSelect != null)
        {
            Utility.DestoryAllChild(buyGrid);
            GameObject buyGo = UnityEngine.Object.Instantiate(buyPre, buyGrid);
            buyGo.SetActive(true);
            BuyPriceUI buyUI = buyGo.GetComponent<BuyPriceUI>();
            buyUI.Init(fishItemSelect.GetNewSellData());
            buyUI.SetOnClick(OnBuyClick, true);
        }
    }
    /// <summary>
    /// sellData.sn is the currency id and sellData.value the amount charged. A diamond price goes
    /// through RequestItemBuy first and deducts diamonds in its callback. Any other currency goes
    /// straight to the bag update.
    /// </summary>
    private void OnBuyClick(RandomDrop sellData)
    {

        RandomDrop itemData = fishItemSelect.GetItemIdType();
        ReqItemBuy pack = new ReqItemBuy()
        {
            ItemId = itemData.sn,
            ItemType = itemData.value
        };

        if (sellData.sn == (int)CurrencyType.钻石)
        {
            AquariumMainGame.Instance.RequestItemBuy(pack, () =>
            {
                // The local diamond balance is lowered only after the buy request reports success.
                AquariumMainGame.Instance.Zuan -= sellData.value;

                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)SoundEnum.购买商品).sound, 1f, false);

                // Adds one unit of the item to the bag. The list rebuild, the result popup and the
                // guide step all wait for the update callback, so the list reflects the new bag
                // count.
                ReqBagItemUpdate pack1 = new ReqBagItemUpdate()
                {
                    ItemId = itemData.sn,
                    ItemSum = 1,
                    BagType = itemData.value
                };
                AquariumMainGame.Instance.RequestBagItemUpdate(pack1, () =>
                {
                    ShowExhibitionInfo();
                    StartCoroutine(Wait());
                    SingleTonBase<GuideManager>.Instance.AddGuideStep(false);
                });

                //数数埋点
                if (itemData.value == (int)ItemTypeEnum.Fish)
                {
                    // The analytics events are sent once the buy request succeeds, without waiting
                    // for the bag update.
                    TalkingDataGameAnalyticsSDK.BuyFishInManagerUI(itemData.sn);
                }
                else
                {
                    TalkingDataGameAnalyticsSDK.BuyDecorationInManagerUI(DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(itemData.sn));
                }
            });
        }
        else
        {
            // In this branch no buy request is sent; the sound, bag update and analytics start at
            // once.
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)SoundEnum.购买商品).sound, 1f, false);

            ReqBagItemUpdate pack1 = new ReqBagItemUpdate()
            {
                ItemId = itemData.sn,
                ItemSum = 1,
                BagType = itemData.value
            };
            AquariumMainGame.Instance.RequestBagItemUpdate(pack1, () =>
            {
                ShowExhibitionInfo();
                StartCoroutine(Wait());
                SingleTonBase<GuideManager>.Instance.AddGuideStep(false);
            });

            //数数埋点
            if (itemData.value == (int)ItemTypeEnum.Fish)
            {
                // Fish purchases send a single event; for decorations the event depends on which
                // currency was paid.
                TalkingDataGameAnalyticsSDK.BuyFishInManagerUI(itemData.sn);
            }
            else
            {
                ItemData itemData1 = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(itemData.sn);
                if (sellData.sn == (int)CurrencyType.鱼市币)//鱼展区商店金币
                {
                    TalkingDataGameAnalyticsSDK.BuyDecorationInManagerUI_Coin();
                }
                else if (sellData.sn == (int)CurrencyType.水族币)//兑换劵、装饰品区商店金币
                {
                    TalkingDataGameAnalyticsSDK.BuyDecorationInManagerUI_Duihuanquan();
                }
            }
        }
    }

    /// <summary>
    /// Purchase result popup. The UI stays locked while the item scales from 0 to 1.5 over 0.5 s.
    /// The 0.6 s wait outlasts the tween, and only then is the close button made interactable.
    /// </summary>
    IEnumerator Wait()
    {
        UIWindowManager.Instance.Lock();
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)UISound.祝贺字样出现).sound, 1f, false);
        resultClose.gameObject.SetActive(true);
        resultItemUI.RectTrans.localScale = Vector3.zero;
        resultItemUI.RectTrans.DOScale(1.5f, 0.5f);
        yield return new WaitForSeconds(0.6f);
        UIWindowManager.Instance.Open();
        resultClose.interactable = true;
    }

    #region 场景解锁
    /// <summary>
    /// Room currently shown on tab 2, kept between 1 and the last scene id.
    /// </summary>
    private int showSceneId;
    /// <summary>
    /// Hides all condition groups and the buy panel, then shows the room's icon and name.
    /// Conditions appear only for the room whose unlockRoom equals the current RoomID. A later room
    /// shows a hint text. An earlier room shows only its icon and name.
    /// </summary>
    private void ShowSceneInfo()
    {
        for (int i = 0; i < tiaoJianGos.Length; i++)
        {
            tiaoJianGos[i].SetActive(false);
        }
        sceneBuyUI.gameObject.SetActive(false);
        RoomData room = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(showSceneId);
        sceneIocn.sprite = Utility.LoadFromResource<Sprite>(room.tipsIcon);
        sceneName.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(room.name2);
        if (room.unlockRoom == AquariumMainGame.Instance.RoomID)
        {
            tiaoJianGos[0].SetActive(true);
            tiaoJianGos[2].SetActive(true);
            // Each progress text is "have/need", with the "/need" part colored by a rich text tag,
            // e.g. a score of 120 against 200 shows 120/200.
            sceneMeili.text = AquariumMainGame.Instance.RankInfo.MyBest.Score + "<color=#06AFD5>/" + room.unlockRoom1 + "</color>";
            // The fish count sums ItemSum over all bag fish: 3 of 5 needed shows 3/5 and keeps the
            // goto button visible. A requirement of 0 hides the whole row.
            if (room.unlockFIshesNum > 0)
            {
                int count = 0;
                for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.FishDatas.Count; i++)
                {
                    count += AquariumMainGame.Instance.GameBaginfo.FishDatas[i].ItemSum;
                }
                sceneYu.text = count + "<color=#06AFD5>/" + room.unlockFIshesNum + "</color>";
                gob_yu.SetActive(true);
                gotoFish.gameObject.SetActive(count < room.unlockFIshesNum);
            }
            else
            {
                gob_yu.SetActive(false);
            }
            if (room.unlockOrnamentsNum > 0)
            {
                int count = 0;
                for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.ItemDatas.Count; i++)
                {
                    ItemData itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemId);
                    // Decorations count every bag item whose groupId is not 9; items with groupId
                    // 9 are counted only in the separate row below.
                    if (itemData.groupId != 9)
                    {
                        count += AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemSum;
                    }
                }
                sceneZhuangshi.text = count + "<color=#06AFD5>/" + room.unlockOrnamentsNum + "</color>";
                gob_zhuangshi.SetActive(true);
                gotoZhuangshi.gameObject.SetActive(count < room.unlockOrnamentsNum);
            }
            else
            {
                gob_zhuangshi.SetActive(false);
            }
            if (room.unlockDinosaursNum > 0)
            {
                int count = 0;
                for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.ItemDatas.Count; i++)
                {
                    ItemData itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemId);
                    if (itemData.groupId == 9)
                    {
                        count += AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemSum;
                    }
                }
                sceneLonggu.text = count + "<color=#06AFD5>/" + room.unlockDinosaursNum + "</color>";
                gob_long.SetActive(true);
                gotoLonggu.gameObject.SetActive(count < room.unlockDinosaursNum);
            }
            else
            {
                gob_long.SetActive(false);
            }
            // Unlock price, shown as a plain number.
            sceneJinbi.text = room.unlockPrice.ToString();
        }
        else if (room.unlockRoom > AquariumMainGame.Instance.RoomID)
        {
            // Room further ahead: groups 0 and 1 with the room's unlockNo hint text instead of
            // progress.
            tiaoJianGos[0].SetActive(true);
            tiaoJianGos[1].SetActive(true);
            sceneTishi.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(room.unlockNo);
        }
    }
    /// <summary>
    /// Sends the unlock request; the effect, scene change and gold deduction run only from its
    /// success callback.
    /// </summary>
    public void OnSceneBuyClick(RandomDrop price)
    {
        AquariumMainGame.Instance.RequestRoomUnlock(() =>
        {
            StartCoroutine(UnlockSceneIE(price));
        });
    }
    /// <summary>
    /// Locks the UI and shows the unlock effect for 1.5 s. It then closes this window, deducts
    /// price.value from gold and shows the buy scene for the RoomID at that moment.
    /// </summary>
    private IEnumerator UnlockSceneIE(RandomDrop price)
    {
        UIWindowManager.Instance.Lock();
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)SoundEnum.大活动_解锁新区域).sound, 1f, false);
        sceneBuyEffect.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        sceneBuyEffect.SetActive(false);
        // Close runs before ShowBuyScene, so the move back to fromSceneID happens first and the
        // buy scene is shown after it.
        Close();
        TalkingDataGameAnalyticsSDK.UnlockHome(AquariumMainGame.Instance.RoomID);
        AquariumMainGame.Instance.ReduceGold(price.value);
        SingleTonBase<D3SceneManager>.Instance.ShowBuyScene(AquariumMainGame.Instance.RoomID);
    }
    #endregion

    #region 场景左右按钮
    /// <summary>
    /// Steps the shown room by num and clamps it, so a step past either end stays on that end; the
    /// buttons and info are then refreshed.
    /// </summary>
    private void OnSceneBtnClick(int num)
    {
        showSceneId += num;
        showSceneId = Mathf.Clamp(showSceneId, 1, DataManagerBase<RoomDataManager, RoomVO>.Instance.GetLastSceneID());
        ShowSceneBtn();
        ShowSceneInfo();
    }
    /// <summary>
    /// The right arrow is hidden on the last scene id and the left arrow on room 1.
    /// </summary>
    private void ShowSceneBtn()
    {
        sceneBtnLR[1].gameObject.SetActive(showSceneId < DataManagerBase<RoomDataManager, RoomVO>.Instance.GetLastSceneID());
        sceneBtnLR[0].gameObject.SetActive(showSceneId > 1);
    }
    #endregion
}
