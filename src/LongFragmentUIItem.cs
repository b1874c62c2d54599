/*
 * Acts as a toggle card in the fish shop list. Assigning LongShopData fills the icon, income,
 * charm, name and cost from item data, and the cost turns red while gold is short. Start shows how
 * many fragments have been collected by counting bits in the LongGame condition, and
 * OnConditionChanged keeps that count current. Selecting the card reports it through onSelect, and
 * deselecting reports null.
 */
using System;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class LongFragmentUIItem : MonoBehaviour
{
    [SerializeField]
    private Image icon;
    [SerializeField]
    private Text goldNumText;
    [SerializeField]
    private Text meiliNumText;
    [SerializeField]
    private Text nameText;
    [SerializeField]
    private Text costText;
    [SerializeField]
    private Text fragmentNum;

    private LongShopData longShopData;
    /// <summary>
    /// Must be assigned before Start runs, because Start reads longShopData.id.
    /// </summary>
    public LongShopData LongShopData
    {
        get { return longShopData; }
        set
        {
            longShopData = value;
            ItemData item = ItemDataManager.Instance.GetItemData(longShopData.itemId);
            icon.sprite = Utility.LoadFromResource<Sprite>(item.icon);
            icon.transform.localScale = Vector3.one * item.scaleShop;
            icon.rectTransform.anchoredPosition = new Vector2(item.scaleShopx, item.scaleShopy);
            goldNumText.text = string.Format(LanguageDataManager.Instance.GetLanguage(132), item.moneyRevenue);
            meiliNumText.text = item.charmValue.ToString();
            nameText.text = LanguageDataManager.Instance.GetLanguage(longShopData.name);
            costText.text = longShopData.sell[0].value.ToString();
            OnGoldChanged();
        }
    }

    private void OnGoldChanged()
    {
        if (longShopData.sell[0].value > AquariumMainGame.Instance.Gold)
        {
            costText.color = new Color(255f / 255f, 51 / 255f, 51 / 255f, 255f / 255f);
        }
        else
        {
            costText.color = Color.white;
        }
    }

    private void Awake()
    {
        // Toggle changes go to OnSelected; the gold subscription made here is removed in
        // OnDestroy.
        GetComponent<Toggle>().AddListener(OnSelected, "Audio/tongyongdianji");
        AquariumMainGame.Instance.OnGoldChange += OnGoldChanged;
    }

    public Action<LongFragmentUIItem> onSelect;

    private void Start()
    {
        GameConditionData d = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.LongGame, longShopData.id);
        OnGameConditionChanged(d);
        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnGameConditionChanged;
    }
    /// <summary>
    /// The event fires for every condition, so only LongGame entries with this record's id are
    /// counted. Null means nothing has been recorded yet and is shown as 0/max.
    /// </summary>
    private void OnGameConditionChanged(GameConditionData condition)
    {
        if (condition == null)
        {
            fragmentNum.text = "0/" + longShopData.fragmentMax;
            return;
        }

        if (condition.ConditionType == (int)GameConditionType.LongGame && condition.ConditionParam == longShopData.id)
        {
            int sum = 0;
            // A value of 1 << fragmentMax counts as full. Otherwise the low fragmentMax bits are
            // counted; for example, fragmentMax 4 and Value 5 (0101) give 2/4.
            if (condition.Value == (1 << longShopData.fragmentMax))
            {
                sum = longShopData.fragmentMax;
            }
            else
            {
                for (int i = 0; i < longShopData.fragmentMax; i++)
                {
                    if (((condition.Value >> i) & 1) == 1)
                    {
                        sum++;
                    }
                }
            }
            fragmentNum.text = sum + "/" + longShopData.fragmentMax;
        }

    }

    private void OnDestroy()
    {
        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged -= OnGameConditionChanged;
        AquariumMainGame.Instance.OnGoldChange -= OnGoldChanged;
    }
    private void OnSelected(bool selected)
    {
        if (selected)
        {
            onSelect?.Invoke(this);
        }
        else
        {
            onSelect?.Invoke(null);
        }
    }
}
