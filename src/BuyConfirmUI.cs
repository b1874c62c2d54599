/*
 * Shows a purchase confirmation for one shop entry. Open fills in the name, charm, revenue and
 * icon, and builds one BuyPriceUI per price option. A price click disables every button and sends
 * the purchase: for sn 109 a RequestItemBuy goes first, then a bag update request. When the update
 * answers, the caller's callback runs and Wait swaps to an animated result view. Close discards
 * the price buttons and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class BuyConfirmUI : ObjectBase
{
    [SerializeField]
    private Text title;
    [SerializeField]
    private Text meili;
    [SerializeField]
    private Text jinbi;
    [SerializeField]
    private Text zuan;
    [SerializeField]
    private Image iocn;
    [SerializeField]
    private GameObject buyPre;
    [SerializeField]
    private RectTransform buyGrid;
    [SerializeField]
    private Button closeBtn;

    [SerializeField]
    private GameObject buyInfo;
    [SerializeField]
    private GameObject result;
    [SerializeField]
    private FishItmeUI resultItemUI;
    [SerializeField]
    private GameObject tip;

    /// <summary>
    /// Price buttons built by the latest Open; OnBuyClick disables all of them at once.
    /// </summary>
    List<BuyPriceUI> buyPriceUIs = new List<BuyPriceUI>();
    private FishItmeUI itmeUI;
    /// <summary>
    /// Replaced on every Open; BagShopUI passes BuyRefreshUI here.
    /// </summary>
    private Action<FishItmeUI> callback;

    void Start()
    {
        closeBtn.AddListener(Close);
    }

    public void Open(FishItmeUI ui, Action<FishItmeUI> act = null)
    {
        itmeUI = ui;
        callback = act;
        title.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(279), ui.GetName());
        meili.text = ui.GetMeili();
        var revenue = ui.GetRevenue();
        // A revenue row is hidden when its amount is zero; index 0 feeds the jinbi row and index 1
        // the zuan row.
        jinbi.transform.parent.gameObject.SetActive(revenue[0] != 0);
        jinbi.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), revenue[0]);
        zuan.transform.parent.gameObject.SetActive(revenue[1] != 0);
        zuan.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(133), revenue[1]);
        RandomDrop[] array = ui.GetSellData();
        // Old price buttons are destroyed and the list cleared, so each Open holds only the
        // current item's options; each new button is named by its index.
        Utility.DestoryAllChild(buyGrid);
        buyPriceUIs.Clear();
        for (int i = 0; i < array.Length; ++i)
        {
            var go = Instantiate(buyPre, buyGrid);
            go.SetActive(true);
            go.name = i.ToString();
            var buyUI = go.GetComponent<BuyPriceUI>();
            buyUI.Init(array[i]);
            buyUI.SetOnClick(OnBuyClick);
            buyPriceUIs.Add(buyUI);
        }
        iocn.sprite = ui.GetIocnSprite();
        iocn.SetNativeSize();
        // Fish data supplies the icon offset and scale when present; otherwise item data is read
        // without a check, so it must exist.
        if (itmeUI.GetFishItemData() != null)
        {
            iocn.rectTransform.anchoredPosition = new Vector2(itmeUI.GetFishItemData().scaleShopoutx, itmeUI.GetFishItemData().scaleShopouty);
            iocn.rectTransform.localScale = Vector3.one * itmeUI.GetFishItemData().scaleShopout;
        }
        else
        {
            iocn.rectTransform.anchoredPosition = new Vector2(itmeUI.GetItemData().scaleShopoutx, itmeUI.GetItemData().scaleShopouty);
            iocn.rectTransform.localScale = Vector3.one * itmeUI.GetItemData().scaleShopout;
        }
        MyGo.SetActive(true);
        buyInfo.SetActive(true);
        result.SetActive(false);
        var it = itmeUI.GetItemIdType();
        // Prepares the result view in advance; the last flag is true for type value 1, the same
        // value that selects the fish analytics call below.
        resultItemUI.Init(it.sn, FishItmeUI.UIType.Gang, 0, it.value == 1);
        SingleTonBase<GuideManager>.Instance.CheckGuide();

    }
    private void Close()
    {
        Utility.DestoryAllChild(buyGrid);
        MyGo.SetActive(false);
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }
    /// <summary>
    /// Disables the close and price buttons so one purchase cannot be sent twice. Close is
    /// re-enabled at the end of Wait; the price buttons stay disabled until the next Open rebuilds
    /// them.
    /// </summary>
    private void OnBuyClick(RandomDrop sellData)
    {
        closeBtn.interactable = false;
        for (int i = 0; i < buyPriceUIs.Count; ++i)
        {
            buyPriceUIs[i].SetBuyBtnUse(false);
        }
        var itemData = itmeUI.GetItemIdType();
        var buyInfo = new Protobuf.ReqItemBuy() { ItemId = itemData.sn, ItemType = itemData.value };
        // sn 109 is the currency that BuyPriceUI tracks through OnDiamondChange and Zuan. Only
        // this path sends RequestItemBuy, and only after its reply is Zuan reduced locally and the
        // bag update sent. Other currencies go straight to the bag update.
        if (sellData.sn == 109)
        {
            AquariumMainGame.Instance.RequestItemBuy(buyInfo, () =>
            {
                AquariumMainGame.Instance.Zuan -= sellData.value;
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(56).sound);
                var req = new Protobuf.ReqBagItemUpdate() { ItemId = itemData.sn, ItemSum = 1, BagType = itemData.value };
                AquariumMainGame.Instance.RequestBagItemUpdate(req, () =>
                {
                    // The callback runs before Wait, so the shop list refreshes before the result
                    // animation starts.
                    if (callback != null)
                    {
                        callback(itmeUI);
                    }
                    StartCoroutine(Wait());
					SingleTonBase<GuideManager>.Instance.AddGuideStep(false);
                });
                // Analytics fire as soon as the bag update request is issued, without waiting for
                // its reply.
                if (itemData.value == 1)
                {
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
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(56).sound);
            var req = new Protobuf.ReqBagItemUpdate() { ItemId = itemData.sn, ItemSum = 1, BagType = itemData.value };
            AquariumMainGame.Instance.RequestBagItemUpdate(req, () =>
            {
                if (callback != null)
                {
                    callback(itmeUI);
                }
				
                StartCoroutine(Wait());
				SingleTonBase<GuideManager>.Instance.AddGuideStep(false);
            });
            if (itemData.value == 1)
            {
                TalkingDataGameAnalyticsSDK.BuyFishInManagerUI(itemData.sn);
            }
            else
            {
                TalkingDataGameAnalyticsSDK.BuyDecorationInManagerUI(DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(itemData.sn));
            }
        }
    }
    /// <summary>
    /// Locks the window manager for the result animation. The icon scales from 0 to 1.5 over 0.5 s,
    /// and the 0.6 s wait lets that finish. The tip then appears, UIWindowManager.Open pairs with
    /// the earlier Lock, and the close button works again.
    /// </summary>
    IEnumerator Wait()
    {
        UIWindowManager.Instance.Lock();
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(30).sound);
        buyInfo.SetActive(false);
        result.SetActive(true);
        resultItemUI.RectTrans.localScale = Vector3.zero;
        resultItemUI.RectTrans.DOScale(1.5f, 0.5f);
        yield return new WaitForSeconds(0.6f);
        tip.SetActive(true);
        UIWindowManager.Instance.Open();
		closeBtn.interactable = true;
    }
}
