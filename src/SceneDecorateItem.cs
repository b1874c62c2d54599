/*
 * One decoration entry in the scene panel. SetData marks it complete if the item is already among
 * the exhibition's extra items, then loads the item data. For group 9 the price and a fragment
 * count come from the long-shop entry; otherwise the price is the item's gold cost. Start wires
 * the button and subscribes to gold changes, and OnDestroy unsubscribes, so the price turns red
 * whenever it exceeds current gold. Clicking an affordable, incomplete entry closes the panel and
 * opens the long-fragment window or the decoration shop.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneDecorateItem : MonoBehaviour
{
    [SerializeField]
    GameObject uncompleteGob;
    [SerializeField]
    GameObject completeGob;
    [SerializeField]
    Image icon;
    [SerializeField]
    Text consumeText;
    [SerializeField]
    Text nameText;
    [SerializeField]
    Button btn;

    ItemData data;
    [SerializeField]
    Text progress;

    int consumeNum;
    /// <summary>
    /// Setting it refreshes the label and its color, so assign prices through this property rather
    /// than the field.
    /// </summary>
    int ConsumeNum
    {
        get { return consumeNum; }
        set
        {
            consumeNum = value;
            consumeText.text = consumeNum.ToString();
            OnGoldChanged();
        }
    }
    bool isComplete;
    [SerializeField]
    Image bg;

    // Start is called before the first frame update
    void Start()
    {
        btn.onClick.AddListener(OnClick);

        AquariumMainGame.Instance.OnGoldChange += OnGoldChanged;
    }

    private void OnDestroy()
    {
        AquariumMainGame.Instance.OnGoldChange -= OnGoldChanged;
    }

    void OnClick()
    {
        // Unaffordable or already owned entries only play sound 34; complete entries also have
        // their button made non-interactable in SetData.
        if (consumeNum > AquariumMainGame.Instance.Gold || isComplete)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
            return;
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound);

        // Only the non-group-9 branch deducts gold and counts toward the FanpaiGameNum condition;
        // the group-9 branch just opens its window.
        if (data.groupId == 9)
        {
            //打开长卷界面
            UIWindowManager.Instance.GetUI("SceneManagerUI").CloseUI();
            (UIWindowManager.Instance.GetUI("LongFragmentUI") as LongFragmentUI).Open(data.id);
        }
        else
        {
            //查看商品详情
            UIWindowManager.Instance.GetUI("SceneManagerUI").CloseUI();
            (UIWindowManager.Instance.GetUI("DecorateMarketUI") as ZhuangshipinShopUI).Open(data.id);
            //扣取金币
            AquariumMainGame.Instance.RequestMoneyChange(100, -consumeNum);
            AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.FanpaiGameNum, 0, 1);
        }
    }

    public void SetData(int itemId)
    {
        //装饰列表中是否已经拥有物品
        for (int i = 0; i < SingleTonBase<D3SceneManager>.Instance.D3Exhibition.ExhibitionInfo.ExtraItems.Count; i++)
        {
            if (SingleTonBase<D3SceneManager>.Instance.D3Exhibition.ExhibitionInfo.ExtraItems[i].Id==itemId)
            {
                // isComplete is only ever set to true here and never reset, so calling SetData
                // again on the same instance cannot clear it.
                isComplete = true;
                break;
            }
        }
        if (isComplete)
        {
            btn.interactable = false;
            uncompleteGob.SetActive(false);
            completeGob.SetActive(true);
            bg.sprite = completeGob.GetComponent<Image>().sprite;
        }
        else
        {
            uncompleteGob.SetActive(true);
            completeGob.SetActive(false);
            bg.sprite = uncompleteGob.GetComponent<Image>().sprite;
        }
        data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(itemId);
        //如果是长卷
        if (data.groupId == 9)
        {
            LongShopData longShopData = DataManagerBase<LongShopDataManager, LongShopVO>.Instance.GetLongShopDataByItemId(itemId);
            //长卷条件
            Protobuf.GameConditionData conditionData = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.LongGame, longShopData.id);
            int fragment = 0;
            if (conditionData != null)
            {
                // A value equal to 1 << fragmentMax counts as all fragments; otherwise the low
                // fragmentMax bits are counted. For example, fragmentMax 4 with value 5 (0101)
                // gives 2/4, and value 16 gives 4/4.
                if (conditionData.Value == (1 << longShopData.fragmentMax))
                {
                    fragment = longShopData.fragmentMax;
                }
                else
                {
                    for (int i = 0; i < longShopData.fragmentMax; i++)
                    {
                        if (((conditionData.Value >> i) & 1) == 1)
                        {
                            fragment++;
                        }
                    }
                }
            }
            progress.text = fragment + "/" + longShopData.fragmentMax;
            // The price is the first sell entry's value; the setter also recolors the label
            // against current gold.
            ConsumeNum = longShopData.sell[0].value;
        }
        else
        {
            progress.gameObject.SetActive(false);
            ConsumeNum = data.goldConsume;
        }
       
        icon.sprite = Utility.LoadFromResource<Sprite>(data.icon);
        nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name); 
    }

    void OnGoldChanged()
    {
        if (ConsumeNum > AquariumMainGame.Instance.Gold)
        {
            // Red when the price exceeds gold and white otherwise; gold exactly equal to the price
            // counts as affordable.
            consumeText.color = new Color(1f, 0.2f, 0.2f, 1f);
        }
        else
        {
            consumeText.color = Color.white;
        }
    }
}
