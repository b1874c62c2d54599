/*
 * Base for a shop entry showing one RechargeGood; Awake routes button clicks to each subclass's
 * BtnClick, and Init must run before any click so that _rechargeData is set.
 */
using UnityEngine;
using UnityEngine.UI;
using Protobuf;

public abstract class ShopItemBase : MonoBehaviour
{
    [SerializeField] protected Button btn;
    [SerializeField] protected Text txtTitle;
    [SerializeField] protected Text txtNum;
    protected RechargeGood _rechargeData;
    protected abstract void BtnClick();
    protected virtual void Awake()
    {
        btn.AddListener(BtnClick, 7);
    }
    public virtual void Init(RechargeGood rechargeData)
    {
        _rechargeData = rechargeData;
        txtTitle.text = rechargeData.Name;
        // While the SDK reports this product as in purchase, a localized text replaces the price.
        if (JTSDKManager.Instance.IsInPurchase(rechargeData.Ios))
        {
            txtNum.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(85);
        }
        else
        {
            txtNum.text = rechargeData.CostShow;
        }
    }
}
