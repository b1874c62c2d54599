/*
 * Shows one recharge good in the shop and buys it on click. Init fills the description, icon,
 * background and restore marker from the good's record. A click locks the button and shows a
 * background mask while a buy request is sent, and the request's callback unlocks both. While
 * enabled, the item also listens for changed goods and re-enables its button when its own good can
 * still be bought.
 */
using Google.Protobuf.Collections;
using Protobuf;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

//商品项item脚本
public class CommodityItem : ShopItemBase
{
    [SerializeField] Image imgIcon;
    [SerializeField] Text txtDes;
    [SerializeField] Image imgIconBg;
    [SerializeField] GameObject gob_restore;
    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable means only enabled items react to good
    /// changes.
    /// </summary>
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
            // The verbatim pattern matches a literal backslash followed by n, so text stored as
            // the two characters \n becomes a real line break.
            string des = System.Text.RegularExpressions.Regex.Replace(_rechargeData.ShowDesc, @"\\n", "\n");
            txtDes.text = des;
        }
        else
        {
            txtDes.text = "";
        }
        // The icon and background fields are model ids, and their model entry supplies the
        // Resources path of the sprite.
        imgIcon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(_rechargeData.Icon).model);
        imgIconBg.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(_rechargeData.ShowIconBg).model);
        imgIconBg.SetNativeSize();

        gob_restore.SetActive(_rechargeData.Recoverable);
    }
    private void Update()
    {

    }

    /// <summary>
    /// The button stays locked until RechargeCallBack runs, so the item cannot be clicked again
    /// while a request is pending.
    /// </summary>
    protected override void BtnClick()
    {
        //常规点击
        btn.interactable = false;
        AquariumMainGame.Instance.ShopUIDataManager.RequestRechargeBuy(_rechargeData.RechargeGoodSn, RechargeCallBack);


        UIWindowManager.Instance.OpenBgMask();
    }

    /// <summary>
    /// 充值回调
    /// </summary>
    /// <param name="recharge"></param>
    void RechargeCallBack(ResRechargeBuy recharge)
    {
        btn.interactable = true;
        UIWindowManager.Instance.CloseBgMask();
    }
    private void OnRechargeBuySuccess(RechargeGood good)
    {
        if (good.RechargeGoodSn == _rechargeData.RechargeGoodSn)
        {
            // A MaxBuy of zero or less means there is no limit. With MaxBuy 3 and BuyTimes 3, the
            // button stays disabled.
            if (good.MaxBuy <= 0 || good.BuyTimes < good.MaxBuy)
            {
                btn.interactable = true;
            }
        }
    }
}
