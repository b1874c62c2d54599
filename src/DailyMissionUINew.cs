/*
 * Daily mission window that lists the missions named by AquariumMainGame.MissionList, shows the
 * reward fish in a 3D shop scene, and plays a character dialogue on opening. InitMissionData
 * builds the list and starts tracking the MissionRewardCount condition in rewardCollect. Open
 * switches to scene 1000, places the fish through InitScene and runs OpenCoroutine, which chooses
 * between collecting the reward, a collected notice or a first-time intro. Close returns to the
 * scene that was showing when Open ran. missionItems stays null until CreateMissionList runs with
 * a non-null MissionList, and RewardCanCollect and OpenCoroutine read it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class DailyMissionUINew : UIBaseView
{
    [SerializeField]
    private Transform missionItemRoot;

    [SerializeField]
    private DailyMissionItem missionItem;

    [SerializeField]
    private RectTransform gob_missionList;

    [SerializeField]
    private RectTransform role_trans;
    [SerializeField]
    private Text dialogText;
    [SerializeField]
    private RectTransform dialogTrans;

    /// <summary>
    /// Scene shown before Open, restored by Close.
    /// </summary>
    private int fromSceneID;
    /// <summary>
    /// Set only in Open, so InitScene and CollectReward need Open to have run once.
    /// </summary>
    private D3ExhibitionSpecial d3Exhibition;

    private List<DailyMissionItem> missionItems;

    /// <summary>
    /// True once the MissionRewardCount condition is at least 1.
    /// </summary>
    private bool rewardCollect;
    /// <summary>
    /// Set after the intro dialogue has played, so the intro plays once per instance while missions
    /// are incomplete.
    /// </summary>
    private bool turnOn;
    /// <summary>
    /// Sn of the fish currently placed by InitScene; 0 until the first placement.
    /// </summary>
    private int fishSn;
    protected override void Start()
    {
        base.Start();
    }

    public void InitMissionData()
    {
        // The list is rebuilt whenever the mission list changes, as well as once now.
        AquariumMainGame.Instance.OnMissionListChanged += CreateMissionList;
        CreateMissionList();

        GameConditionData data = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.MissionRewardCount,0);
        rewardCollect = (data != null && data.Value > 0) ? true : false;

        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnGameConditionChanged;
    }

    private void OnGameConditionChanged(GameConditionData condition)
    {
        if(condition.ConditionType == (int)GameConditionType.MissionRewardCount)
            rewardCollect = (condition != null && condition.Value >= 1) ? true : false;
           
    }

    private void CreateMissionList()
    {
        if (AquariumMainGame.Instance.MissionList != null)
        {
            // Old rows are destroyed so repeated rebuilds don't stack items.
            Utility.DestoryAllChild(missionItemRoot);
            missionItems = new List<DailyMissionItem>();
            for (int i = 0; i < AquariumMainGame.Instance.MissionList.MissionIds.Count; i++)
            {

                MissionData data = DataManagerBase<MissionDataManager, MissionVO>.Instance.GetMissionData(AquariumMainGame.Instance.MissionList.MissionIds[i]);

                DailyMissionItem item = Instantiate(missionItem, missionItemRoot);
                // Data is set before SetActive so the item's Start, which reads it, sees it.
                item.MissionData = data;
                item.gameObject.SetActive(true);
                missionItems.Add(item);
            }

            // The scene is refreshed only while the window is active, since d3Exhibition comes
            // from Open.
            if(gameObject.activeSelf)
            {
                InitScene();
            }
        }
    }

    public override void Open()
    {
        base.Open();

        fromSceneID = D3SceneManager.Instance.ShowScene.SceneID;
        D3SceneManager.Instance.MoveToScene(1000);
        // Reads the exhibition from the scene just shown; that scene must be a D3SceneShop for
        // D3Exhibition to be reached.
        d3Exhibition = (D3SceneManager.Instance.ShowScene as D3SceneShop).D3Exhibition;
        for (int i = 0; i < d3Exhibition.hideGos.Length; i++)
        {
            d3Exhibition.hideGos[i].SetActive(false);
        }

        InitScene();
        StartCoroutine(OpenCoroutine());

        // Undone by Hide(false) in Close.
        UIWindowManager.Instance.Hide(true);
    }
    public bool RewardCanCollect()
    {
        bool complete = true;
        for (int i = 0; i < missionItems.Count; i++)
        {
            if (!missionItems[i].IsComplete)
            {
                complete = false;
                break;
            }
        }
        // With no items, complete stays true, so an empty list reports collectable whenever the
        // reward is uncollected.
        return complete && !rewardCollect;
    }
    IEnumerator OpenCoroutine()
    {
        // The close button stays disabled while the dialogue runs; every branch reaches the line
        // that re-enables it at the end.
        closeBtn.interactable = false;
        bool complete = true;
        for (int i = 0; i < missionItems.Count; i++)
        {
            if (!missionItems[i].IsComplete)
            {
                complete = false;
                break;
            }
        }
        if (complete)
        {
            if (!rewardCollect)
            {
                yield return ShowCollectDialogCoroutine();
                CollectReward();

            }
            else
            {
                yield return ShowCollectedDialogCoroutine();
                closeBtn.interactable = true;
            }
        }
        else
        {
            // When missions are incomplete, only the first open of this instance plays the intro;
            // later opens end at once.
            if (!turnOn)
            {
                yield return ShowDialogCoroutine();
                yield return new WaitForSeconds(1);
                yield return RoleMoveOutCoroutine();
                // RoleMoveOutCoroutine returns before its 1 second tweens finish, so this wait
                // covers them.
                yield return new WaitForSeconds(1.2f);
                turnOn = true;
            }
        }

        closeBtn.interactable = true;
    }

    IEnumerator ShowDialogCoroutine()
    {
        // The list starts 400 units down and the character 600 to the right; the character slides
        // in over 1 second before the dialogue appears.
        gob_missionList.anchoredPosition = new Vector2(0, -400);
        role_trans.anchoredPosition = new Vector2(600, 0);
        dialogTrans.gameObject.SetActive(false);

        // Only the first reward is read, so MissionList.Rewards must be non-empty.
        MissionRewardData missionReward = DataManagerBase<MissionRewardDataManager, MissionRewardVO>.Instance.GetMissionData(AquariumMainGame.Instance.MissionList.Rewards[0].Sn);
        dialogText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(missionReward.desc1);

        role_trans.DOAnchorPosX(0, 1f);
     
        yield return new WaitForSeconds(1f);
        SoundData data = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(239);
        SingleTonBase<AudioController>.Instance.SoundPlay(data.sound);

        dialogTrans.gameObject.SetActive(true);
        dialogTrans.localScale = Vector2.one;
        dialogTrans.DOPunchScale(Vector3.one * 0.1f, 0.2f);

        yield return new WaitForSeconds(0.8f);

    }
    IEnumerator ShowCollectDialogCoroutine()
    {
        gob_missionList.anchoredPosition = new Vector2(0, -400);
        role_trans.anchoredPosition = new Vector2(600, 0);
        dialogTrans.gameObject.SetActive(false);
        MissionRewardData missionReward = DataManagerBase<MissionRewardDataManager, MissionRewardVO>.Instance.GetMissionData(AquariumMainGame.Instance.MissionList.Rewards[0].Sn);
        // Same sequence as ShowDialogCoroutine, but with the reward's second description and a 2
        // second hold.
        dialogText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(missionReward.desc2);

        role_trans.DOAnchorPosX(0, 1f);
        yield return new WaitForSeconds(1f);
        SoundData data = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(239);
        SingleTonBase<AudioController>.Instance.SoundPlay(data.sound);

        dialogTrans.gameObject.SetActive(true);
        dialogTrans.localScale = Vector2.one;
        dialogTrans.DOPunchScale(Vector3.one * 0.1f, 0.2f);

        yield return new WaitForSeconds(2f);
    }

    IEnumerator ShowCollectedDialogCoroutine()
    {
        gob_missionList.anchoredPosition = new Vector2(0, -400);
        role_trans.anchoredPosition = new Vector2(600, 0);
        // Shows language entry 1985; no wait follows the punch.
        dialogText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1985);
        dialogTrans.gameObject.SetActive(false);

        role_trans.DOAnchorPosX(0, 1f);
        yield return new WaitForSeconds(1f);
        SoundData data = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(239);
        SingleTonBase<AudioController>.Instance.SoundPlay(data.sound);
        dialogTrans.gameObject.SetActive(true);
        dialogTrans.localScale = Vector2.one;
        dialogTrans.DOPunchScale(Vector3.one * 0.1f, 0.2f);
    }

    IEnumerator RoleMoveOutCoroutine()
    {
        dialogTrans.gameObject.SetActive(true);
        dialogTrans.DOScale(Vector3.one * 0.9f, 0.2f).OnComplete(() =>
        {
            dialogTrans.gameObject.SetActive(false);
        });

        // Waits for the 0.2 second shrink before moving the character out and the list up to 0.
        yield return new WaitForSeconds(0.2f);
        role_trans.DOAnchorPosX(600, 1f);
        gob_missionList.DOAnchorPosY(0, 1f);
    }

    private void InitScene()
    {
        // The fish is replaced only when the reward is uncollected and its Sn differs from the one
        // already placed, so reopening does not recreate the same fish.
        if (!rewardCollect && AquariumMainGame.Instance.MissionList != null && fishSn != AquariumMainGame.Instance.MissionList.Rewards[0].Sn)
        {
            d3Exhibition.DeleteSpecialFish();
            d3Exhibition.CreateSpecialFish(AquariumMainGame.Instance.MissionList.Rewards[0].Sn, 0);
            fishSn = AquariumMainGame.Instance.MissionList.Rewards[0].Sn;
        }
    }

    private void CollectReward()
    {
        // The displayed fish is removed before the request is sent.
        d3Exhibition.DeleteSpecialFish();
        ReqMissionRewardCollect req = new ReqMissionRewardCollect
        {
            TypeId = 3,
            MissionId = 0,
            CollectType = 1,
            DeliveryEnabled = true
        };



        AquariumMainGame.Instance.RequestRewardCollect(req, () =>
        {
            // On success the reward counter is raised by 1, the result window shows one unit of
            // the first reward, and the close button is re-enabled.
            AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.MissionRewardCount, 0, 1);

            UIWindowManager.Instance.NiudanResultUI.Open(new MoneyShow
            {
                Type = 3,
                Currency = AquariumMainGame.Instance.MissionList.Rewards[0].Sn,
                UniqueId = AquariumMainGame.Instance.MissionList.Rewards[0].UniqueId,
                Amount = 1

            });

            closeBtn.interactable = true;
        });

        // Counts an analytics event for the collection.
        TalkingDataGameAnalyticsSDK.EventCount("每日任务，领取奖励");
    }

    protected override void Close()
    {
        // Uses CloseWithoutAnim instead of base.Close. It then restores the previous scene, clears
        // the camera's LockUIed flag and reverses the Hide from Open.
        CloseWithoutAnim();
        D3SceneManager.Instance.MoveToScene(fromSceneID);

        SingleTonBase<CameraMove>.Instance.LockUIed = false;
        UIWindowManager.Instance.Hide(false);
    }
}
