/*
 * Drives the guessing game's Animator through trigger names and relays the end of each clip.
 * Animation events call OnAnimEnd with a name from FingerGuessingGameAnimParams. Some names chain
 * straight to the next trigger (BgIn, VS, Round, PreGuessIn, and WinOut to BgOut), and the rest
 * invoke a callback assigned by the owning UI. OnAudioPlay lets clips play sounds by id from an
 * event.
 */
using System;
using UnityEngine;

public class FingerGuessingGameAnimController : MonoBehaviour
{
    private Animator anim;

    /// <summary>
    /// Invoked from OnAnimEnd when the matching clip ends; null callbacks are skipped.
    /// </summary>
    public Action BgInCallBack, VSCallBack, RoundCallBack, PreGuessInCallBack, PreGuessOutCallBack,
        GuessInCallBack, GuessOutCallBack, ResultCallBack, WinCallBack, WinOutCallBack, BgOutCallBack;

    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void Play(string paramName)
    {
        // The name must match a trigger parameter in the Animator controller.
        anim.SetTrigger(paramName);
    }

    public void OnAudioPlay(AnimationEvent param)
    {
        // A float parameter of 0 becomes 1, so events can leave it unset. Example: 0 passes 1, and
        // 0.5 passes 0.5.
        SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(param.intParameter).sound, param.floatParameter == 0 ? 1 : param.floatParameter);
    }

    public void OnAnimEnd(string paramName)
    {
        // Names not listed here are ignored.
        switch (paramName)
        {
            case FingerGuessingGameAnimParams.BgIn: Play(FingerGuessingGameAnimParams.VS); break;
            case FingerGuessingGameAnimParams.VS: Play(FingerGuessingGameAnimParams.Round); break;
            case FingerGuessingGameAnimParams.Round: Play(FingerGuessingGameAnimParams.PreGuessIn); break;
            case FingerGuessingGameAnimParams.PreGuessIn: PreGuessInCallBack?.Invoke(); break;
            case FingerGuessingGameAnimParams.PreGuessOut: PreGuessOutCallBack?.Invoke(); break;
            case FingerGuessingGameAnimParams.GuessIn: GuessInCallBack?.Invoke(); break;
            // All three guess-outro variants share one callback, and the UI decides what follows
            // from its stored result.
            case FingerGuessingGameAnimParams.GuessOutPlayerWin: GuessOutCallBack?.Invoke(); break;
            case FingerGuessingGameAnimParams.GuessOutPlayerLose: GuessOutCallBack?.Invoke(); break;
            case FingerGuessingGameAnimParams.GuessOutTie: GuessOutCallBack?.Invoke(); break;
            case FingerGuessingGameAnimParams.Result: ResultCallBack?.Invoke(); break;
            case FingerGuessingGameAnimParams.Win: WinCallBack?.Invoke(); break;
            case FingerGuessingGameAnimParams.WinOut: Play(FingerGuessingGameAnimParams.BgOut); break;
            case FingerGuessingGameAnimParams.BgOut: BgOutCallBack?.Invoke(); break;
        }
    }
}

/// <summary>
/// Each name must match both an Animator trigger and the string passed by the clips' end events.
/// </summary>
[Serializable]
public class FingerGuessingGameAnimParams
{
    public const string BgIn = "BgIn";
    public const string VS = "VS";
    public const string Round = "Round";
    public const string PreGuessIn = "PreGuessIn";
    public const string PreGuessOut = "PreGuessOut";
    public const string GuessIn = "GuessIn";
    public const string GuessOutPlayerWin = "GuessOutPlayerWin";
    public const string GuessOutPlayerLose = "GuessOutPlayerLose";
    public const string GuessOutTie = "GuessOutTie";
    public const string Result = "Result";
    public const string Win = "Win";
    public const string WinOut = "WinOut";
    public const string BgOut = "BgOut";
}
