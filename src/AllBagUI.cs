/*
 * Shows the tanks of the current scene as tabs and the selected tank's slots. Below them sits a
 * two-column scrolling bag list: fish on page 0, decorations on page 1. Items move between bag and
 * tank by drag, by click, or by clicking a slot to take an item out. Open rebuilds the tabs
 * through ShowTabBtn, which selects one through OnTabBtn; that builds the slots in
 * ShowExhibitionData, and ShowFishData fills the bag list that the scroll view draws row by row
 * through OnItem. Each move sends a ReqExhibitionUpdate under a UI lock, and its reply callback
 * updates the bag data, the 3D tank, the slot views and the labels. The handlers share page,
 * d3Exhibition, bagDatas, fishItmeUIs (indexed by bag position), bagGangItemUIs (indexed by slot)
 * and dragTransform.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Google.Protobuf.Collections;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class AllBagUI : ObjectBase
{
    /// <summary>
    /// One button per tank of the shown scene, built by ShowTabBtn. Each button's GameObject name
    /// holds the tank id, which OnTabBtn and ShowTabBtnRedPoints parse back with int.Parse.
    /// </summary>
    private List<Button> tabBtns = new List<Button>();

    [SerializeField] private RectTransform fishGrid;
    [SerializeField] private GameObject fishPre;
    [SerializeField] private GameObject fishInfoPre;
    [SerializeField] private GameObject[] slideLR; //左右 提示
    [SerializeField] private RectTransform bagGrid;
    [SerializeField] private GameObject bagPre;
    [SerializeField] private GameObject bagKongPre;
    [SerializeField] private ScrollViewportExtendNew bagScrollRect;
    [SerializeField] private RectTransform dragGrid;
    [SerializeField] private RectTransform gangGrid;
    [SerializeField] private GameObject gangPre;
    [SerializeField] private Text name;
    [SerializeField] private Image[] numTu;
    [SerializeField] private Text num;
    [SerializeField] private Text yuNum;
    [SerializeField] private Text jinNum;
    [SerializeField] private Sprite[] tabSprites;
    [SerializeField] private Color[] tabColors;
    [SerializeField] private GameObject[] redPs;
    /// <summary>
    /// Index into tabBtns of the highlighted tab. ShowTabBtn sets it to -1, so its own call to
    /// OnTabBtn always counts as a change and rebuilds the slots.
    /// </summary>
    private int selectIndex;
    /// <summary>
    /// Tab to select on the next Open. It is reset to 0 when the scene changes, and replaced when
    /// BagFishItmeUI.exhibitionId names one of the tabs.
    /// </summary>
    private int lastIndex;
    private static int bagNum = 14;
    /// <summary>
    /// Slot views of the selected tank. List index i equals the slot's GameObject name and the
    /// index given to GetItemByIndex and GetExtraItem.
    /// </summary>
    private List<BagGangItemUI> bagGangItemUIs = new List<BagGangItemUI>();

    /// <summary>
    /// These three hold the values last written by ShowExhibitionInfo; OnTabBtn sets them back to
    /// -1 before showing another tank.
    /// </summary>
    private int lastFishNum = -1;
    private int lastFishProduce = -1;
    private int lastGoldProduce = -1;
    private int page;
    /// <summary>
    /// Scene id seen at the previous Open; a different id means the saved tab index belongs to
    /// another scene.
    /// </summary>
    private int lastRoom = 0;

    /// <summary>
    /// Bag item views keyed by bag data index, filled by OnItem as rows are drawn. ItemBeginDrag,
    /// ItemOnDrop and the reply callbacks find views here through drag.Index or by scanning for an
    /// id.
    /// </summary>
    private List<FishItmeUI> fishItmeUIs = new List<FishItmeUI>();

    /// <summary>
    /// Bag entries of the current page that still have AvailableNum above zero, kept in bag order;
    /// OnItem reads them by index.
    /// </summary>
    private RepeatedField<BagItemData> bagDatas = new RepeatedField<BagItemData>();

    private AnimationCurve curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
    private List<Tween> tweens = new List<Tween>();

    private void Awake()
    {
        // Registering the row callback before any Init lets bagScrollRect draw rows through OnItem
        // from its first use.
        bagScrollRect.OnInitialzeItem = OnItem;
    }

    /// <summary>
    /// page is 0 for fish and 1 for decorations. ShowTabBtn runs first because it sets
    /// d3Exhibition, which the drop and click handlers use.
    /// </summary>
    public void Open(int page)
    {
        this.page = page;
        // A tab index from another scene is meaningless, so the selection restarts at the first
        // tab.
        if (lastRoom != D3SceneManager.Instance.ShowScene.SceneID)
        {
            lastIndex = 0;
            lastRoom = D3SceneManager.Instance.ShowScene.SceneID;
        }


        ShowTabBtn();

        // The fish list is loaded here once per Open. On page 1 OnTabBtn loads the list on each
        // tab change instead.
        switch (page)
        {
            case 0:
                ShowFishData();
                break;
        }

        ShowTabBtnRedPoints();
    }

    /// <summary>
    /// Each scroll row holds a FishItmeListUI with several item views. Row dataIndex shows bag
    /// entries dataIndex*2 + i, matching the two-per-row count set in ShowFishData. Example: row 3
    /// shows entries 6 and 7; with only 7 entries in bagDatas, its second view is hidden.
    /// </summary>
    void OnItem(GameObject go, int dataIndex)
    {
        int index = 0;
        dataIndex *= 2;
        FishItmeListUI itemTab = go.GetComponent<FishItmeListUI>();
        for (int i = 0; i < itemTab.fishItmeUIs.Count; i++)
        {
            index = dataIndex + i;
            if (index < bagDatas.Count)
            {
                itemTab.fishItmeUIs[i].MyGo.SetActive(true);
                // The view's name becomes its bag index.
                itemTab.fishItmeUIs[i].MyGo.name = index.ToString();
                var itemUI = itemTab.fishItmeUIs[i];
                itemUI.Init(bagDatas[index], FishItmeUI.UIType.Bag,isFish);
                itemUI.SetOnClick(ItemOnClick);

                // Init stores the bag index that ItemBeginDrag and ItemOnDrop read back as
                // drag.Index. The scroll rect and the three drag callbacks are handed to the drag
                // component here.
                var drag = itemTab.fishItmeUIs[i].MyGo.GetComponent<UIDrag>();
                drag.Init(index);
                drag.SetData(bagScrollRect.scrollRect, ItemBeginDrag, ItemDragMove, ItemDragEnd); //拖动
                drag.SetCanSlide(true);

                // Views already recorded for this index are replaced in place; new ones are
                // appended.
                if (index < fishItmeUIs.Count)
                {
                    fishItmeUIs[index] = itemUI;
                }
                else
                {
                    fishItmeUIs.Add(itemUI);
                }
            }
            else
            {
              itemTab.fishItmeUIs[i].MyGo.SetActive(false);
            }
        }
    }
    
    
    /// <summary>
    /// Passed to every bag item view's Init; set to true only while page 0 is loaded.
    /// </summary>
    private bool isFish = false; //是否是鱼
    /// <summary>
    /// Copies the page's list from GameBaginfo, removes entries with nothing available, and
    /// restarts the scroll view. Decorations placed in a tank are given AvailableNum -1 by
    /// ItemOnDrop, so they drop out of this list.
    /// </summary>
    void ShowFishData()
    {
        isFish = false;
        bagDatas.Clear();
        switch (page)
        {
            case 0:
                bagDatas.AddRange(AquariumMainGame.Instance.GameBaginfo.FishDatas);
                isFish = true;
                break;
            case 1:
                bagDatas.AddRange(AquariumMainGame.Instance.GameBaginfo.ItemDatas);
                isFish = false;
                break;
        }

        Utility.DestoryAllChild(bagGrid);
        // Walking backwards lets RemoveAt run without skipping the entry that slides into the
        // removed place.
        for (int i = bagDatas.Count - 1; i >= 0; i--)
        {
            if (bagDatas[i].AvailableNum <= 0)
            {
                bagDatas.RemoveAt(i);
            }
        }

      
        // Rows round up: 7 entries give 7/2 = 3, plus 1 for the remainder, so 4 rows with the last
        // one half filled.
        int allCount = bagDatas.Count/2;
        if (bagDatas.Count%2 > 0)
        {
            allCount++;
        }

        // Clearing before Init lets OnItem rebuild the index-to-view list for the new data.
        fishItmeUIs.Clear();
        bagScrollRect.Init(allCount);
    }

    /// <summary>
    /// Builds one button per exhibition id of the scene's room data, all in the unselected sprite
    /// and colour, then selects one.
    /// </summary>
    void ShowTabBtn()
    {
        var roomData = D3SceneManager.Instance.ShowScene.RoomData;
        selectIndex = -1;
        Utility.DestoryAllChild(gangGrid);
        tabBtns.Clear();
        for (int i = 0; i < roomData.exhibition.Length; i++)
        {
            // A copy of i is made because the lambda would otherwise capture the single loop
            // variable shared by every iteration.
            int index = i;

            GameObject btnGo = GameObject.Instantiate(gangPre, gangGrid);
            btnGo.SetActive(true);
            btnGo.name = roomData.exhibition[i].ToString();
            Button btn = btnGo.GetComponent<Button>();
            Text name1 = btnGo.transform.Find("name").GetComponent<Text>();
            Image img = btnGo.transform.Find("Image").GetComponent<Image>();
            
            ExhibitionData exhibitionData =
                ExhibitionDataManager.Instance.GetExhibitionData(roomData.exhibition[i]);
            name1.text = LanguageDataManager.Instance.GetLanguage(exhibitionData.name);
            img.sprite = tabSprites[0];
            name1.color = tabColors[0];
            btn.AddListener(() => { OnTabBtn(index); }, 7);
            tabBtns.Add(btn);
        }


        // A tank requested through BagFishItmeUI.Open is matched by button name. The static is
        // then set back to 0, so later Opens fall back to lastIndex. If no tab matches, lastIndex
        // is left as it was.
        if (BagFishItmeUI.exhibitionId != 0)
        {
            string exId = BagFishItmeUI.exhibitionId.ToString();
            for (int i = 0; i < tabBtns.Count; i++)
            {
                if (tabBtns[i].name == exId)
                {
                    lastIndex = i;
                    break;
                }
            }

            BagFishItmeUI.exhibitionId = 0;
        }

        // selectIndex is -1 at this point, so this call always highlights the tab and builds its
        // slots.
        OnTabBtn(lastIndex);
    }

    /// <summary>
    /// Clicks on the tab already selected do nothing. Otherwise the old tab is restyled, the new
    /// one highlighted, the cached counts reset, and the slots rebuilt for the tank id parsed from
    /// the button name. On page 1 the bag list is also reloaded.
    /// </summary>
    void OnTabBtn(int index)
    {
        if (selectIndex != index)
        {
            if (selectIndex != -1)
            {
                tabBtns[selectIndex].transform.Find("name").GetComponent<Text>().color = tabColors[0];
                tabBtns[selectIndex].transform.Find("Image").GetComponent<Image>().sprite = tabSprites[0];
            }

            selectIndex = index;
            lastIndex = index;

            tabBtns[selectIndex].transform.Find("name").GetComponent<Text>().color = tabColors[1];
            tabBtns[selectIndex].transform.Find("Image").GetComponent<Image>().sprite = tabSprites[1];
            lastFishNum = -1;
            lastFishProduce = -1;
            lastGoldProduce = -1;
            ShowExhibitionData(int.Parse(tabBtns[selectIndex].name));

            switch (page)
            {
                case 1:
                    ShowFishData();
                    break;
            }
        }
    }




    /// <summary>
    /// If the slot holds a fish, the slot's children are replaced with a fresh info view of that
    /// fish id, and PlayAct gets false. If it is empty, PlayAct gets true and the children are
    /// left, so RemoveItemOnClick clears the grid itself. show adds ShowPlayEffect after a
    /// placement.
    /// </summary>
    void ShowNewFishItem(int index, bool show = false)
    {
        var fishExhibition = d3Exhibition.GetItemByIndex(index);
        if (fishExhibition != null)
        {
            Utility.DestoryAllChild(bagGangItemUIs[index].grid);
            GameObject tempFishObj = Utility.NewGameUIKeepPrefReal(fishInfoPre, bagGangItemUIs[index].grid);
            tempFishObj.SetActive(true);
            FishItmeUI fishItmeUI = tempFishObj.GetComponent<FishItmeUI>();
            fishItmeUI.Init(fishExhibition.Id, FishItmeUI.UIType.Gang, 0, true);
            bagGangItemUIs[index].PlayAct(false);

            if (show)
            {
                bagGangItemUIs[index].ShowPlayEffect();
            }
        }
        else
        {
            bagGangItemUIs[index].PlayAct(true);
        }
    }

    /// <summary>
    /// Same as ShowNewFishItem, but for the decoration at the slot, read with GetExtraItem and
    /// initialised with false as the last flag.
    /// </summary>
    void ShowNewItem(int index, bool show = false)
    {
        var item = d3Exhibition.GetExtraItem(index);
        if (item != null)
        {
            Utility.DestoryAllChild(bagGangItemUIs[index].grid);
            GameObject tempFishObj = Utility.NewGameUIKeepPrefReal(fishInfoPre, bagGangItemUIs[index].grid);
            tempFishObj.SetActive(true);
            FishItmeUI fishItmeUI = tempFishObj.GetComponent<FishItmeUI>();
            fishItmeUI.Init(item.Id, FishItmeUI.UIType.Gang, 0, false);
            bagGangItemUIs[index].PlayAct(false);
            if (show)
            {
                bagGangItemUIs[index].ShowPlayEffect();
            }
        }
        else
        {
            bagGangItemUIs[index].PlayAct(true);
        }
    }


    #region 鱼缸展览

    void ShowSlideLR(bool show)
    {
        for (int i = 0; i < slideLR.Length; i++)
        {
            slideLR[i].SetActive(show);
        }
    }

    /// <summary>
    /// Finds the D3Exhibition in the shown scene whose ExhibitionId matches the tab and stores it
    /// in d3Exhibition. Every later placement and removal goes through that field.
    /// </summary>
    void ShowExhibitionData(int exhibitionId)
    {
        d3Exhibition = Array.Find(D3SceneManager.Instance.ShowScene.GetComponentsInChildren<D3Exhibition>(),
            e => e.ExhibitionId == exhibitionId);
        name.text = LanguageDataManager.Instance.GetLanguage(d3Exhibition.ExhibitionData.name);

        // The tank's slots: one per fish it takes on the fish page, one per decoration point on the
        // decoration page, each named by its index.
        int count = page == 0 ? d3Exhibition.ExhibitionData.fishMax : d3Exhibition.DecorateDatas.Length;
        // Old slots are destroyed and the list cleared together, so slot i stays at list index i.
        Utility.DestoryAllChild(fishGrid);
        bagGangItemUIs.Clear();
        for (int i = 0; i < count; i++)
        {
            GameObject slotGo = GameObject.Instantiate(fishPre, fishGrid);
            slotGo.SetActive(true);
            slotGo.name = i.ToString();
            BagGangItemUI slot = slotGo.GetComponent<BagGangItemUI>();
            // Every slot sends drops to ItemOnDrop and clicks to RemoveItemOnClick, which identify
            // the slot by its name or index.
            slot.onDrop = ItemOnDrop;
            slot.SetOnClick(RemoveItemOnClick);
            bagGangItemUIs.Add(slot);
            if (page == 0)
            {
                ShowNewFishItem(i);
            }
            else
            {
                ShowNewItem(i);
            }
        }

        // Three slots are in view (SetFishScrollViewPos); more show the left and right hints.
        ShowSlideLR(count > 3);
        ShowExhibitionInfo();
    }

    #endregion

    #region 鱼缸数据

    /// <summary>
    /// Example: with 3 fish in a tank that takes 6, the label reads "3/6" and every numTu image
    /// fills to 0.5. Produce values are rounded by Utility.Round before display.
    /// </summary>
    void ShowExhibitionInfo()
    {
        // The fish in the tank against the fish it takes, and what its fish and decorations produce
        // (the gold and fish a visit pays, CoinManager.GetTicket).
        Commodity produce = SingleTonBase<CoinManager>.Instance.GetTicket(d3Exhibition.ExhibitionInfo);
        lastFishNum = d3Exhibition.ExhibitionInfo.Items.Count;
        lastFishProduce = Utility.Round(produce.fish);
        lastGoldProduce = Utility.Round(produce.gold);
        num.text = lastFishNum + "/" + d3Exhibition.ExhibitionData.fishMax;
        for (int i = 0; i < numTu.Length; i++)
        {
            numTu[i].fillAmount = (float)lastFishNum / d3Exhibition.ExhibitionData.fishMax;
        }

        yuNum.text = lastFishProduce.ToString();
        jinNum.text = lastGoldProduce.ToString();
    }

    #endregion

    #region 放置装饰物

    /// <summary>
    /// Clone that follows the pointer while an item is dragged. ItemBeginDrag creates it,
    /// ItemOnDrop or ItemDragEnd destroys it, and it is null when no drag is in progress.
    /// </summary>
    private RectTransform dragTransform;
    /// <summary>
    /// The tank of the selected tab, set by ShowExhibitionData.
    /// </summary>
    private D3Exhibition d3Exhibition;

    /// <summary>
    /// The target slot comes from the dropped-on slot's name and the dragged item from
    /// fishItmeUIs[drag.Index]. bagItem is read from the bag by id and sn; only the decoration
    /// branch uses it, for ItemId and Uuid.
    /// </summary>
    void ItemOnDrop(BagGangItemUI ui, UIDrag drag)
    {
        DebugUtil.Log("ItemOnDrop================ " + ui.name);
        int index = int.Parse(ui.name); //要放的位置
        var itemUI = fishItmeUIs[drag.Index];
        var itemData = itemUI.GetItemIdType();
        var bagItem = AquariumMainGame.Instance.GameBaginfo.GetBagItem(itemData.value, itemData.sn);

        switch (page)
        {
            case 0: //鱼

                // A fish already in the slot is replaced in two requests. The old fish is removed
                // first (ItemNum -1), and only when that reply arrives is it returned to the bag
                // and the new fish added. The second request therefore never goes out unless the
                // first succeeds.
                var fishExhibition = d3Exhibition.GetItemByIndex(index);
                if (fishExhibition != null)
                {
                    //替换

                    //替换前先判断鱼的类型，如果是一样的，就不修改。
                    if (fishExhibition.Id == itemData.sn)
                    {
                        return;
                    }

                    var reqExhibitionUpdateDown = new ReqExhibitionUpdate()
                    {
                        ItemId = fishExhibition.Id,
                        ItemIndex = fishExhibition.Index,
                        ItemNum = -1,
                        ExhibitionId = d3Exhibition.ExhibitionId,
                    };

                    UIWindowManager.Instance.Lock();
                    AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdateDown, () =>
                    {
                        //将数据放到背包
                        RandomDrop data = new RandomDrop();
                        data.sn = reqExhibitionUpdateDown.ItemId;
                        data.value = 1;
                        // dnum is the value ChangBagItem returns for the returned fish; the code
                        // below compares it with 1 and also shows it as that fish's count.
                        int dnum = AquariumMainGame.Instance.GameBaginfo.ChangBagItem(data, 1);

                        var reqExhibitionUpdate = new ReqExhibitionUpdate()
                        {
                            ItemId = itemData.sn,
                            ItemIndex = index,
                            ItemNum = 1,
                            ExhibitionId = d3Exhibition.ExhibitionId,
                        };
                        UIWindowManager.Instance.Lock();
                        AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdate, () =>
                        {
                            //放入 背包
                            int num = AquariumMainGame.Instance.GameBaginfo.ChangBagItem(itemData, -1);
                            // When either count hits its edge (dnum 1 or num 0), the list gains or
                            // loses an entry, so it is rebuilt. Otherwise the dragged view and
                            // every view of the returned species get their new counts in place.
                            if (dnum == 1) //打折1个 把自己消耗完 背包鱼没了
                            {
                                ShowFishData();
                            }
                            else if (num == 0)
                            {
                                ShowFishData();
                            }
                            else
                            {
                                itemUI.SetNum(num);
                                //把原来的背包 也修改掉
                                for (int i = 0; i < fishItmeUIs.Count; i++)
                                {
                                    var bagUI = fishItmeUIs[i];
                                    if (bagUI.GetItemIdType().sn == reqExhibitionUpdateDown.ItemId)
                                    {
                                        bagUI.SetNum(dnum);
                                    }
                                }
                            }

                            d3Exhibition.ShowFish();
                            ShowNewFishItem(index, true);
                            ShowExhibitionInfo();
                            TalkingDataGameAnalyticsSDK.OperateFishInManagerUI();
                            ShowTabBtnRedPoints();
                        });
                    });
                    // The sound, DragState and clone removal run at once, before the server reply;
                    // the reply callback does the data and view updates later.
                    AudioController.Instance.SoundPlay(
                        DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(211)
                            .sound); //频频UI放入成功
                    drag.DragState = UIDragState.DragIn;
                    DestroyImmediate(dragTransform.gameObject);
                    dragTransform = null;
                }
                else
                {
                    // Empty slot: a single add request, and the bag count drops by one when it
                    // succeeds.
                    ReqExhibitionUpdate reqExhibitionUpdate = new ReqExhibitionUpdate()
                    {
                        ItemId = itemData.sn,
                        ItemIndex = index,
                        ItemNum = 1,
                        ExhibitionId = d3Exhibition.ExhibitionId,
                    };
                    UIWindowManager.Instance.Lock();
                    AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdate, () =>
                    {
                        //放入 背包
                        int num = AquariumMainGame.Instance.GameBaginfo.ChangBagItem(itemData, -1);
                        if (num == 0)
                        {
                            ShowFishData();
                        }
                        else
                        {
                            itemUI.SetNum(num);
                        }

                        d3Exhibition.ShowFish();
                        ShowNewFishItem(index);
                        ShowExhibitionInfo();
                        TalkingDataGameAnalyticsSDK.OperateFishInManagerUI();
                        ShowTabBtnRedPoints();
                    });
                    AudioController.Instance.SoundPlay(
                        DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(211)
                            .sound); //频频UI放入成功
                    drag.DragState = UIDragState.DragIn;
                    DestroyImmediate(dragTransform.gameObject);
                    dragTransform = null;
                }

                break;

            // For decorations, one request carries a list of extras. The old decoration's removal
            // (ItemNum -1, with its Uuid) comes first, then the bag item's placement at the slot.
            // The request's own ItemId and ItemNum are 0.
            case 1: //装饰

                var extra = d3Exhibition.GetExtraItem(index); //原先位置的数据
                var extras = new RepeatedField<ExhibitionExtraUpdate>();
                if (extra != null)
                {
                    //替换前先判断装饰物的类型，如果是一样的，就不修改。
                    if (extra.Id == itemData.sn)
                    {
                        return;
                    }

                    extras.Add(new ExhibitionExtraUpdate()
                    {
                        ItemId = extra.Id,
                        ItemNum = -1,
                        ItemIndex = extra.Index,
                        Uuid = extra.Uuid
                    });
                }

                extras.Add(new ExhibitionExtraUpdate()
                {
                    ItemId = bagItem.ItemId,
                    ItemNum = 1,
                    ItemIndex = index,
                    Uuid = bagItem.Uuid
                });

                var reqExhibitionUpdateItem = new ReqExhibitionUpdate()
                {
                    ItemId = 0,
                    ItemNum = 0,
                    ExhibitionId = d3Exhibition.ExhibitionId,
                };
                reqExhibitionUpdateItem.Extras.AddRange(extras);
                UIWindowManager.Instance.Lock();
                AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdateItem, () =>
                {
                    // One bag update is built per extra. A removed decoration goes back with
                    // Exhibition and Hall 0 and AvailableNum 1. The placed one is tagged with this
                    // tank and its SeneId and given AvailableNum -1, so ShowFishData leaves it out
                    // of the list.
                    List<BagItemData> list = new List<BagItemData>();
                    for (int i = 0; i < extras.Count; i++)
                    {
                        //把装饰物加入背包
                        BagItemData bagItemData = new BagItemData();
                        bagItemData.ItemId = extras[i].ItemId;
                        bagItemData.ItemSum = 1;
                        if (extras[i].ItemNum == -1)
                        {
                            bagItemData.Exhibition = 0;
                            bagItemData.Hall = 0;
                            bagItemData.AvailableNum = 1;
                        }
                        else
                        {
                            bagItemData.Exhibition = d3Exhibition.ExhibitionId;
                            bagItemData.Hall = d3Exhibition.SeneId;
                            bagItemData.AvailableNum = -1;
                        }

                        bagItemData.Uuid = extras[i].Uuid;
                        list.Add(bagItemData);
                    }

                    AquariumMainGame.Instance.GameBaginfo.BagItemUpdate(0, list);
                    ShowNewItem(index, true);
                    ShowFishData();
                    SingleTonBase<GuideManager>.Instance.AddGuideStep(true);
                    d3Exhibition.ShowDecorateItem();
                    ShowExhibitionInfo();
                    ShowTabBtnRedPoints();
                    TalkingDataGameAnalyticsSDK.OperateDecorateInManagerUI();
                });
                AudioController.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(211)
                    .sound); //频频UI放入成功
                drag.DragState = UIDragState.DragIn;

                DestroyImmediate(dragTransform.gameObject);
                dragTransform = null;
                break;
        }
    }

    /// <summary>
    /// Clicking a slot takes its item back to the bag; an empty slot returns at once without a
    /// request.
    /// </summary>
    void RemoveItemOnClick(int index)
    {
        switch (page)
        {
            case 0:

                var extra = d3Exhibition.GetItemByIndex(index);
                if (extra == null)
                {
                    return;
                }

                UIWindowManager.Instance.Lock();
                var reqExhibitionUpdate = new ReqExhibitionUpdate()
                {
                    ItemId = extra.Id,
                    ItemIndex = extra.Index,
                    ItemNum = -1,
                    ExhibitionId = d3Exhibition.ExhibitionId,
                };
                AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdate, () =>
                {
                    //放入 背包
                    RandomDrop data = new RandomDrop();
                    data.sn = reqExhibitionUpdate.ItemId;
                    data.value = 1;
                    int num = AquariumMainGame.Instance.GameBaginfo.ChangBagItem(data, 1);
                    // A result of 1 means the species was not listed before, so the list is
                    // rebuilt. Otherwise the count is patched on every view with that id.
                    if (num == 1)
                    {
                        ShowFishData();
                    }
                    else
                    {
                        for (int i = 0; i < fishItmeUIs.Count; i++)
                        {
                            var bagUI = fishItmeUIs[i];
                            if (bagUI.GetItemIdType().sn == reqExhibitionUpdate.ItemId)
                            {
                                bagUI.SetNum(num);
                            }
                        }
                    }

                    d3Exhibition.ShowFish();
                    ShowExhibitionInfo();
                    ShowTabBtnRedPoints();
                    // ShowNewFishItem is not called here, so the slot's item view is destroyed
                    // directly.
                    Utility.DestoryAllChild(bagGangItemUIs[index].grid);
          
                });
                break;

            case 1:
                var item = d3Exhibition.GetExtraItem(index);
                var extras = new RepeatedField<ExhibitionExtraUpdate>();
                if (item != null)
                {
                    extras.Add(new ExhibitionExtraUpdate()
                    {
                        ItemId = item.Id,
                        ItemNum = -1,
                        ItemIndex = item.Index,
                        Uuid = item.Uuid
                    });
                }
                else
                {
                    return;
                }

                UIWindowManager.Instance.Lock();
                var reqExhibitionUpdateItem = new ReqExhibitionUpdate()
                {
                    ItemId = 0,
                    ItemNum = 0,
                    ExhibitionId = d3Exhibition.ExhibitionId,
                };
                reqExhibitionUpdateItem.Extras.AddRange(extras);
                // The callback mirrors the decoration branch of ItemOnDrop, with only the removal
                // in the list.
                AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdateItem, () =>
                {
                    List<BagItemData> list = new List<BagItemData>();
                    for (int i = 0; i < extras.Count; i++)
                    {
                        //把装饰物加入背包
                        BagItemData bagItemData = new BagItemData();
                        bagItemData.ItemId = extras[i].ItemId;
                        bagItemData.ItemSum = 1;
                        if (extras[i].ItemNum == -1)
                        {
                            bagItemData.Exhibition = 0;
                            bagItemData.Hall = 0;
                            bagItemData.AvailableNum = 1;
                        }
                        else
                        {
                            bagItemData.Exhibition = d3Exhibition.ExhibitionId;
                            bagItemData.Hall = d3Exhibition.SeneId;
                            bagItemData.AvailableNum = -1;
                        }

                        bagItemData.Uuid = extras[i].Uuid;
                        list.Add(bagItemData);
                    }

                    AquariumMainGame.Instance.GameBaginfo.BagItemUpdate(0, list);
                    ShowNewItem(index);
                    ShowFishData();
                    // Clearing the grid after ShowNewItem leaves the slot without an item view.
                    Utility.DestoryAllChild(bagGangItemUIs[index].grid);
                    d3Exhibition.ShowDecorateItem();
                    ShowExhibitionInfo();
                    ShowTabBtnRedPoints();
                });
                break;
        }
    }

    #endregion

    #region 拖动物品

    /// <summary>
    /// The clone is made under dragGrid at the bag view's position. Its background has
    /// raycastTarget turned off so pointer raycasts pass through it to the slot below.
    /// </summary>
    void ItemBeginDrag(UIDrag drag)
    {
        GameObject dragGo = GameObject.Instantiate(fishItmeUIs[drag.Index].gameObject, dragGrid);
        dragGo.transform.Find("info/bg").GetComponent<Image>().raycastTarget = false;
        dragTransform = dragGo.GetComponent<RectTransform>();
        dragTransform.position = fishItmeUIs[drag.Index].Trans.position;
    }

    void ItemDragMove(UIDrag drag)
    {
        if (dragTransform)
        {
            // DragPos is added at every move, so it is used as the movement since the previous
            // call.
            dragTransform.anchoredPosition += drag.DragPos;
        }
    }

    /// <summary>
    /// If the clone still exists, the drop did not land on a slot, so the clone is removed here
    /// before the sound plays.
    /// </summary>
    void ItemDragEnd(UIDrag drag)
    {
        if (dragTransform)
        {
            DestroyImmediate(dragTransform.gameObject);
            dragTransform = null;
        }

        AudioController.Instance.SoundPlay(
            DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound); //频频UI错误
    }

    /// <summary>
    /// On page 0 the fish goes into the first empty slot from 0 up to fishMax - 1. Example: fishMax
    /// 4 with slots 0 and 1 filled sends index 2. The loop breaks after one request. With no empty
    /// slot, or on page 1, isPlay stays false and the second sound plays.
    /// </summary>
    void ItemOnClick(FishItmeUI ui)
    {
        //点击 自动放置
        bool isPlay = false;
        var itemData = ui.GetItemIdType();
        switch (page)
        {
            case 0: //鱼

                for (int j = 0; j < d3Exhibition.ExhibitionData.fishMax; j++)
                {
                    // Copied for the callback, which runs after the loop has ended.
                    int index = j;
                    if (d3Exhibition.GetItemByIndex(j) == null)
                    {
                        ReqExhibitionUpdate reqExhibitionUpdate = new ReqExhibitionUpdate()
                        {
                            ItemId = itemData.sn,
                            ItemIndex = index,
                            ItemNum = 1,
                            ExhibitionId = d3Exhibition.ExhibitionId,
                        };
                        UIWindowManager.Instance.Lock();
                        AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdate, () =>
                        {
                            //放入 背包
                            int num = AquariumMainGame.Instance.GameBaginfo.ChangBagItem(itemData, -1);
                            if (num == 0)
                            {
                                ShowFishData();
                            }
                            else
                            {
                                ui.SetNum(num);
                            }

                            d3Exhibition.ShowFish();
                            ShowNewFishItem(index, true);
                            ShowExhibitionInfo();
                            SingleTonBase<GuideManager>.Instance.AddGuideStep(true);
                            TalkingDataGameAnalyticsSDK.OperateFishInManagerUI();
                            ShowTabBtnRedPoints();
                            // Scrolling the slot strip happens after the reply, so the newly
                            // filled slot is brought into view.
                            SetFishScrollViewPos(index);
                        });
                        AudioController.Instance.SoundPlay(
                            DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(211).sound);
                        isPlay = true;
                        break;
                    }
                }

                break;
            case 1:

                break;
        }

        if (!isPlay)
        {
            AudioController.Instance.SoundPlay(
                DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound); //频频UI错误
        }
    }

    #endregion


    //设置滚动条位置 为了不抖动
    private void SetFishScrollViewPos(int index)
    {
        // Runs only with more than 3 slots. The target x is 0 for indexes below 3, else -186 *
        // (index - 1) + 93, clamped between 694 minus the grid width and 0. Example: index 4 gives
        // -186*3 + 93 = -465; with a grid width of 1300 the lower bound is -606, so the target
        // stays -465. The tween starts only if the target differs from the current x.
        if (bagGangItemUIs.Count > 3)
        {
            float minWidth = 694 - fishGrid.sizeDelta.x; //最小宽度 
            float minx = 0;
            float cur = fishGrid.anchoredPosition.x;
            if (index < 3)
            {
                minx = 0;
            }
            else
            {
                minx = -186 * (index - 1) + 93;
            }

            minx = Mathf.Clamp(minx, minWidth, 0);
            //滚动
            if (minx != cur)
            {
                Vector2 pos = new Vector2(minx, 0);
                fishGrid.DOAnchorPos(pos, 0.3f, false);
            }
        }
    }
    
    IEnumerator Wait()
    {
        yield return null;
        UIWindowManager.Instance.Open();
    }

    void OnEnable()
    {
    }


    /// <summary>
    /// ShowTabBtn rebuilds the list on the next Open.
    /// </summary>
    void OnDisable()
    {
        tabBtns.Clear();
    }

    /// <summary>
    /// Also run by BagFishItmeUI when bag info changes. The first pass runs only on page 1 and the
    /// second only on page 0; each sets every tab's redPoint child to bagRed, which is false in
    /// every iteration. redPs[1] and redPs[0] receive isRed, which is also false here.
    /// </summary>
    public void ShowTabBtnRedPoints()
    {
        bool isRed = false;
        bool bagRed = false;
  
        AquariumMainGame.Instance.GameBaginfo.IsCanUseItem(0);
        AquariumMainGame.Instance.GameBaginfo.IsCanUseItem(1);
        for (int i = 0; i < tabBtns.Count; i++)
        {
            bagRed = false;
            int exhibitionId = int.Parse(tabBtns[i].name);
            if (page == 1)
            {
                tabBtns[i].transform.Find("redPoint").gameObject.SetActive(bagRed);
            }
           
        }

        redPs[1].SetActive(isRed);
     
        //////////////////////////////////////////////////////// 用来显示 鱼背包的
        isRed = false;
        for (int i = 0; i < tabBtns.Count; i++)
        {
            bagRed = false;
            int exhibitionId = int.Parse(tabBtns[i].name);

            if (page == 0)
            {
                tabBtns[i].transform.Find("redPoint").gameObject.SetActive(bagRed);
            }
        }

        redPs[0].SetActive(isRed);
    }
}
