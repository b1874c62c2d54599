/*
 * Daily mission window that builds one DailyMissionItem per configured mission, sets up award
 * slots from configuration thresholds and the current room's award table, and shows a collect
 * panel for a currency reward. InitAward runs from InitMissionData and again whenever a scene is
 * unlocked, so the award slots follow the current room. On Close it records in
 * GameConditionManager.MissionComplete whether any award slot is still UnCollected.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class DailyMissionUI : UIBaseView
{
    [SerializeField]
    private ScrollRect scroll;

    [SerializeField]
    private Transform missionItemRoot;

    [SerializeField]
    private DailyMissionItem missionItem;

    [SerializeField]
    private DailyMissionAward[] awardItem;

    [SerializeField]
    private GameObject collectPanel;

    [SerializeField]
    private Image collectImage;

    [SerializeField]
    private Text collectNumText;

    [SerializeField]
    private Button collectBtn;

    [SerializeField]
    private Button collectPanelCloseBtn;

    [SerializeField]
    private Sprite goldSpriteNormal;

    [SerializeField]
    private Sprite fishSpriteNormal;

    [SerializeField]
    private Sprite diamondSpriteNormal;

    [SerializeField]
    private ParticleSystem goldEffect;

    [SerializeField]
    private ParticleSystem fishEffect;

    [SerializeField]
    private ParticleSystem diamondEffect;

    [SerializeField]
    private ParticleSystem defaultEffect;



    /// <summary>
    /// Set together with callback by OpenCollectPanel.
    /// </summary>
    private int currencyType = 0;

    private System.Action callback;

    protected override void Start()
    {
        base.Start();
        collectPanelCloseBtn.AddListener(CloseCollectPanel);
        collectBtn.AddListener(CollectAward);

        // Subscribed here so a room change reinitialises the award slots.
        AquariumMainGame.Instance.OnSceneUnlocked += InitAward;
    }

    public void InitMissionData()
    {
        List<MissionData> missionData = DataManagerBase<MissionDataManager, MissionVO>.Instance.GetMissionDatas();

        for (int i = 0; i < missionData.Count; i++)
        {
            DailyMissionItem item = Instantiate(missionItem, missionItemRoot);
            // Assigned right after Instantiate and before the item's Start, which reads its
            // mission data.
            item.MissionData = missionData[i];
        }
        InitAward();
    }

    private void InitAward()
    {
        int[] awardProgress = StringUtility.GetIntValue(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(154).configure);
        RandomDrop[] drop = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID).dailyMissionAward;

        for (int i = 0; i < awardItem.Length; i++)
        {
            // The three arrays are matched by index, so drop and awardProgress need at least
            // awardItem.Length entries; slot i gets drop i and threshold i.
            awardItem[i].InitAwardNum(drop[i].sn, drop[i].value, awardProgress[i]);
        }
    }

    public override void Open()
    {
        base.Open();

        // Resets the list's scroll content position each time the window opens.
        scroll.content.localPosition = Vector3.zero;
    }

    public void OpenCollectPanel(int currencyType, int currencyNum, System.Action callback)
    {
        this.currencyType = currencyType;
        this.callback = callback;
        // Types 100, 108 and 109 use the serialized sprites; any other type takes its icon from
        // Utility.GetCurrencyIcon.
        switch (currencyType)
        {
            case 100:
                collectImage.sprite = goldSpriteNormal;
                break;
            case 108:
                collectImage.sprite = fishSpriteNormal;
                break;
            case 109:
                collectImage.sprite = diamondSpriteNormal;
                break;

            default:
                collectImage.sprite = Utility.GetCurrencyIcon(currencyType);
                break;
        }


        collectNumText.text = Utility.GetCurrencyName(currencyType) + "x" + currencyNum;

        // Both buttons are re-enabled here because CollectAward disables them.
        collectBtn.interactable = true;
        collectPanelCloseBtn.interactable = true;
        collectPanel.gameObject.SetActive(true);
        // The scale is reset first so the punch always starts from full size, even after a close
        // tween that shrank the panel.
        collectPanel.transform.localScale = Vector3.one;
        collectPanel.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f);
    }

    private void CloseCollectPanel()
    {
        collectPanel.transform.localScale = Vector3.one;
        // The panel is deactivated only after the 0.2 second shrink completes.
        collectPanel.transform.DOScale(Vector3.one * 0.8f, 0.2f).OnComplete(() =>
        {
            collectPanel.gameObject.SetActive(false);
        });
    }

    private void CollectAward()
    {
        collectBtn.interactable = false;
        collectPanelCloseBtn.interactable = false;
    }

    private IEnumerator DelayCloseCollectPanel()
    {
        // Waits one second before running the close tween.
        yield return new WaitForSeconds(1f);

        CloseCollectPanel();
    }

    protected override void Close()
    {
        base.Close();

        // Returns at the first UnCollected slot, leaving MissionComplete true; it is false only
        // when no slot is UnCollected, including when awardItem is empty.
        for (int i = 0; i < awardItem.Length; i++)
        {
            if (awardItem[i].CurrentStatus == DailyMissionAward.AwardStatus.UnCollected)
            {
                AquariumMainGame.Instance.GameConditionManager.MissionComplete = true;
                return;
            }
        }

        AquariumMainGame.Instance.GameConditionManager.MissionComplete = false;
    }
}
