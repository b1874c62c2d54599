/*
 * Runs a prize wheel for three draw types. Type 6 costs an ad view and is limited by a cooldown
 * and a configured count; types 7 and 8 cost a configured amount of Zuan. RequestLotteryTurntable
 * loads the wheel from the server and shows the panel. Confirming pays, then RequestLotteryDraw
 * sends the wheel's token and ResponseLotteryDraw starts ShowResult. That coroutine spins a
 * highlight over the slots, stops on the won prize, opens the result window and only then grants
 * the prizes. currentIndex carries the stop slot into the next spin, and Update refreshes the ad
 * button every frame.
 */
using Google.Protobuf.Collections;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Protobuf;
using DG.Tweening;


public class NiudanLotteryUI : MonoBehaviour
{
    /// <summary>
    /// Last turntable from the server; its token is needed for a draw and its items fill the slots.
    /// It is null until the first successful response, and RequestLotteryDraw does nothing while it
    /// is null.
    /// </summary>
    protected ResLotteryTurntable table;
    [SerializeField] Button btn_confirm;
    [SerializeField] Button btn_confirm2;
    [SerializeField] Text btn_confirm2_text;

    [SerializeField] Button btn_close;

    [SerializeField] AwardItem[] awardItems;
    [SerializeField] Text costNumText;

    private int costNum7;
    private int costNum8;

    private int typeId;

    /// <summary>
    /// Slot where the previous spin stopped; the next spin starts here, and it is cleared back to
    /// normal when the panel reopens.
    /// </summary>
    private int currentIndex = 0;

    /// <summary>
    /// Cooldown in seconds, added to the current Unix time after each ad draw; Update shows the
    /// remainder as minutes and seconds.
    /// </summary>
    private long niudanCd = 0;

    /// <summary>
    /// Cap on ad draws, compared with currentNum in Update.
    /// </summary>
    private int collectLimmit;

    private int currentNum;

    GameConditionData gameConditionData;

    string leftNumStr;

    [SerializeField] GameObject niudanEnd;

    [SerializeField] Sprite sprite_1;
    [SerializeField] Sprite sprite_2;
    [SerializeField] Sprite sprite_3;
    [SerializeField]Image actor;

    private void Awake()
    {
        btn_confirm.onClick.AddListener(OnConfirmBtnClick);
        btn_confirm2.onClick.AddListener(OnConfirmBtnClick);
        // int.Parse and long.Parse throw if a configured value is not numeric, so these settings
        // must hold plain numbers.
        costNum7 = int.Parse(ConfigueDataManager.Instance.GetConfigueData(157).configure);
        costNum8 = int.Parse(ConfigueDataManager.Instance.GetConfigueData(158).configure);
        niudanCd = long.Parse(ConfigueDataManager.Instance.GetConfigueData(144).configure);

        btn_close.AddListener(() => { this.gameObject.SetActive(false); });

        AquariumMainGame.Instance.OnDiamondChange += OnDiamondChange;

        leftNumStr = LanguageDataManager.Instance.GetLanguage(1464);
        collectLimmit = int.Parse(ConfigueDataManager.Instance.GetConfigueData(143).configure);
        currentNum = gameConditionData == null ? 0 : gameConditionData.Value;
        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnGameConditionDataChanged;
    }

    private void OnGameConditionDataChanged(GameConditionData gameConditionData)
    {
        // Only condition type 7 with parameter 3 updates currentNum, the count that Update checks
        // against collectLimmit.
        if (gameConditionData.ConditionType == 7 && gameConditionData.ConditionParam == 3)
        {
            currentNum = gameConditionData.Value;
        }
    }

    private void OnDiamondChange()
    {
        // Type 7 checks costNum7, and every other type, 6 included, checks costNum8; the price
        // turns red when the balance is below it.
        if (AquariumMainGame.Instance.Zuan >= (typeId == 7 ? costNum7 : costNum8))
        {
            costNumText.color = Color.white;
        }
        else
        {
            costNumText.color = new Color(1, 0.1f, 0.1f);
        }
    }

    private void OnConfirmBtnClick()
    {
        // The ad button stays disabled while the ad plays and comes back only if the ad fails; on
        // success the cooldown starts before the draw.
        if (typeId == 6)
        {
            btn_confirm2.interactable = false;
            SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Diamond, r =>
            {
                if (r)
                {
                    AquariumMainGame.Instance.NextNiudanTime = TimeManager.Instance.CurUnixTime + niudanCd;
                    RequestLotteryDraw();
                }
                else
                    btn_confirm2.interactable = true;
            });
            return;
        }
        // When the balance is short, this plays a denial sound. Otherwise it locks the button,
        // deducts the cost through currency 109 and draws once the change is acknowledged.
        if (typeId == 7)
        {
            if (costNum7 > AquariumMainGame.Instance.Zuan)
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(34).sound);
            }
            else
            {
                btn_confirm.interactable = false;
                SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(7).sound);
                AquariumMainGame.Instance.RequestMoneyChange(109, -costNum7, () =>
                {
                    RequestLotteryDraw();
                });
            }
        }
        else
        {
            if (costNum8 > AquariumMainGame.Instance.Zuan)
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(34).sound);
            }
            else
            {
                btn_confirm.interactable = false;
                SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(7).sound);
                AquariumMainGame.Instance.RequestMoneyChange(109, -costNum8, () =>
                {
                    RequestLotteryDraw();
                });
            }
        }
    }

    /// <summary>
    /// Sets the character sprite for types 6 to 8 and asks the server for the wheel; with openBtn
    /// false, only the table and slots are refreshed and the buttons are left alone.
    /// </summary>
    public void RequestLotteryTurntable(int typeId, bool openBtn= true)
    {
        this.typeId = typeId;
        switch (typeId)
        {
            case 6:
                actor.sprite = sprite_1;
                break;
            case 7:
                actor.sprite = sprite_2;
                break;
            case 8:
                actor.sprite = sprite_3;
                break;
            default:
                break;
        }

        actor.SetNativeSize();

        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)PID.PID_GET_LOTTERY_INFO, new ReqLotteryTurntable { TypeId = typeId, StageId=-1 }, (ResponseMessage msg) =>
        {
            ResponseLotteryTurntable(msg, openBtn);
        });
    }

    private void ResponseLotteryTurntable(ResponseMessage msg, bool openBtn)
    {
        if (msg.status == (int)ResponseMessage.Types.State.Successful)
        {
            table = ResLotteryTurntable.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryTurntable;
            gameObject.SetActive(true);
            if (openBtn) 
            {
                // Clears the highlight left over from the last spin before moving the start back
                // to slot 0.
                awardItems[currentIndex].ShowNormal();
                currentIndex = 0;
                btn_close.interactable = true;
                if (typeId == 6)
                {
                    btn_confirm2.interactable = true;
                    btn_confirm2.gameObject.SetActive(true);
                    btn_confirm.gameObject.SetActive(false);
                }
                else
                {
                    if (typeId == 7)
                    {
                        costNumText.text = costNum7.ToString();
                    }
                    else
                    {
                        costNumText.text = costNum8.ToString();
                    }
                    OnDiamondChange();
                    btn_confirm.interactable = true;
                    btn_confirm2.gameObject.SetActive(false);
                    btn_confirm.gameObject.SetActive(true);
                }
            }
            
            // Each slot takes the first prize of the turntable item at the same index, so the
            // response must hold at least as many items as there are slots, each with a prize.
            for (int i = 0; i < awardItems.Length; i++)
            {
                awardItems[i].Init(table.TurntableItems[i].Prizes[0]);
            }
        }
    }

    protected void RequestLotteryDraw()
    {
        if (table == null)
            return;
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)PID.PID_DO_LOTTERY, new ReqLotteryDraw { TurntableToken = table.Token, TypeId = table.TypeId }, (ResponseMessage msg) =>
        {
            ResponseLotteryDraw(msg);
        });
    }

    IEnumerator ShowResult(MoneyShow moneyShow, Action callback)
    {
        SingleTonBase<CoinManager>.Instance.SyncCurrency = false;
        // Picks the slot to stop on: among the slots matching the prize's currency and amount, a
        // later match replaces the current pick with even odds. With no match at all, index stays
        // 0.
        int index = 0;
        for (int i= 0; i<awardItems.Length; i++)
        {
            if(awardItems[i].sn == moneyShow.Currency && awardItems[i].num == moneyShow.Amount)
            {
                if (index == 0)
                {
                    index = i;
                }
                else
                {
                    float r = UnityEngine.Random.Range(0.0f, 2.0f);
                    if (r < 1.0f)
                    {
                        index = i;
                    }
                }
            }
        }

        SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(217).sound, 1);

        float waitTime = 0.02f;
        for (int i=currentIndex; i< index+100; i++)
        {
            awardItems[i%10].ShowHightLight();

            if(i> index + 94)
            {
                yield return new WaitForSeconds(waitTime);
                waitTime += 0.08f;
            }
            else
            {
                yield return new WaitForSeconds(waitTime);
            }
            awardItems[i%10].ShowNormal();
        }
        // Saved so that the next spin starts where this one stopped.
        currentIndex = index;
        awardItems[index].ShowHightLight();
        yield return new WaitForSeconds(0.5f);
        btn_close.interactable = true;
        // The Zuan types get their price and confirm button back here; the type 6 button is driven
        // by Update.
        if (typeId != 6)
        {
            if (typeId == 7)
            {
                costNumText.text = costNum7.ToString();
            }
            else
            {
                costNumText.text = costNum8.ToString();
            }
            OnDiamondChange();
            btn_confirm.interactable = true;
            btn_confirm2.gameObject.SetActive(false);
            btn_confirm.gameObject.SetActive(true);
        }
        // The callback adds the prizes only after the result window opens, and SyncCurrency stays
        // false until it has run.
        UIWindowManager.Instance.NiudanResultUI.Open(moneyShow);
        callback?.Invoke();
        SingleTonBase<CoinManager>.Instance.SyncCurrency = true;
    }

    private void ResponseLotteryDraw(ResponseMessage msg)
    {
        UIWindowManager.Instance.Open();
        // All three buttons are locked first. On failure they are unlocked again. On success the
        // close button stays locked until ShowResult ends, so the panel cannot be hidden mid-spin,
        // which would stop the coroutine.
        btn_confirm.interactable = false;
        btn_confirm2.interactable = false;
        btn_close.interactable = false;
        if (msg.status == (int)ResponseMessage.Types.State.Successful)
        {

            // WaitForSeconds runs on scaled time, so the spin timings hold as written only at a
            // timescale of 1.
            Time.timeScale = 1f;
            var draw = ResLotteryDraw.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryDraw;
            // Reloads the turntable with openBtn false, so the new token and items arrive without
            // resetting the buttons while the spin runs.
            AquariumMainGame.Instance.RequestLotteryList(() => {
                RequestLotteryTurntable(typeId, false);
            });

            // The wheel stops on the first prize only, but the callback grants every prize: type 2
            // goes to bag 0, type 3 to bag 1, and anything else to currency.
            StartCoroutine(ShowResult(draw.Prizes[0], ()=> {
                for (int i = 0; i < draw.Prizes.Count; i++)
                {
                    if (draw.Prizes[i].Type == 2)
                    {
                        AquariumMainGame.Instance.GameBaginfo.AddBagItem(0, draw.Prizes[i].UniqueId, new RandomDrop() { sn = draw.Prizes[i].Currency, value = draw.Prizes[i].Amount });
                    }
                    else if (draw.Prizes[i].Type == 3)
                    {
                        AquariumMainGame.Instance.GameBaginfo.AddBagItem(1, draw.Prizes[i].UniqueId, new RandomDrop() { sn = draw.Prizes[i].Currency, value = draw.Prizes[i].Amount });
                    }
                    else
                    {
                        AquariumMainGame.Instance.AddCurrency(draw.Prizes[i]);
                    }
                }
            }));
        }
        else
        {
            btn_confirm.interactable = true;
            btn_confirm2.interactable = true;
            btn_close.interactable = true;
        }
    }

    private void Update()
    {
        // Every frame, the ad button shows one of three states. At the limit it clears the text
        // and shows the end marker. During a cooldown it shows minutes and seconds, so 125 seconds
        // left gives "02:05". Otherwise it formats leftNumStr with the remaining and total draws,
        // so a limit of 5 with 2 used gives 3 and 5.
        if (typeId == 6)
        {
            if(collectLimmit <= currentNum)
            {
                niudanEnd.SetActive(true);
                btn_confirm2_text.text = "";
                btn_confirm2.interactable = false;

            }
            else if (AquariumMainGame.Instance.NextNiudanTime > TimeManager.Instance.CurUnixTime)
            {
                long leftTime = AquariumMainGame.Instance.NextNiudanTime - TimeManager.Instance.CurUnixTime;
                btn_confirm2_text.text = string.Format("{0:D2}:{1:D2}", (leftTime / 60), (leftTime % 60));
                btn_confirm2.interactable = false;
                niudanEnd.SetActive(false);
            }
            else
            {
                btn_confirm2_text.text = string.Format(leftNumStr, (collectLimmit - currentNum), collectLimmit);
                btn_confirm2.interactable = true;
                niudanEnd.SetActive(false);
            }
        }
        else
        {
            niudanEnd.SetActive(false);
        }
    }
}
