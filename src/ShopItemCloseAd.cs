/*
 * Shows a recharge good's description and cost label, and sends a buy request when clicked. It
 * listens to the shop data manager's good-changed event only while enabled.
 */
using Google.Protobuf.Collections;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

//看广告关钱项item脚本 点击即可拿到奖励


public class ShopItemCloseAd : ShopItemBase
{
    [SerializeField] Image imgIcon;
    [SerializeField] Text txtDes;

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
    //展示Item
    private void ShowItem()
    {
        //描述是否显示，要根据相关字段检测
        if (_rechargeData.ShowDesc != "-1")
        {
            // A ShowDesc of "-1" hides the description. Other text is shown as is, without the
            // line-break conversion that CommodityItem applies.
            txtDes.text = _rechargeData.ShowDesc;
        }
        else
        {
            txtDes.text = "";
        }

        // txtNum is inherited from ShopItemBase.
        txtNum.text = _rechargeData.CostShow;
    }
    /// <summary>
    /// No callback is passed and the button is never locked, so nothing here reacts to the
    /// request's result.
    /// </summary>
    protected override void BtnClick()
    {
        //常规点击
        AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuy(_rechargeData.RechargeGoodSn);
    }

    /// <summary>
    /// 购买成功
    /// </summary>
    /// <param name="good"></param>
    private void OnRechargeBuySuccess(RechargeGood good)
    {
    }
}
