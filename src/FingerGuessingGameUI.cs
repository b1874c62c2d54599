/*
 * Runs a multi-round finger-guessing challenge. Init opens the window, stores the round limit and
 * result callback, resets to round 1 and starts the intro half a second later. Each step then
 * follows from the end of an animation: a guess is taken, the hands are shown, and the outcome is
 * played. A win advances the round, a tie repeats it, and a loss opens a panel to pay and retry or
 * to give up. The game ends with BgOut, which reports the win flag to the caller and closes the
 * window.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FingerGuessingGameUI : UIBaseView
{
    [SerializeField]
    private Text[] txtHadWinCounts;
    [SerializeField]
    private RoundPanel roundPanel;
    [SerializeField]
    private PreGuessPanel preGuessPanel;
    [SerializeField]
    private GuessShowPanel guessShowPanel;
    [SerializeField]
    private GuessLosePanel guessLosePanel;
    [SerializeField]
    private Text txtTip;

    private FingerGuessingGameAnimController animController;
    private int round;//第几回合
    private int countMax;
    private int size;
    private Action<bool> gameResult;
    private GuessResult result;
    private bool win;

    void Awake()
    {
    }

    protected void Start()
    {
        animController = GetComponent<FingerGuessingGameAnimController>();
        // Only these callbacks are bound here; the intro chain and WinOut to BgOut are handled
        // inside the controller.
        animController.PreGuessInCallBack = PreGuessInCallBack;
        animController.PreGuessOutCallBack = PreGuessOutCallBack;
        animController.GuessInCallBack = GuessInCallBack;
        animController.GuessOutCallBack = GuessOutCallBack;
        animController.BgOutCallBack = BgOutCallBack;
        // Pressing close after the final win claims the reward.
        closeBtn.AddListener(CloseBtnClick);
    }

    public void Init(int size, int maxSession, Action<bool> gameResult)
    {
        Open();
        countMax = maxSession;
        txtTip.text = string.Format(LanguageDataManager.Instance.GetLanguage(2049), maxSession);
        // Re-enabled for each game because CloseBtnClick disables it.
        closeBtn.interactable = true;
        SingleTonBase<AudioController>.Instance.BGMPlay(SoundDataManager.Instance.GetSoundData(250).sound);
        this.gameResult = gameResult;
        this.size = size;
        // round is the current round, counted from 1, so wins so far are round minus one.
        round = 1;
        roundPanel.SetRound(round);
        ShowWinCountTxt();
        StartCoroutine(Show());
    }

    IEnumerator Show()
    {
        yield return new WaitForSeconds(0.5f);
        animController.Play(FingerGuessingGameAnimParams.BgIn);
    }

    private void PreGuessInCallBack()
    {
        preGuessPanel.Init((playerType, AiType, result) =>
         {
             // The stored result decides both the outro variant in GuessInCallBack and the next
             // step in GuessOutCallBack.
             this.result = result;
             animController.Play(FingerGuessingGameAnimParams.PreGuessOut);
             guessShowPanel.Init(playerType, AiType, result);
         });
    }

    private void PreGuessOutCallBack()
    {
        animController.Play(FingerGuessingGameAnimParams.GuessIn);
    }

    private void GuessInCallBack()
    {
        switch (result)
        {
            case GuessResult.Win:
                animController.Play(FingerGuessingGameAnimParams.GuessOutPlayerWin);
                break;
            case GuessResult.Loss:
                animController.Play(FingerGuessingGameAnimParams.GuessOutPlayerLose);
                break;
            case GuessResult.Tie:
                animController.Play(FingerGuessingGameAnimParams.GuessOutTie);
                break;
            default: break;
        }
    }

    private void GuessOutCallBack()
    {
        switch (result)
        {
            case GuessResult.Win:
                round += 1;
                ShowWinCountTxt();

                // Example: with countMax 3, the third win makes round 4, which plays Win. No Win
                // callback is bound, so the game waits for the close button.
                if (round > countMax)
                {
                    animController.Play(FingerGuessingGameAnimParams.Win);
                }
                else
                {
                    roundPanel.SetRound(round);
                    animController.Play(FingerGuessingGameAnimParams.Round);
                }
                break;
            case GuessResult.Loss:
                animController.Play(FingerGuessingGameAnimParams.Result);
                // The lose panel prices a retry by size and round. Continuing replays the guess of
                // the same round without changing round.
                guessLosePanel.Init(size, round, result, () =>
                {
                    animController.Play(FingerGuessingGameAnimParams.PreGuessIn);
                }, () =>
                {
                    GiveUp();
                });
                break;
            case GuessResult.Tie:
                // A tie repeats the guess without advancing the round.
                animController.Play(FingerGuessingGameAnimParams.PreGuessIn);
                break;
            default: break;
        }
    }

    private void ShowWinCountTxt()
    {
        foreach (var item in txtHadWinCounts)
        {
            // Example: round 3 with countMax 5 shows "2/5".
            item.text = (round - 1) + "/" + countMax;
        }
    }

    private void GiveUp()
    {
        // Giving up reports a loss and goes straight to BgOut, skipping WinOut.
        win = false;
        animController.Play(FingerGuessingGameAnimParams.BgOut);
    }

    private void CloseBtnClick()
    {
        win = true;
        closeBtn.interactable = false;
        animController.Play(FingerGuessingGameAnimParams.WinOut);
    }

    private void BgOutCallBack()
    {
        gameResult?.Invoke(win);
        // Restores the normal background music after the challenge music started in Init.
        SingleTonBase<AudioController>.Instance.BGMPlay(SoundDataManager.Instance.GetSoundData(238).sound);
        Close();
    }
}
