/*
 * Runs a rock-paper-scissors pre-choice. Init enables the buttons, stores the result callback and
 * starts a 5-second countdown. A choice button, the random button or the end of the countdown then
 * leads to BeginGuess. The result is drawn first from weights, and the AI hand is then derived
 * from the player's hand to fit it. The shared timeCountStop flag halts the countdown once the
 * player acts.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
/// <summary>
/// 猜拳预选择
/// </summary>
public class PreGuessPanel : MonoBehaviour
{
    [SerializeField]
    private Image imgNum;
    [SerializeField]
    private Sprite[] sprNum;
    /// <summary>
    /// ShowRandom casts a button index straight to GuessType, so this array order must match the
    /// enum's values.
    /// </summary>
    [SerializeField, Tooltip("0 bu, 1 jiandao, 2 shitou")]
    private BtnHelper[] btnsOfGuessType;
    [SerializeField]
    private BtnHelper btnSuiji;
    /// <summary>
    /// The random choice stays highlighted for this many seconds before it is sent.
    /// </summary>
    private float duration = 0.5f;
    private int[] guessWeight;
    private Action<GuessType, GuessType, GuessResult> guessEnd;
    private bool timeCountStop;
    void Start()
    {
        for (int i = 0; i < btnsOfGuessType.Length; i++)
        {
            // The per-iteration copy gives each listener its own index; capturing i directly would
            // pass the final value.
            int index = i;
            btnsOfGuessType[i].AddListener(() =>
            {
                BtnClick(index);
            });
        }
        btnSuiji.AddListener(BtnSuijiClick);

        // The weights come from config entry 223, and WinOrLose may later replace them with the
        // DecorateMarketUI array.
        guessWeight= StringUtility.GetIntValue1(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(223).configure);
    }

    private void BtnClick(int index)
    {
        // Setting the flag first lets the countdown coroutine exit on its next frame.
        timeCountStop = true;
        DisableBtns(false);
        switch (index)
        {
            case 0:
                BtnBuClick();
                break;
            case 1:
                BtnJiandaoClick();
                break;
            case 2:
                BtnShiTouClick();
                break;
        }
    }

    public void Init(Action<GuessType, GuessType, GuessResult> guessEnd)
    {
        timeCountStop = false;
        DisableBtns(true);
        this.guessEnd = guessEnd;
        StartCoroutine(TimeCount());
    }

    private void OnEnable()
    {
        // sprNum must hold six sprites: index 5 shows before the countdown, and indices 4 to 0
        // show during it.
        imgNum.sprite = sprNum[5];
    }

    private IEnumerator TimeCount()
    {
        // Each full second lowers count and swaps the sprite with a tick sound. After 5 steps,
        // sprNum[0] is shown and the loop ends.
        int count = 5;

        float time = 0f;
        while (count > 0)
        {
            if (timeCountStop)
                yield break;
            time += Time.deltaTime;
            // time is reset to zero rather than reduced by one, so any overshoot is dropped and
            // each step lasts at least a second.
            if (time >= 1f)
            {
                count--;
                 imgNum.sprite = sprNum[count];
                 //猜拳倒计时音效
                  SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(244).sound);
                time = 0f;
            }
            yield return null;
        }
        if (timeCountStop)
            yield break;

        //随机选择猜拳
         SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
        // A choice made during the wait before the next frame still stops the countdown here,
        // because the flag is checked again after the loop.
        yield return StartCoroutine(ShowRandom());
    }

    private void BtnBuClick()
    {
       BeginGuess(GuessType.Bu);
    }

    private void BtnJiandaoClick()
    {
        BeginGuess(GuessType.Jiando);
    }

    private void BtnShiTouClick()
    {
        BeginGuess(GuessType.Shitou);
    }

    private void BtnSuijiClick()
    {
        timeCountStop = true;
        StartCoroutine(ShowRandom());
    }

    private IEnumerator ShowRandom()
    {
        DisableBtns(false);
        // The integer overload of Random.Range excludes its upper bound, so index is 0, 1 or 2.
        var index = Random.Range(0, 3);
        btnsOfGuessType[index].SetChoseState();
        yield return new WaitForSeconds(duration);
        BeginGuess((GuessType)index);
    }

    /// <summary>
    /// 发送猜拳
    /// </summary>
    /// <param name="playerResult"></param>
    private void BeginGuess(GuessType playerResult)
    {
        // The outcome is decided before the AI hand; the hand is then picked to match that
        // outcome.
        GuessResult guessResult = WinOrLose();
        GuessType guessType = GuessType.Bu;
        switch (guessResult)
        {
            case GuessResult.Win:
                guessType = GetAIGuessTypeOnPlayerWin(playerResult);
                break;
            case GuessResult.Loss:
                guessType = GetAIGuessTypeOnPlayerLose(playerResult);
                break;
            case GuessResult.Tie:
                guessType = GetAIGuessTypeOnTie(playerResult);
                break;
        }
        // The callback receives the player's hand, the AI hand and the result, in that order.
        guessEnd?.Invoke(playerResult, guessType, guessResult);
    }

    private void DisableBtns(bool eneble)
    {
        foreach (var item in btnsOfGuessType)
        {
            item.EnebleBtn(eneble);
        }
        btnSuiji.EnebleBtn(eneble);
    }
   

    private GuessType GetAIGuessTypeOnPlayerWin(GuessType playerResult)
    {
        switch (playerResult)
        {
            case GuessType.Bu:
                // Returns the hand the player's hand beats: Bu beats Shitou, Jiando beats Bu, and
                // Shitou beats Jiando.
                return GuessType.Shitou;
            case GuessType.Jiando:
                return GuessType.Bu;
            case GuessType.Shitou:
                return GuessType.Jiando;
            default:
                Debug.LogError("获得AI猜拳结果失败,playerResult：" + playerResult.ToString());
                return GuessType.Bu;
        }
    }

    private GuessType GetAIGuessTypeOnPlayerLose(GuessType playerResult)
    {
        switch (playerResult)
        {
            case GuessType.Bu:
                // Returns the hand that beats the player's hand, using the same cycle reversed.
                return GuessType.Jiando;
            case GuessType.Jiando:
                return GuessType.Shitou;
            case GuessType.Shitou:
                return GuessType.Bu;
            default:
                Debug.LogError("获得AI猜拳结果失败,playerResult：" + playerResult.ToString());
                return GuessType.Bu;
        }
    }

    private GuessType GetAIGuessTypeOnTie(GuessType playerResult)
    {
        return playerResult;
    }

    private GuessResult WinOrLose()
    {
        // DecorateMarketUI must be registered with UIWindowManager, because the `as` cast result
        // is used without a check.
        DecorateMarketUI uI = (UIWindowManager.Instance.GetUI("DecorateMarketUI") as DecorateMarketUI);
        // A non-empty array replaces the stored weights, and the replacement stays for later
        // rounds.
        if (uI.guessRandomWeightArr != null && uI.guessRandomWeightArr.Length > 0)
        {
            guessWeight = uI.guessRandomWeightArr;
        }      

        // The weighted index is cast to GuessResult, so the weight order must follow the
        // GuessResult values.
        return (GuessResult)RandomUtility.GetWeightRandomValue(guessWeight);
    }
}
