/*
 * Fills one list cell for either a fish or a plain item, built from a shop entry, a bag record or
 * a bare id with a fish flag. Each Init overload loads one of fishItemData and itemData, sets the
 * other to null, caches revenue and the bottom-card flag, then calls ShowData. ShowData picks the
 * background and hands off to SetIocn, which sets the icon sprite, position and scale for the
 * UIType. The later accessors read whichever record is non-null, so they must follow an Init. The
 * click listener added in Start passes this cell to whatever callback SetOnClick last stored.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 鱼类展示UI
/// </summary>
public class FishItmeUI : ObjectBase
{
    /// <summary>
    /// Picks the layout: Shop, Bag and Gang each read their own position and scale values in
    /// SetIocn, and only Bag and Gang may swap the background.
    /// </summary>
    public enum UIType
    {
        Shop,
        Bag,
        Gang
    }

    [SerializeField]
    private Image iocn;//鱼图标
    [SerializeField]
    private Image imgBg;//鱼展示底图
    [SerializeField]
    private Sprite[] sprBgs;//0：默认，1：需要换底图的底图
    [SerializeField]
    private GameObject buyOr;

    [SerializeField]
    private GameObject buyPre;
    [SerializeField]
    private RectTransform buyGrid;

    private FishItemData fishItemData;
    private ItemData itemData;
    private Protobuf.BagItemData bagInfo;
    /// <summary>
    /// Set only by the shop overload of Init; GetSellData reads its sell array, so it is meant for
    /// shop cells.
    /// </summary>
    public FishShopData fishShopData { get; private set; }
    private UIType typeUI;

    /// <summary>
    /// 商城展示用
    /// </summary>
    /// <param name="type"></param>
    public void Init(FishShopData data, UIType type, int fishNum = 0)
    {
        fishShopData = data;
        // Keeps the first sell entry as the price returned by GetNewSellData; an empty sell array
        // throws an index exception here.
        sell = data.sell[0];
        // Shop type 1 marks a fish and any other type a plain item, so the id overload uses the
        // matching table and bag category.
        Init(fishShopData.itemId, type, fishNum, fishShopData.type == 1);
    }

    /// <summary>
    /// Uses the given bag record directly instead of querying the bag, and resolves ItemId in the
    /// fish table when isFish is true, otherwise in the item table.
    /// </summary>
    public void Init(Protobuf.BagItemData data, UIType type, bool isFish = true)
    {
        bagInfo = data;
        typeUI = type;
        if (isFish)
        {
            fishItemData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(bagInfo.ItemId);
            // Clearing the other record matters because every accessor tests fishItemData for null
            // to decide which record a reused cell shows.
            itemData = null;
            moneyRevenue = fishItemData.moneyRevenue;
            moneyRevenue2 = fishItemData.moneyRevenue3;
            isChengColor = fishItemData.cardBottom==1;
        }
        else
        {
            itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(bagInfo.ItemId);
            fishItemData = null;
            moneyRevenue = itemData.moneyRevenue;
            moneyRevenue2 = itemData.moneyRevenue3;
            isChengColor = itemData.cardBottom == 1;
        }

        ShowData();
    }

    public void Init(int id, UIType type, int fishNum = 0, bool isFish = true)
    {
        typeUI = type;
        if (isFish)
        {
            // Bag category 1 is queried for fish and 0 for items, the same kind codes
            // GetItemIdType returns; fishNum is not read by this overload.
            bagInfo = AquariumMainGame.Instance.GameBaginfo.GetBagItem(1, id);
            fishItemData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(id);
            itemData = null;
            moneyRevenue = fishItemData.moneyRevenue;
            moneyRevenue2 = fishItemData.moneyRevenue3;
            isChengColor = fishItemData.cardBottom == 1;
        }
        else
        {
            bagInfo = AquariumMainGame.Instance.GameBaginfo.GetBagItem(0, id);
            itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(id);
            fishItemData = null;
            moneyRevenue = itemData.moneyRevenue;
            moneyRevenue2 = itemData.moneyRevenue3;
            isChengColor = itemData.cardBottom == 1;
        }

        ShowData();
    }



    void ShowData()
    {
        // Shop cells fall to default and keep whatever background sprite they already have.
        switch (typeUI)
        {
            case UIType.Bag:
            case UIType.Gang:
                {
                    if (isChengColor) { imgBg.sprite = sprBgs[1]; }
                    else { imgBg.sprite = sprBgs[0]; }
                }
                break;
           default:
                break;
        }
        SetIocn();
    }

    void SetIocn()
    {
        // The icon comes from the item record when no fish record is loaded.
        int id = fishItemData == null ? itemData.icon : fishItemData.icon;
        iocn.sprite =  Utility.LoadFromResource<Sprite>(id);
        switch (typeUI)
        {
            case UIType.Shop:
                if (fishItemData == null)
                {
                    iocn.rectTransform.anchoredPosition = new Vector2(itemData.scaleShopx, itemData.scaleShopy);
                    iocn.rectTransform.localScale = Vector3.one * itemData.scaleShop;
                }
                else
                {
                    iocn.rectTransform.anchoredPosition = new Vector2(fishItemData.scaleShopx, fishItemData.scaleShopy);
                    iocn.rectTransform.localScale = Vector3.one * fishItemData.scaleShop;
                }
               
                break;
            case UIType.Bag:
                if (fishItemData == null)
                {
                    iocn.rectTransform.anchoredPosition = new Vector2(itemData.scaleItemx, itemData.scaleItemy);
                    iocn.rectTransform.localScale = Vector3.one * itemData.scaleItem;
                }
                else
                {
                    iocn.rectTransform.anchoredPosition = new Vector2(fishItemData.scaleItemx, fishItemData.scaleItemy);
                    iocn.rectTransform.localScale = Vector3.one * fishItemData.scaleItem;
                }
               
                break;
            // Gang cells take position from the table but use a fixed scale, 1 for items and 0.88
            // for fish.
            case UIType.Gang:
                if (fishItemData == null)
                {
                    iocn.rectTransform.anchoredPosition = new Vector2(itemData.scalePlacex, itemData.scalePlacey);
                    iocn.rectTransform.localScale = Vector3.one* 1f;
                }
                else
                {
                    iocn.rectTransform.anchoredPosition = new Vector2(fishItemData.scalePlacex, fishItemData.scalePlacey);
                    iocn.rectTransform.localScale = Vector3.one * 0.88f;
                }
                break;
        }
    }

    [SerializeField]
    private Button btn;
    private System.Action<FishItmeUI> callBack;
    /// <summary>
    /// The callback is read at click time, so SetOnClick works whether it is called before or after
    /// Start; without one, clicks do nothing.
    /// </summary>
    void Start()
    {
        btn.AddListener(() =>
        {
            if (callBack != null)
            {
                callBack(this);
            }
        });
    }
    public void SetOnClick(System.Action<FishItmeUI> action)
    {
        callBack = action;
    }

    public string GetName()
    {
        return DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishItemData == null ? itemData.name : fishItemData.name);
    }
    public string GetMeili()
    {
        return (fishItemData == null ? itemData.charmValue : fishItemData.charmValue).ToString();
    }

    /// <summary>
    /// Packs the record id into sn and its kind into value, 1 for fish and 0 for items; a fish with
    /// id 2003 gives sn 2003, value 1.
    /// </summary>
    public RandomDrop GetItemIdType()
    {
        int id = 0;
        int type = 0;
        if (fishItemData != null)
        {
            id = fishItemData.id;
            type = 1;
        }
        else
        {
            id = itemData.id;
            type = 0;
        }
        return new RandomDrop { sn = id, value = type };
    }

    public RandomDrop[] GetSellData()
    {
        return fishShopData.sell;
    }

    public Sprite GetIocnSprite()
    {
        return iocn.sprite;
    }

    /// <summary>
    /// Index 0 holds moneyRevenue and index 1 moneyRevenue3; with neither record loaded, both stay
    /// 0.
    /// </summary>
    public float[] GetRevenue()
    {
        float[] values = new float[2];
        if (fishItemData != null)
        {
            values[0] = fishItemData.moneyRevenue;
            values[1] = fishItemData.moneyRevenue3;
        }
        if (itemData != null)
        {
            values[0] = itemData.moneyRevenue;
            values[1] = itemData.moneyRevenue3;
        }
        return values;
    }

    /// <summary>
    /// Returns fishNum for a fish, zhuangshiNum for an item, or 0 when no record is loaded.
    /// </summary>
    public int GetMaxNum()
    {
        int fishNum = 0;
        if (fishItemData != null)
        {
            fishNum = fishItemData.fishNum;
        }

        if (itemData != null)
        {
            fishNum = itemData.zhuangshiNum;
        }

        return fishNum;
    }

    public void SetNum(int n)
    {
    }

    public FishItemData GetFishItemData()
    {
        return fishItemData;
    }

    public ItemData GetItemData()
    {
        return itemData;
    }

    public void SetNum(string str)
    {
    }

    bool isChengColor = false;
    float moneyRevenue = 0;
    float moneyRevenue2 = 0;
    public void ShowRevenue()
    {
        float[] money = GetRevenue();
    }

    public void ShowSelect(bool show)
    {
    }

    RandomDrop sell = null;
    public RandomDrop GetNewSellData()
    {
        return sell;
    }

    /// <summary>
    /// Looks up the bag entry again with the kind and id from GetItemIdType, then rebuilds buyGrid
    /// with one buyPre copy initialised with sell, which is set to null just before.
    /// </summary>
    public void RefreshSell()
    {
        RandomDrop drop = GetItemIdType();
        bagInfo = AquariumMainGame.Instance.GameBaginfo.GetBagItem(drop.value, drop.sn);
        if (bagInfo != null)
        {
            int bagSum = bagInfo.ItemSum;
        }
        sell = null;
        // Removing the old children first leaves a single price entry under buyGrid after repeated
        // refreshes.
        Utility.DestoryAllChild(buyGrid);
        GameObject go = GameObject.Instantiate<GameObject>(buyPre, buyGrid);
        go.SetActive(true);
        BuyPriceUI item = go.GetComponent<BuyPriceUI>();
        item.Init(sell);
    }
}
