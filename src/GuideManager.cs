/*
 * Tracks tutorial progress and feeds steps to GuideController. Awake compares the game's guide
 * step with the locally saved one and either starts that step, plays the ending, or records id
 * 1000 and starts nothing. Each completion from the controller, or an AddGuideStep call for
 * waitConfirm steps, runs CheckGuideComplete. That method reports nextStepId to the server and
 * hands the next step to the controller. Reaching completeStepId or a missing step plays the
 * AutoCloseKaiqi ending.
 */
using DG.Tweening;
using Google.Protobuf;
using Protobuf;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GuideManager : SingleTonBase<GuideManager>
{


    //当前引导的步骤
    const string GUIDE_STEP = "GUIDE_STEP";

    [SerializeField]
    private GuideController guideController;

    [SerializeField]
    private GameObject gob_kaiqi;

    [SerializeField]
    private Transform begain;

    /// <summary>
    /// Current step. Null marks the tutorial as finished, which is what IsComplete checks.
    /// </summary>
    private GuideStepData guideStepData;

    [SerializeField]
    private AnimationCurve curve;

    public System.Action onGuideComplete;

    /// <summary>
    /// While true, AutoCloseKaiqi waits before playing the ending.
    /// </summary>
    public bool deylayShow;

    //引导完成的步骤（awake检查）
    int completeStepId = 6;
    public bool IsComplete
    {
        get { return guideStepData == null; }
    }


    protected override void Awake()
    {
        base.Awake();
        // Nothing is set up when no controller is assigned or the game's guide step is 0.
        if ( guideController && AquariumMainGame.Instance.GuideStep!=0)
        {
            guideController.onGuideComplete += OnGuideComplete;
            //开启新手引导
            int guideStep = Mathf.Max(1,AquariumMainGame.Instance.GuideStep);
            // The saved step defaults to 1. For example, a game step of 3 with a saved step of 3
            // in room 1 continues. A saved step of 2, or any room above 1, records 1000 and stops.
            if( PlayerPrefs.GetInt(GUIDE_STEP + AquariumMainGame.Instance.UUId, 1) != guideStep ||  AquariumMainGame.Instance.RoomID>1)
            {
                RequestRecordGuideID(1000);
                return;
            }

            guideStepData = DataManagerBase<GuideDataManager, GuideStepVO>.Instance.GetStepDataById(guideStep);

            // A nonzero fallbackId replaces the stored step with the step it names.
            if(guideStepData!=null && guideStepData.fallbackId!=0)
            {
                guideStepData = DataManagerBase<GuideDataManager, GuideStepVO>.Instance.GetStepDataById(guideStepData.fallbackId);

            }
            if(guideStepData!=null && guideStepData.stepID==completeStepId)
            {
                //已处于完成步骤，直接完成这一步.
                RequestRecordGuideID(guideStepData.nextStepId);
                StartCoroutine(AutoCloseKaiqi());
                return;
            }

            if (guideStepData != null)
            {
                guideController.StartGuide(guideStepData);
            }
            
        }

    }


    /// <summary>
    /// Advances only when the controller reports the step complete. In that case nextStepId is
    /// recorded and loaded. The tutorial ends when the next step is completeStepId or is not found.
    /// </summary>
    void CheckGuideComplete()
    {

        if (guideController.guideComplete)
        {
            RequestRecordGuideID(guideStepData.nextStepId);
            guideStepData = DataManagerBase<GuideDataManager, GuideStepVO>.Instance.GetStepDataById(guideStepData.nextStepId);
        }

        if (guideStepData != null)
        {
            if (guideStepData.stepID == completeStepId)
            {
               
                guideStepData = null;
                onGuideComplete?.Invoke();
                StartCoroutine(AutoCloseKaiqi());
                return;
            }
            guideController.StartGuide(guideStepData);
            return;
        }
        StartCoroutine(AutoCloseKaiqi());
        guideStepData = null;
        onGuideComplete?.Invoke();
    }

    /// <summary>
    /// The PlayerPrefs key joins GUIDE_STEP with the user's UUId. It is written only when the
    /// server answers with status 0.
    /// </summary>
    void RequestRecordGuideID(int id)
    {
        ReqFinishGuide message = new ReqFinishGuide
        {
            GuideId=id
        };

        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(MessageID.ReqFinishGuideMsgHeader, message, (msg) =>
        {

            if (msg.status == 0)
            {
                PlayerPrefs.SetInt(GUIDE_STEP + AquariumMainGame.Instance.UUId, id);
                DebugUtil.Log("记录id成功：" + id);
                TalkingDataGameAnalyticsSDK.GuideMark(id);
            }
            else
            {
                DebugUtil.LogError("记录id失败：" + id);
            }
        });
    }


    /// <summary>
    /// waitConfirm steps advance only through this call. Passing false skips the target search that
    /// would otherwise follow.
    /// </summary>
    public void AddGuideStep(bool check=true)
    {
        if (guideStepData!=null && guideStepData.waitConfirm)
        {
            CheckGuideComplete();
        }
        if(check)
            CheckGuide();
    }

    /// <summary>
    /// Steps without waitConfirm advance as soon as the controller reports completion.
    /// </summary>
    void OnGuideComplete()
    {
        if (guideStepData != null && !guideStepData.waitConfirm)
        {
            CheckGuideComplete();
        }

    }



    /// <summary>
    /// Waits until UIWindowManager exists and deylayShow is false. The ending then runs about 6 s
    /// of animation and sound, opens the fish guide dialog, records 1000, and deactivates this
    /// object.
    /// </summary>
    IEnumerator AutoCloseKaiqi()
    {

        while (UIWindowManager.Instance == null || deylayShow)
        {
            yield return null;
        }
        //防止刚打开的时候偶尔收到发现新鱼消息，展示了引导
        guideStepData = null;

        UIWindowManager.Instance.OpenBgMask();
        begain.gameObject.SetActive(true);
        begain.transform.localScale = Vector3.zero;
        begain.transform.DOScale(Vector3.one, 1);
        // Each loop lasts 3 s and is shaped by curve, so 100 loops run for up to 300 s unless
        // begain is destroyed first.
        begain.transform.DOLocalMoveY(5, 3).SetEase(curve).SetLoops(100);

        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(212).sound);
        

        yield return new WaitForSeconds(1);

        gob_kaiqi.SetActive(true);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(202).sound);
        yield return new WaitForSeconds(4);
        begain.GetComponent<Image>().DOFade(0, 0.5f);

        yield return new WaitForSeconds(1);
        Destroy(begain.gameObject);
        gob_kaiqi.SetActive(false);

        UIWindowManager.Instance.CloseBgMask();

        //打开背篓引导
        UIWindowManager.Instance.MainUI.OpenFishGuideDialog();

        RequestRecordGuideID(1000);

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Searches run only while a step remains. The search is deferred through a coroutine.
    /// </summary>
    public void CheckGuide()
    {
        if(!IsComplete)
        {
            DebugUtil.LogError("检查新手");
            StartCoroutine(CheckGuideIE());
        }
    }

    IEnumerator CheckGuideIE()
    {
        if (guideController )
        {
            //闪烁解决mask方式暂停倒计时的timer也会停止的奇怪bug；
            bool active= !guideController.gob_mask.activeSelf;
            // The mask is turned on for one frame only if it was off. It is switched back off
            // before the controller searches.
            if(active)
                guideController.HideMask(true);
            yield return null;
            if (active)
                guideController.HideMask(false);

            guideController.CheckGuide();
        }
    }

    /// <summary>
    /// Setting this true makes the next Update run CheckGuide once and clear the flag.
    /// </summary>
    public bool Test;
    private void Update()
    {
        if(Test)
        {
            Test = false;
            CheckGuide();
        }
    }
}
