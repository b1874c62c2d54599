/*
 * Shows the shop panel for one exhibition and buys its fish one unit at a time. Open builds one
 * item view per compose entry and selects the first entry still below its target. Selecting an
 * item goes through the ShopItemOnClick callback given to each item: it deselects the previous
 * item, colours the price by current gold, and shows the buy button only while the item is below
 * its maximum. A purchase sends an exhibition update and a money change. When the update returns
 * and the item is full, the selection passes to the next unfilled item.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class D3ShopUI : ObjectBase {

    [SerializeField]
    private Button buyBtn;
    [SerializeField]
    private Text buyPrice;
    [SerializeField]
    private GameObject[] pre;
    [SerializeField]
    private RectTransform grid;
    [SerializeField]
    private ContentSizeFitter contentSize;
    [SerializeField]
    private HorizontalLayoutGroup group;

    /// <summary>
    /// Static, so every instance shares one selection; Open resets it to null and ShopItemOnClick
    /// replaces it.
    /// </summary>
    public static D3ShopItemUI selectItem;

    private D3Exhibition exhibition;

    private float rectWidth;
    /// <summary>
    /// Cached before any items are added; this width is the visible area that Open compares with
    /// the summed item widths.
    /// </summary>
    private void Awake() {
        rectWidth = grid.rect.width;
    }
    void Start() {
        buyBtn.AddListener(OnBuyClick);
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }
    List<D3ShopItemUI> items = new List<D3ShopItemUI>();
    public void Open(D3Exhibition data) {
        SingleTonBase<CoinManager>.Instance.UILocked = true;

        MyGo.SetActive(true);
        exhibition = data;
        grid.DestoryAllChild();
        float w = 0;
        selectItem = null;
        DebugUtil.Log("============ " + grid.sizeDelta.x);
        buyBtn.interactable = true;
        grid.anchoredPosition = new Vector2(0, grid.anchoredPosition.y);
        items.Clear();
        for (int i = 0; i < exhibition.ExhibitionData.compose.Length; i++) {
            int sn = exhibition.ExhibitionData.compose[i].sn;

            FishItemData fishData = FishItemDataManager.Instance.GetFishByID(sn);
            // uiModel is used directly as an index into pre, so it must be within the prefab
            // array.
            GameObject go = Instantiate(pre[fishData.uiModel], grid);
            go.SetActive(true);
            D3ShopItemUI item = go.GetComponent<D3ShopItemUI>();
            w += item.RectTrans.rect.width;
            int num = exhibition.GetExhibitionItemNum(sn);
            item.Init(fishData, num, exhibition.ExhibitionData.compose[i].value, ShopItemOnClick);
            items.Add(item);
            // Because selectItem is tested, only the first entry below its target is clicked; once
            // the selection is set, later entries are skipped.
            if (selectItem == null && num < exhibition.ExhibitionData.compose[i].value) {
                item.OnClick();
            }
        }
        if (selectItem == null) {
            buyBtn.gameObject.SetActive(false);
        }
        // Example: with rectWidth 800 and three 300-wide items, w is 900, so the fitter is enabled
        // and the grid grows; at 800 or less the fitter is off and the width delta returns to
        // zero.
        if (w <= rectWidth) {
            contentSize.enabled = false;
            grid.sizeDelta = new Vector2(0, grid.sizeDelta.y);
        }
        else {
            contentSize.enabled = true;
        }
    }
    void ShopItemOnClick(D3ShopItemUI item) {
        if (selectItem != null) {
            selectItem.EscSelect();
        }
        selectItem = item;

        buyPrice.text = item.FishTData.buyPrice.ToString();
        // Red when gold is below the price, white otherwise; the money change callback in
        // OnBuyClick reapplies the same rule.
        buyPrice.color = AquariumMainGame.Instance.Gold >= item.FishTData.buyPrice ? Color.white : Constant.redText;

        int num = exhibition.GetExhibitionItemNum(selectItem.FishTData.id);
        buyBtn.gameObject.SetActive(num < selectItem.composeMax);
    }
    void OnBuyClick() {
        if (selectItem != null) {
            // Count and gold are checked again at click time, since either may have changed since
            // the item was selected.
            if(exhibition.GetExhibitionItemNum(selectItem.FishTData.id) < selectItem.composeMax) {
                if (AquariumMainGame.Instance.Gold >= selectItem.FishTData.buyPrice) {
                    Protobuf.ReqExhibitionUpdate data = new Protobuf.ReqExhibitionUpdate();
                    data.ItemId = selectItem.FishTData.id;
                    data.ItemNum = 1;
                    data.ExhibitionId = exhibition.ExhibitionData.id;

                    // Stays disabled until the update callback re-enables it, so repeated taps
                    // cannot send extra requests.
                    buyBtn.interactable = false;
                    AquariumMainGame.Instance.RequestExhibitionUpdate(data, () => {
                        buyBtn.interactable = true;
                        int num = exhibition.GetExhibitionItemNum(selectItem.FishTData.id);
                        selectItem.UpdateData(exhibition);
                        // Once full, this item is deselected and the button hidden, then the first
                        // item in list order still below its maximum is clicked; break limits this
                        // to one.
                        if(num >= selectItem.composeMax) {
                            selectItem.EscSelect();
                            buyBtn.gameObject.SetActive(false);

                            for (int i = 0; i < items.Count; i++) {
                                if(exhibition.GetExhibitionItemNum(items[i].FishTData.id) < items[i].composeMax) {
                                    items[i].OnClick();
                                    break;
                                }
                            }
                        }
                        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(8).sound);
                        AquariumMainGame.Instance.RequestAddNewFish(data.ItemId, 1);

                        SingleTonBase<GuideManager>.Instance.AddGuideStep();
                    });
                    // Sent right after the update request without waiting for it; the amount is
                    // the negated price.
                    AquariumMainGame.Instance.RequestMoneyChange(100, -selectItem.FishTData.buyPrice, () => {
                        buyPrice.color = AquariumMainGame.Instance.Gold >= selectItem.FishTData.buyPrice ? Color.white : Constant.redText;
                    });
                }
                else {
                    SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
                }
            }
            
        }
    }

}
