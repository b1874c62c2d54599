/*
 * Drives a decoration panel in two modes, shop and bag. Open picks the mode and always rebuilds
 * through OnTabBtn(0). OnTabBtn fills a grid with D3DecorateItemUI entries for the item type of
 * the chosen tab. Clicking an entry goes to ShopItemOnClick, which fills a detail popup. In shop
 * mode, OnBuyClick sends chained requests. The static selectItem is the state that the click,
 * popup and purchase steps share.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

//购买界面
public class D3DecorateShopUI : MonoBehaviour
{
    [SerializeField] GameObject pre;
    [SerializeField] GameObject xpre;
    [SerializeField] RectTransform grid;
    [SerializeField] Button buyGridClose;
    [SerializeField] GameObject buyGrid;
    [SerializeField] Text buyPrice;
    [SerializeField] Text buyName;
    [SerializeField] Text meiliText;
    [SerializeField] Image buyIocn;
    [SerializeField] GameObject[] buyType;
    [SerializeField] GameObject[] priceType;
    [SerializeField] Button buyBtn;
    [SerializeField] Text placeTips;
    [SerializeField] Image[] tabImages;
    [SerializeField] tabGezi[] geziImages;
    [SerializeField] Sprite[] tabSprites;
    [SerializeField] Sprite[] geziSprites;

    List<ItemData> itemDatas = new List<ItemData>();
    List<D3DecorateItemUI> itemUIs = new List<D3DecorateItemUI>();
    List<D3BagItemData> bagItems = new List<D3BagItemData>();
    List<D3BagItemData> showItems = new List<D3BagItemData>();
    /// <summary>
    /// Base x offset and y offset of the first grid cell; columns are 178.9 apart and rows 133.
    /// </summary>
    float intx = 100.4f;
    float inty = -67;
    /// <summary>
    /// Static, so one selection is shared by every instance of this panel. Open and a completed
    /// purchase clear it.
    /// </summary>
    public static D3DecorateItemUI selectItem;
    /// <summary>
    /// A value of -1 means no tab is highlighted, so the next OnTabBtn call always counts as a
    /// change.
    /// </summary>
    int page = 0;

    public enum UIType
    {
        Shop,
        Bag
    }

    UIType uIType;

    protected void Start()
    {
        buyBtn.AddListener(OnBuyClick, 7);
        buyGridClose.AddListener(CloseBuyPanel, 7);
    }

    void CloseBuyPanel()
    {
        // Shrinks the popup to 0.8 over 0.2 seconds, then hides it. ShopItemOnClick starts its
        // pop-in from that same 0.8 scale.
        buyGrid.transform.DOScale(Vector3.one * 0.8f, 0.2f).OnComplete(() => { buyGrid.gameObject.SetActive(false); });
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open(UIType type = UIType.Shop)
    {
        gameObject.SetActive(true);
        uIType = type;
        UIWindowManager.Instance.OpenBgMask();
        selectItem = null;
        // Clears the highlight left from the previous session before page is reset to -1.
        if (page != -1)
        {
            for (int i = 0; i < geziImages[page].gezi.Length; i++)
            {
                geziImages[page].gezi[i].sprite = geziSprites[0];
            }
        }

        page = -1;
        switch (type)
        {
            case UIType.Shop:
                buyBtn.gameObject.SetActive(true);
                placeTips.gameObject.SetActive(false);
                break;
            case UIType.Bag:
                buyBtn.gameObject.SetActive(false);
                placeTips.gameObject.SetActive(true);
                // Bag contents are fetched once per Open; later tab switches only filter this
                // list.
                bagItems = AquariumMainGame.Instance.GetBagItemDatas(0);
                break;
        }

        buyBtn.interactable = true;
        OnTabBtn(0);
    }

    public void OnTabBtn(int n)
    {
        // Choosing the tab that is already open rebuilds nothing; only the click sound plays.
        if (page != n)
        {
            if (page != -1)
            {
                for (int i = 0; i < geziImages[page].gezi.Length; i++)
                {
                    geziImages[page].gezi[i].sprite = geziSprites[0];
                }
            }

            page = n;
            for (int i = 0; i < geziImages[page].gezi.Length; i++)
            {
                geziImages[page].gezi[i].sprite = geziSprites[1];
            }

            switch (uIType)
            {
                case UIType.Shop:
                    itemDatas.Clear();
                    // Tab n shows items of type n+1, so tab 0 lists type 1.
                    itemDatas = ItemDataManager.Instance.GetItemAllDataByType(n + 1);
                    grid.anchoredPosition = Vector2.zero;
                    var hlg = grid.GetComponent<HorizontalLayoutGroup>();
                    // Later tabs get wider padding and spacing; any tab above 3 uses 300 padding
                    // and 500 spacing.
                    if (n == 0)
                    {
                        hlg.padding.left = 100;
                        hlg.padding.right = 100;
                        hlg.spacing = 150;
                    }
                    else if (n == 1)
                    {
                        hlg.padding.left = 150;
                        hlg.padding.right = 150;
                        hlg.spacing = 200;
                    }
                    else if (n == 2)
                    {
                        hlg.padding.left = 200;
                        hlg.padding.right = 200;
                        hlg.spacing = 250;
                    }
                    else if (n == 3)
                    {
                        hlg.padding.left = 350;
                        hlg.padding.right = 350;
                        hlg.spacing = 500;
                    }
                    else
                    {
                        hlg.padding.left = 300;
                        hlg.padding.right = 300;
                        hlg.spacing = 500;
                    }

                    ShowItemData();
                    break;
                case UIType.Bag:
                    showItems.Clear();
                    // Same mapping as shop mode: tab index plus one is the itemType kept in
                    // showItems.
                    int type = page + 1;
                    for (int i = 0; i < bagItems.Count; i++)
                    {
                        if (bagItems[i].itemData.itemType == type)
                        {
                            showItems.Add(bagItems[i]);
                        }
                    }

                    ShowBagData();
                    break;
            }
        }

        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(7).sound);
    }


    void ShowItemData()
    {
        // Old entries are destroyed and the popup hidden, so no stale selection stays visible.
        Utility.DestoryAllChild(grid);
        itemUIs.Clear();
        buyGrid.SetActive(false);
        for (int i = 0; i < itemDatas.Count; i++)
        {
            // Decorations the player already has are not instantiated, but i still counts them
            // when the position is worked out.
            if (!AquariumMainGame.Instance.IsHaveDecorate(itemDatas[i].id))
            {
                var obj = Instantiate(pre, grid);
                obj.SetActive(true);
                obj.name = obj.transform.GetSiblingIndex().ToString();
                var item = obj.GetComponent<D3DecorateItemUI>();
                item.Init(itemDatas[i], ShopItemOnClick);
                // Three columns per row; for example i = 4 gives x = 1 * 178.9 + 100.4 = 279.3 and
                // y = -67 - 1 * 133 = -200.
                item.RectTrans.anchoredPosition = new Vector2((i % 3) * 178.9f + intx, inty - (i / 3) * 133);
                itemUIs.Add(item);
            }
        }

        // While the guide is unfinished, it is checked again after the grid is built.
        if (!GuideManager.Instance.IsComplete)
        {
            StartCoroutine(CheckGuide());
        }
    }

    /// <summary>
    /// Locks the UI for half a second so the new entries exist before the guide looks for them,
    /// then reopens input.
    /// </summary>
    IEnumerator CheckGuide()
    {
        UIWindowManager.Instance.Lock();
        yield return new WaitForSeconds(0.5f);
        GuideManager.Instance.CheckGuide();
        UIWindowManager.Instance.Open();
    }

    void ShowBagData()
    {
        Utility.DestoryAllChild(grid);
        itemUIs.Clear();
        buyGrid.SetActive(false);
        for (int i = 0; i < showItems.Count; i++)
        {
            var obj = Instantiate(pre, grid);
            obj.SetActive(true);
            obj.name = obj.transform.GetSiblingIndex().ToString();
            var item = obj.GetComponent<D3DecorateItemUI>();
            item.Init(showItems[i], ShopItemOnClick);
            item.RectTrans.anchoredPosition = new Vector2((i % 3) * 178.9f + intx, inty - (i / 3) * 133);
            // Each entry is clicked in turn for as long as selectItem stays null, so the bag opens
            // with a selection when the click sets one.
            if (selectItem == null)
            {
                item.OnClick();
            }

            itemUIs.Add(item);
        }
    }

    void ShopItemOnClick(D3DecorateItemUI item)
    {
        // The previous entry is deselected first, so only one entry shows as selected.
        if (selectItem != null)
        {
            selectItem.EscSelect();
        }

        buyGrid.SetActive(true);
        buyGrid.transform.localScale = Vector3.one * 0.8f;
        // Input stays locked until the 0.2 second pop-in ends; then the guide is checked and input
        // is reopened.
        UIWindowManager.Instance.Lock();
        buyGrid.transform.DOScale(Vector3.one, 0.2f).OnComplete(() =>
        {
            GuideManager.Instance.CheckGuide();
            UIWindowManager.Instance.Open();
        });


        selectItem = item;
        buyName.text = string.Format(LanguageDataManager.Instance.GetLanguage(279),
            LanguageDataManager.Instance.GetLanguage(item.BagData.itemData.name));
        meiliText.text = "+" + item.BagData.itemData.charmValue;
        // Shows as many buyType markers as the item type number; itemType 3 turns on buyType[0] to
        // buyType[2] and hides the rest.
        for (int i = 0; i < buyType.Length; i++)
        {
            buyType[i].SetActive(i < item.BagData.itemData.itemType);
        }

        buyIocn.sprite = Utility.LoadFromResource<Sprite>(item.BagData.itemData.icon);
        buyIocn.SetNativeSize();
        buyIocn.rectTransform.localScale = new Vector3(item.BagData.itemData.showIconScale, item.BagData.itemData.showIconScale, item.BagData.itemData.showIconScale);
        buyIocn.rectTransform.anchoredPosition = new Vector2(item.BagData.itemData.showIconX, item.BagData.itemData.showIconY);
        switch (uIType)
        {
            case UIType.Shop:
                // A positive buyPrice means the item costs gold; otherwise buyPrice2 is shown
                // against Zuan. The price turns red when the balance is too low.
                if (item.BagData.itemData.buyPrice > 0)
                {
                    priceType[0].SetActive(true);
                    priceType[1].SetActive(false);
                    buyPrice.text = item.BagData.itemData.buyPrice.ToString();
                    buyPrice.color = AquariumMainGame.Instance.Gold >= item.BagData.itemData.buyPrice
                        ? Color.white
                        : Constant.redText;
                }
                else
                {
                    priceType[0].SetActive(false);
                    priceType[1].SetActive(true);
                    buyPrice.text = item.BagData.itemData.buyPrice2.ToString();
                    buyPrice.color = AquariumMainGame.Instance.Zuan >= item.BagData.itemData.buyPrice2
                        ? Color.white
                        : Constant.redText;
                }

                placeTips.text = LanguageDataManager.Instance.GetLanguage(30);
                placeTips.gameObject.SetActive(false);
                buyBtn.gameObject.SetActive(true);
                break;
            case UIType.Bag:
                // An exhibitionId of 0 hides the tip. Otherwise text 741 is filled with the names
                // of the room and the exhibition that the item's ids point to.
                if (item.BagData.exhibitionId == 0)
                {
                    placeTips.gameObject.SetActive(false);
                }
                else
                {
                    placeTips.gameObject.SetActive(true);
                    var langs = LanguageDataManager.Instance.GetLanguage(741);
                    var rooms = RoomDataManager.Instance.GetRoomData(item.BagData.sceneId);
                    var rname = LanguageDataManager.Instance.GetLanguage(rooms.name);
                    var exs = ExhibitionDataManager.Instance.GetExhibitionData(item.BagData.exhibitionId);
                    var ename = LanguageDataManager.Instance.GetLanguage(exs.name);
                    placeTips.text = string.Format(langs, rname, ename);
                }

                break;
        }
    }

    //购买物品
    void OnBuyClick()
    {
        // Does nothing until an entry has been selected.
        if (selectItem != null)
        {
            if (selectItem.BagData.itemData.buyPrice > 0)
            {
                if (AquariumMainGame.Instance.Gold >= selectItem.BagData.itemData.buyPrice)
                {
                    // Kept in a local because selectItem is set to null before the analytics call
                    // runs.
                    ItemData itemData = selectItem.BagData.itemData;
                    var reqItem = new ReqBagItemUpdate {ItemId = selectItem.BagData.itemData.id, ItemSum = 1};
                    // Disabled for the whole chain of requests so the item cannot be bought twice;
                    // only the final callback enables it again.
                    buyBtn.interactable = false;
                    // The gold is deducted through the money-change request first. The item is
                    // added to the bag only after that request calls back.
                    AquariumMainGame.Instance.RequestMoneyChange(100, -selectItem.BagData.itemData.buyPrice, (() =>
                    {
                        buyPrice.color = AquariumMainGame.Instance.Gold >= selectItem.BagData.itemData.buyPrice
                            ? Color.white
                            : Constant.redText;
                        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(8).sound);
                        AquariumMainGame.Instance.RequestBagItemUpdate(reqItem, () =>
                            {
                                buyBtn.interactable = true;
                                buyPrice.color = AquariumMainGame.Instance.Gold >= selectItem.BagData.itemData.buyPrice
                                    ? Color.white
                                    : Constant.redText;
                                // The bought entry leaves the grid, matching ShowItemData, which
                                // does not list owned decorations.
                                Destroy(selectItem.gameObject);
                                selectItem = null;

                                //本地添加任务
                                GuideManager.Instance.AddGuideStep(true);
                                //埋点
                                TalkingDataGameAnalyticsSDK.BuyDecorationInManagerUI(itemData);
                                CloseBuyPanel();
                            });
                    }));
                }
                else
                {
                    // Not enough gold plays sound 34 and sends no request.
                    AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(34).sound);
                }
            }
            else
            {
                int price = selectItem.BagData.itemData.buyPrice2;
                if (AquariumMainGame.Instance.Zuan >= price)
                {
                    buyBtn.interactable = false;
                    // Diamond purchases go through RequestItemBuy instead of a money-change
                    // request, then update the bag the same way.
                    ReqItemBuy reqItemBuy = new ReqItemBuy {ItemId = selectItem.BagData.itemData.id};
                    AquariumMainGame.Instance.RequestItemBuy(reqItemBuy, () =>
                    {
                        ItemData itemData = selectItem.BagData.itemData;
                        var reqItem = new ReqBagItemUpdate {ItemId = selectItem.BagData.itemData.id, ItemSum = 1};
                        AquariumMainGame.Instance.RequestBagItemUpdate(reqItem, () =>
                        {
                            buyBtn.interactable = true;
                            //本地添加任务
                            GuideManager.Instance.AddGuideStep(true);
                            //埋点
                            TalkingDataGameAnalyticsSDK.BuyDecorationInManagerUI(itemData);

                            Destroy(selectItem.gameObject);
                            selectItem = null;
                            CloseBuyPanel();
                        });
                        // Zuan is reduced locally here. This runs right after the bag update is
                        // sent, before that request calls back.
                        AquariumMainGame.Instance.Zuan -= price;
                        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(8).sound);
                    });
                }
                else
                {
                    AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(34).sound);
                }
            }
        }
    }
}
