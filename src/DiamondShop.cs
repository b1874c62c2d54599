/*
 * Fills the diamond shop grid with recharge goods from two pages held by ShopUIDataManager. ShowUI
 * clears the grid, sorts each page by Sort and appends the second page after the first. A
 * coroutine then adds the eligible goods one every 0.2 s with a scale-in and a sound, while the UI
 * window manager stays locked. When the app regains focus with a recharge order pending, the
 * purchase result is requested.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class DiamondShop : MonoBehaviour {

    [SerializeField]
    private Transform itemGrid;

    [SerializeField]
    private GameObject commodityItem;

    [SerializeField]
    private AnimationCurve itemCurve;


    [SerializeField]
    private GameObject gob_adgold;

    [SerializeField]
    private GameObject gob_addiamond;

    public void Open() {
        ShowUI();
    }

    public void Close() {
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Regaining focus with a recharge order on record triggers a request for its result, passing
    /// this shop as the receiver.
    /// </summary>
    private void OnApplicationFocus(bool focus) {
        if (focus && AquariumMainGame.Instance.ShopUIDataManager.HadOnRechargeOrderData()) {
            DebugUtil.Log(GetType() + "/OnApplicationFocus()  充值回到游戏");
            AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuyResult(this);
        }
    }

    public void ShowUI() {
        gameObject.SetActive(true);
        itemGrid.DestoryAllChild();

        var currencyList = AquariumMainGame.Instance.ShopUIDataManager.GetRechargeListByPag((int) Pagination.Pagtype1);
        var giftList = AquariumMainGame.Instance.ShopUIDataManager.GetRechargeListByPag((int) Pagination.Pagtype2);

        // If either page is null nothing is built, and the grid stays cleared.
        if (currencyList == null || giftList == null) return;
        if (currencyList.Count > 0 || giftList.Count > 0) {
            itemGrid.gameObject.SetActive(true);
            // Sorting each page on its own keeps all page-one goods ahead of page-two goods even
            // when their Sort values overlap.
            currencyList.Sort((a, b) => {
                return a.Sort.CompareTo(b.Sort);
            });
            giftList.Sort((a, b) => {
                return a.Sort.CompareTo(b.Sort);
            });
            currencyList.AddRange(giftList);
            ShowData(currencyList, itemGrid);
        }
    }

    private void ShowData(List<RechargeGood> dataList, Transform grid) {
        StartCoroutine(AddShopItem(dataList, grid));
    }

    private IEnumerator AddShopItem(List<RechargeGood> dataList, Transform grid) {
        // The lock lasts the whole coroutine and is matched by the Open call after the loop.
        UIWindowManager.Instance.Lock();
        for (int i = 0; i < dataList.Count; i++) {
            RechargeGood data = dataList[i];
            // Gift-category goods and those without SellInAndroid are skipped without any delay,
            // so 5 goods of which 3 qualify take about 0.6 s.
            if (data.ProductCategory != (int) Currency.Gift && data.SellInAndroid) {
                yield return new WaitForSeconds(0.2f);
                GameObject newGrid = commodityItem.NewGameUIKeepPrefReal(grid);
                newGrid.SetActive(true);
                var shopItem = newGrid.GetComponent<ShopItemBase>();
                // Each item starts at 1.1 and eases back to 1 over 0.2 s along itemCurve.
                newGrid.transform.localScale = Vector3.one * 1.1f;
                newGrid.transform.DOScale(Vector3.one, 0.2f).SetEase(itemCurve);

                shopItem.Init(data);
                AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData((int) SoundType.NewEquip).sound);
            }
        }
        UIWindowManager.Instance.Open();
        // The guide check runs only after every item has been added.
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }
}
