/*
 * Gift-bag shop entry. Init shows the price and rebuilds one InnerItem child for each entry in the
 * good's Content. A click asks ShopUIDataManager to start a purchase. While enabled, the item
 * listens to OnRechargeGoodChanged, and it unsubscribes on disable so a disabled or destroyed item
 * is not called.
 */
using UnityEngine;
using UnityEngine.UI;
using Protobuf;

public class ShopItemGiftBag : ShopItemBase
{
    [SerializeField] Transform innerItemGrid;
    [SerializeField] GameObject goInnerItemPref;
    protected override void Awake()
    {
        base.Awake();
    }
    private void OnEnable()
    {
        AquariumMainGame.Instance.ShopUIDataManager.OnRechargeGoodChanged += OnRechargeBuySuccess;
    }
    private void OnDisable()
    {
        AquariumMainGame.Instance.ShopUIDataManager.OnRechargeGoodChanged -= OnRechargeBuySuccess;
    }
    public override void Init(RechargeGood rechargeData)
    {
        base.Init(rechargeData);
        ShowItem();
    }
    private void ShowItem()
    {
        // This overrides the text that the base Init set, so the price shows even while the SDK
        // reports the product as in purchase.
        txtNum.text = _rechargeData.CostShow;
        SetInnerItem();
    }
    void SetInnerItem()
    {
        // Clearing old children first keeps the grid from growing when Init runs again on a reused
        // item.
        Utility.DestoryAllChild(innerItemGrid);
        for (int i = 0; i < _rechargeData.Content.Count; i++)
        {
            GameObject go = UIWindowManager.Instance.CreateNewUIItem(innerItemGrid, goInnerItemPref);
            go.SetActive(true);
            go.GetComponent<InnerItem>().Init(_rechargeData.Content[i]);
        }
    }

    protected override void BtnClick()
    {
        AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuy(_rechargeData.RechargeGoodSn, null);
    }
    void OnRechargeBuySuccess(RechargeGood good)
    {
        if (good.RechargeGoodSn == _rechargeData.RechargeGoodSn && good.MaxBuy > 0)
        {
            int buyTimes = good.BuyTimes;
            int maxBuy = good.MaxBuy;
        }
    }

}
