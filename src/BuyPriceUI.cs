/*
 * Shows one price option with its currency icon and amount, turning the amount red while the
 * matching balance is below it. The currency id sn picks which balance event to follow: Start
 * subscribes SetCoin to it and OnDestroy removes the same handler. A click hands the price to
 * ConsumeMoney along with a delegate that invokes the stored callback.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class BuyPriceUI : ObjectBase
{
    [SerializeField]
    private Text priceTex;
    [SerializeField]
    private Image Iocn;
    [SerializeField]
    private Button btn;
    private RandomDrop sellData;
    private bool isConsume;
    private Action<RandomDrop> callBack;

    /// <summary>
    /// Relies on Init having set sellData before Start runs, as BuyConfirmUI does right after
    /// Instantiate; ids other than 100, 109, 108 and 115 get no subscription.
    /// </summary>
    void Start()
    {
        switch (sellData.sn)
        {
            case 100:
                AquariumMainGame.Instance.OnGoldChange += SetCoin;
                break;
            case 109:
                AquariumMainGame.Instance.OnDiamondChange += SetCoin;
                break;

            case 108:
                AquariumMainGame.Instance.OnFishGoldChanged += SetCoin;
                break;
            case 115:
                AquariumMainGame.Instance.OnDuiHuanQuanChanged += SetCoin;
                break;

            default:
                break;
        }
    }
    private void SetCoin()
    {
        long money = 0;
        switch (sellData.sn)
        {
            case 100:
                money = AquariumMainGame.Instance.Gold;
                break;
            case 109:
                money = AquariumMainGame.Instance.Zuan;
                break;
            case 108:
                money = AquariumMainGame.Instance.FishGold;
                break;
            case 115:
                money = AquariumMainGame.Instance.DuiHuanQuan;
                break;
            default:
                break;
        }
        // A price of 500 against a balance of 300 turns red, while equal amounts stay white; an
        // unknown id leaves money at 0, so any positive price shows red.
        priceTex.color = sellData.value > money ? UIWindowManager.Instance.red : Color.white;
    }
    public void Init(RandomDrop data)
    {
        sellData = data;
        Iocn.sprite = Utility.GetMoneyIocn(sellData.sn);
        priceTex.text = sellData.value.ToString();
        SetCoin();
    }
    /// <summary>
    /// Each call adds another listener, so it is called once per button; nothing is stored when btn
    /// is missing.
    /// </summary>
    public void SetOnClick(Action<RandomDrop> action, bool consume = true)
    {
        if (btn != null)
        {
            callBack = action;
            isConsume = consume;
            btn.AddListener(OnClick);
        }
    }
    public void SetBuyBtnUse(bool use)
    {
        if (btn != null)
        {
            btn.interactable = use;
        }
    }

    private void OnClick()
    {
        // callBack runs only through the delegate handed to ConsumeMoney; a false result plays
        // sound 34 instead.
        if (!AquariumMainGame.Instance.ConsumeMoney(sellData, () =>
        {
            if (callBack != null)
            {
                callBack(sellData);
            }
        }, isConsume))
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
        }
    }
    
    private void OnDestroy()
    {
        switch (sellData.sn)
        {
            case 100:
                AquariumMainGame.Instance.OnGoldChange -= SetCoin;
                break;
            case 109:
                AquariumMainGame.Instance.OnDiamondChange -= SetCoin;
                break;

            case 108:
                AquariumMainGame.Instance.OnFishGoldChanged -= SetCoin;
                break;
            case 115:
                AquariumMainGame.Instance.OnDuiHuanQuanChanged -= SetCoin;
                break;
            default:
                break;
        }

    }
}
