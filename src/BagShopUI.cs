/*
 * Drives a two-tab shop panel. Tab 0 lists fish and tab 1 lists decoration items; each list is
 * filtered by the player's room and bag caps, sorted by its sort field and packed three per row
 * into a scroll view. Open resets every tab's look and forces a rebuild, OnTabBtn moves the
 * highlight and rebuilds, and OnItem fills each row when the scroll view asks. Clicking an entry
 * opens BuyConfirmUI, whose purchase callback BuyRefreshUI either updates the shown count or
 * rebuilds the list once the item reaches its cap.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using System;
using Protobuf;

/// <summary>
/// Groups the Image cells of one size-type button so they can be reskinned together.
/// </summary>
[Serializable]
public class tabGezi
{
    public UnityEngine.UI.Image[] gezi;
}

public class BagShopUI : ObjectBase
{
    [SerializeField]
    private ScrollViewportExtendNew scroll;
    [SerializeField]
    private GameObject pre;
    [SerializeField]
    private GameObject[] slideLR;
    [SerializeField]
    private Button[] tabBtn;
    [SerializeField]
    private Text[] tabText;
    [SerializeField]
    private GameObject tabTypeGo;
    [SerializeField]
    private tabGezi[] tabTypeImages;
    [SerializeField]
    private BuyConfirmUI buyConfirmUI;
    [SerializeField]
    private Sprite[] tabSprites;
    [SerializeField]
    private Color[] colors;

    [SerializeField]
    private Text nothing;
    /// <summary>
    /// Current tab index; -1 means none is selected and forces OnTabBtn to rebuild.
    /// </summary>
    private int page = -1;
    /// <summary>
    /// Selected size-type index, -1 for none; lastType keeps the last chosen one so tab 1 can
    /// restore it.
    /// </summary>
    private int sizeType = -1;
    List<FishShopData> fishShopDatas = new List<FishShopData>();
    private int lastType;

    private void Awake()
    {
        scroll.OnInitialzeItem = OnItem;
    }
    /// <summary>
    /// Each row index maps to three data entries: row 2 fills its slots from entries 6, 7 and 8,
    /// and slots past the end of fishShopDatas are hidden.
    /// </summary>
    private void OnItem(GameObject go, int dataIndex)
    {
        int index = 0;
        dataIndex = dataIndex * 3;
        RowFishItmeUI fishListUI = go.GetComponent<RowFishItmeUI>();
        for (int i = 0; i < fishListUI.fishItmeUIs.Count; ++i)
        {
            index = dataIndex + i;
            if (index < fishShopDatas.Count)
            {
                var fishItem = fishListUI.fishItmeUIs[i];
                fishItem.MyGo.SetActive(true);
                fishItem.Init(fishShopDatas[index], FishItmeUI.UIType.Shop);
                fishItem.ShowRevenue();
                fishItem.SetOnClick((itmeUI) =>
                {
                    buyConfirmUI.Open(itmeUI, BuyRefreshUI);
                });
            }
            else
            {
                fishListUI.fishItmeUIs[i].MyGo.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Setting page to -1 before OnTabBtn makes the rebuild run even when n is the tab already
    /// shown; BuyRefreshUI relies on this to refresh the list.
    /// </summary>
    public void Open(int n = 0)
    {
        gameObject.SetActive(true);
        for (int i = 0; i < tabBtn.Length; ++i)
        {
            tabBtn[i].image.color = colors[0];
            tabText[i].color = colors[2];
            tabBtn[i].image.sprite = tabSprites[2];
        }
        page = -1;
        OnTabBtn(n);
    }
    public void OnTabBtn(int n)
    {
        if (page != n)
        {
            if (page != -1)
            {
                tabBtn[page].image.color = colors[0];
                tabText[page].color = colors[2];
                tabBtn[page].image.sprite = tabSprites[2];
            }
            page = n;
            tabBtn[page].image.color = colors[1];
            tabText[page].color = colors[3];
            tabBtn[page].image.sprite = tabSprites[3];
            Utility.DestoryAllChild(scroll.content);
            switch (page)
            {
                case 0:
                    fishShopDatas.Clear();
                    var fishShops = DataManagerBase<FishShopDataManager, FishShopVO>.Instance.GetFishShopDatasByType(1);
                    // Keeps only entries whose room requirement is met and whose count in bag type
                    // 1 is below fishNum; a missing bag entry counts as none owned.
                    for (int i = 0; i < fishShops.Count; ++i)
                    {
                        var fishResData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(fishShops[i].itemId);
                        var fishItem = AquariumMainGame.Instance.GameBaginfo.GetBagItem(1, fishShops[i].itemId);
						//人物未达到鱼等级
						//人物达到鱼等级，但是鱼背包已满
						if (fishShops[i].room <= AquariumMainGame.Instance.RoomID && (fishItem == null || fishItem.ItemSum < fishResData.fishNum))
						{
							fishShopDatas.Add(fishShops [i]);
						}
                    }
                    fishShopDatas.Sort((a, b) =>
                        {
                            return a.sort - b.sort;
                        });
                    tabTypeGo.SetActive(false);

                    // Row count is the ceiling of Count / 3: 7 entries give 2 full rows plus a
                    // remainder of 1, so 3 rows.
                    int num = fishShopDatas.Count / 3;
                    if (fishShopDatas.Count % 3 > 0)
                    {
                        num++;
                    }
                    scroll.Init(num);
                    ShowSlideLR(false);
                    ShowNothing(fishShopDatas.Count == 0);
                    break;
                case 1:
                    // Clears the old size-type highlight and sets sizeType to -1, so
                    // OnTabTypeBtn(lastType) does not short-circuit and does rebuild the list.
                    if (sizeType != -1)
                    {
                        for (int i = 0; i < tabTypeImages[sizeType].gezi.Length; ++i)
                        {
                            tabTypeImages[sizeType].gezi[i].sprite = tabSprites[0];
                        }
                    }
                    sizeType = -1;
                    OnTabTypeBtn(lastType);
                    tabTypeGo.SetActive(false);
                    break;
            }
			// GuideManager re-checks its state after every real tab change.
			SingleTonBase<GuideManager>.Instance.CheckGuide ();
        }
    }
    public void OnTabTypeBtn(int n)
    {
        if (sizeType != n)
        {
            if (sizeType != -1)
            {
                for (int i = 0; i < tabTypeImages[sizeType].gezi.Length; ++i)
                {
                    tabTypeImages[sizeType].gezi[i].sprite = tabSprites[0];
                }
            }
            sizeType = n;
            lastType = n;    // 引导需要
            ShowExhibitionInfo();
        }
    }
    /// <summary>
    /// Rebuilds the list from shop type 2 entries, keeping those whose room requirement is met and
    /// whose count in the item bag is below zhuangshiNum. It then marks the chosen size-type cells,
    /// so sizeType must be a valid index here; OnTabTypeBtn sets it before calling.
    /// </summary>
    private void ShowExhibitionInfo()
    {
        Utility.DestoryAllChild(scroll.content);
        fishShopDatas.Clear();
        var shopDatas = DataManagerBase<FishShopDataManager, FishShopVO>.Instance.GetFishShopDatasByType(2);
        for (int i = 0; i < shopDatas.Count; ++i)
        {
            var itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(shopDatas[i].itemId);
            var itemNum = AquariumMainGame.Instance.GameBaginfo.GetBagItemNum((int)BagItemType.Item, shopDatas[i].itemId);
            if (shopDatas[i].room <= AquariumMainGame.Instance.RoomID && itemNum < itemData.zhuangshiNum)
            {
                fishShopDatas.Add(shopDatas[i]);
            }
        }
        fishShopDatas.Sort((a, b) =>
            {
                return a.sort - b.sort;
            });
        int num = fishShopDatas.Count / 3;
        if (fishShopDatas.Count % 3 > 0)
        {
            num++;
        }
        scroll.Init(num);
        ShowSlideLR(false);
        ShowNothing(fishShopDatas.Count == 0);
        for (int i = 0; i < tabTypeImages[sizeType].gezi.Length; ++i)
        {
            tabTypeImages[sizeType].gezi[i].sprite = tabSprites[1];
        }
    }
    private void ShowSlideLR(bool show)
    {
        for (int i = 0; i < slideLR.Length; ++i)
        {
            slideLR[i].SetActive(show);
        }
    }
    /// <summary>
    /// The empty-list message comes from the current room's shop_Desc language entry.
    /// </summary>
    private void ShowNothing(bool show)
    {
        if (show)
        {
            var roomData = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID);
            nothing.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(roomData.shop_Desc);
        }
        nothing.gameObject.SetActive(show);
    }

    
    /// <summary>
    /// Called by BuyConfirmUI after a purchase, with value as the bag type and sn as the item id.
    /// At or above GetMaxNum the list is rebuilt through Open(page), whose filter drops the capped
    /// entry. Below the cap only the count text changes, and nothing happens if the bag has no
    /// entry.
    /// </summary>
    private void BuyRefreshUI(FishItmeUI ui)
    {
        RandomDrop d = ui.GetItemIdType();
        var item = AquariumMainGame.Instance.GameBaginfo.GetBagItem(d.value, d.sn);
        if (item != null)
        {
            if (item.ItemSum >= ui.GetMaxNum())
            {
                Open(page);
            }
            else
            {
                ui.SetNum(item.ItemSum.ToString());
            }
        }
    }
}
