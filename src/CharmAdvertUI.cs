/*
 * Presents a charm reward card built from the first reward entry. Open fills it for an item (type
 * 0), a fish (type 1) or a currency amount (type 2), pops it with a punch scale and stores a
 * callback. Tapping the card reports it once through that callback. The close button shrinks the
 * card and then hides it. ShowDiamondEffect toggles a separate diamond display.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class CharmAdvertUI : ObjectBase
{
    public MeiliData meiliData { get; private set; }
    [SerializeField]
    private Text name;
    [SerializeField]
    private Text meili;
    [SerializeField]
    private Text jinbi;
    [SerializeField]
    private Text zuan;
    [SerializeField]
    private Image iocn;
    [SerializeField]
    private Button bgBtn;
    [SerializeField]
    private GameObject[] typeGos;
    [SerializeField]
    private Image iocn1;
    [SerializeField]
    private Text num;
    [SerializeField]
    private GameObject diamond;

    [SerializeField]
    private Button btn_close;

    private Action<CharmAdvertUI> callBack;

    void Start()
    {
        bgBtn.AddListener(OnClick);
        // Both buttons are disabled at once so no click lands during the 0.2 s shrink to 0.9
        // scale; Open later restores the scale and re-enables both buttons.
        btn_close.AddListener(() =>
            {
                btn_close.interactable = false;
                bgBtn.interactable = false;
                transform.localScale = Vector3.one;
                transform.DOScale(Vector3.one * 0.9f, 0.2f).OnComplete(() => gameObject.SetActive(false));
            });
    }
    public void Open(CharmItemUI ui, Action<CharmAdvertUI> act = null)
    {
        // Revenue starts at 0, so the currency type leaves both revenue texts untouched. Both type
        // views and the diamond display are reset before the switch.
        float jinbiNum = 0;
        float zuanNum = 0;
        diamond.SetActive(false);
        typeGos[0].SetActive(false);
        typeGos[1].SetActive(false);
        gameObject.SetActive(true);
        transform.localScale = Vector3.one;
        transform.DOPunchScale(Vector3.one * 0.1f, 0.2f);

        meiliData = ui.meiliData;
        callBack = act;
        // Every type reads only the first reward entry.
        var sellData = meiliData.reward;
        bgBtn.interactable = true;
        btn_close.interactable = true;
        switch (meiliData.type)
        {
            case 0:
                typeGos[0].SetActive(true);
                // Types 0 and 1 differ only in the table read: item data for 0 and fish data for
                // 1, both looked up by the reward sn.
                var item = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(sellData[0].sn);
                iocn.sprite = Utility.LoadFromResource<Sprite>(item.icon);
                name.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(item.name);
                jinbiNum = item.moneyRevenue;
                zuanNum = item.moneyRevenue3;
                meili.text = item.charmValue.ToString();
                break;
            case 1:
                typeGos[0].SetActive(true);
                var fish = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(sellData[0].sn);
                iocn.sprite = Utility.LoadFromResource<Sprite>(fish.icon);
                name.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fish.name);
                jinbiNum = fish.moneyRevenue;
                zuanNum = fish.moneyRevenue3;
                meili.text = fish.charmValue.ToString();
                break;
            case 2: //元宝
                typeGos[1].SetActive(true);
                iocn1.sprite = Utility.GetMoneyIocn(sellData[0].sn);
                num.text = sellData[0].value.ToString();
                break;
            // An unknown type shows neither view.
            default:
                break;
        }
        // The icon offset and scale come from meiliData, not from the item or fish tables; each
        // revenue row is hidden when its amount is zero.
        if (meiliData.type == 1 || meiliData.type == 0)
        {
            iocn.SetNativeSize();
            iocn.rectTransform.anchoredPosition = new Vector2(meiliData.icon2SizeX, meiliData.icon2SizeY);
            iocn.rectTransform.localScale = Vector3.one * meiliData.icon2Size;
            jinbi.transform.parent.gameObject.SetActive(jinbiNum != 0);
            jinbi.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), jinbiNum);
            zuan.transform.parent.gameObject.SetActive(zuanNum != 0);
            zuan.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(133), zuanNum);
        }
    }
    public Sprite GetIocnSprite()
    {
        return iocn.sprite;
    }
    /// <summary>
    /// Disables the card after the first tap, so the callback fires once per Open.
    /// </summary>
    private void OnClick()
    {
        if (callBack != null)
        {
            callBack(this);
        }
        bgBtn.interactable = false;
    }

    /// <summary>
    /// 展示钻石数量获得
    /// </summary>
    /// <param name="show"></param>
    public void ShowDiamondEffect(bool show)
    {
        // Sound 216 plays only when showing; hiding is silent.
        if (show)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(216).sound);
        }
        diamond.SetActive(show);
    }
}
