/*
 * Shown after a lost round. It displays the round's level sprite, the result sprite and the gold
 * price to continue, taken from the drop table row for that round. Paying deducts the price and
 * then calls the continue callback. Giving up asks for confirmation first and then calls the
 * give-up callback. A gold-change subscription keeps the price colour current.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GuessLosePanel : MonoBehaviour
{
    [SerializeField]
    private Image imgLevel;
    [SerializeField]
    private Sprite[] sprLevels;
    [SerializeField]
    private Image imgResult;
    [SerializeField]
    private Sprite[] sprResults;
    [SerializeField]
    private Button btnGiveUp;
    [SerializeField]
    private Button btnContinueCoin;
    [SerializeField]
    private Image imgMoney;
    [SerializeField]
    private Text txtMoney;
    [SerializeField]
    private Button btnContinueAd;
    [SerializeField]
    private GameObject goConfirmPanel;
    [SerializeField]
    private Button btnGiveUpFinal;
    [SerializeField]
    private Button btnCancel;

    private Action continueCallBack, giveUp;
    private bool canUseCoin;
    private RandomDrop randomDrop;

    private void Start()
    {
        btnGiveUp.AddListener(() =>
        {
            goConfirmPanel.SetActive(true);
        });

        btnContinueCoin.AddListener(BtnContinueCoinClick);
        btnContinueAd.AddListener(BtnContinueAdClick);
        btnGiveUpFinal.AddListener(BtnGiveUpFinalClick);
        btnCancel.AddListener(BtnCancelClick);

        AquariumMainGame.Instance.OnGoldChange += OnGoldChange;
    }

    private void OnGoldChange()
    {
        SetMoneyTxtColor();
    }

    public void Init(int size, int round, GuessResult result, Action continueCallBack, Action giveUp)
    {
        this.continueCallBack = continueCallBack;
        this.giveUp = giveUp;

        // round counts from 1, so round 1 uses index 0. sprLevels and the drop table need an entry
        // for every round that can be lost.
        imgLevel.sprite = sprLevels[round - 1];
        // Indexed by the enum's integer value, so sprResults must follow the GuessResult order.
        imgResult.sprite = sprResults[((int)result)];
        var rds = RoomDataManager.Instance.GetDecorateDrop(AquariumMainGame.Instance.RoomID, size);
        // The price grows with the round: row round-1 of the same table whose row 0 is the entry
        // price in DecorateMarketGang.
        randomDrop = rds[round - 1];

        imgMoney.sprite = Utility.GetCurrencyIcon(randomDrop.sn);
        int v = randomDrop.value;
        txtMoney.text = v.ToString();
        SetMoneyTxtColor();
    }

    private void SetMoneyTxtColor()
    {
        // Recomputed on every gold change, so a purchase elsewhere can enable or disable
        // continuing.
        canUseCoin = randomDrop.value <= AquariumMainGame.Instance.Gold;
        txtMoney.color = canUseCoin ? Color.white : Constant.redText;
    }

    private void BtnContinueAdClick()
    {
    }

    private void BtnContinueCoinClick()
    {

        // When gold is short, only a sound plays.
        if (!canUseCoin)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(34).sound);
            return;
        }
        TalkingDataGameAnalyticsSDK.EventCount("猜拳比赛使用金币继续");
        // The retry starts only after the deduction request completes.
        AquariumMainGame.Instance.RequestMoneyChange(randomDrop.sn, -randomDrop.value, () =>
        {
            Continue();
        });
    }

    private void Continue()
    {
        continueCallBack?.Invoke();
    }

    private void BtnGiveUpClick()
    {
        goConfirmPanel.SetActive(true);
    }

    private void BtnCancelClick()
    {
        goConfirmPanel.SetActive(false);
    }

    private void BtnGiveUpFinalClick()
    {
        // Closes the confirmation before giving up; the game then plays BgOut and reports a loss.
        goConfirmPanel.SetActive(false);
        giveUp?.Invoke();
    }
}
