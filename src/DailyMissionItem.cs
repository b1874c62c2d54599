/*
 * Shows one daily mission as a row: the MissionData setter fills the icon and description, Start
 * reads the matching game condition and subscribes to its changes, and Update animates the bar
 * toward the latest value. CurrentProgress is the target count capped at functionNum, and
 * _currentProgress is the value on screen. Update eases the on-screen value toward the target, and
 * ShowMissionProgress paints the settled state. MissionData must be assigned before Start runs,
 * because Start reads missionData to find its condition.
 */
using Framework;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class DailyMissionItem : MonoBehaviour
{
    [SerializeField]
    private Image progress;
    [SerializeField]
    private Text progressText;

    [SerializeField]
    private Image icon;

    [SerializeField]
    private Image backGround;

    [SerializeField]
    private Text desText;

    private MissionData missionData;

    /// <summary>
    /// Displayed progress, kept as a float so it can be eased; it equals CurrentProgress whenever
    /// no animation is running.
    /// </summary>
    private float _currentProgress = 0;

    private string complete;

    /// <summary>
    /// Lerp factor for the running animation; it is reset to 0 once the displayed value reaches the
    /// target.
    /// </summary>
    private float timeCount = 0;

    public bool IsComplete { get; set; }

    public int CurrentProgress { get; set; }


    void Start()
    {
        GameConditionData condition = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData((GameConditionType)missionData.missionFunction, missionData.functionVariable);

        // Capping with Mathf.Min keeps the bar at most full: with functionNum 5 and a condition
        // value of 8, CurrentProgress is 5 while IsComplete is still true.
        CurrentProgress = condition == null ? 0 : Mathf.Min(missionData.functionNum, condition.Value);

        _currentProgress = CurrentProgress;

        IsComplete = condition != null && condition.Value >= missionData.functionNum;

        ShowMissionProgress();

        // Paired with the removal in OnDestroy so a destroyed row is not called back.
        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnConditionChanged;
    }
    private void OnDestroy()
    {
        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged -= OnConditionChanged;
    }
    private void OnConditionChanged(GameConditionData condition)
    {
        if (condition.ConditionType == missionData.missionFunction && condition.ConditionParam == missionData.functionVariable)
        {
            int value = Mathf.Min(missionData.functionNum, condition.Value);
            IsComplete = condition.Value >= missionData.functionNum;
            // A drop in progress is painted at once, and _currentProgress moves with it, so Update
            // sees no gap and does not animate. A rise only updates CurrentProgress below, and
            // Update then eases toward it.
            if (value < missionData.functionNum && value < CurrentProgress)
            {
                backGround.color = new Color(0.07f, 0.42f, 0.78f, 0.43f);
                progress.fillAmount = (float)value / this.MissionData.functionNum;
                progressText.text = Mathf.Max(value, 0) + "/" + this.MissionData.functionNum;
                _currentProgress = value;
            }

            CurrentProgress = value;
        }
    }

    private void Update()
    {
        if (_currentProgress != CurrentProgress)
        {
            timeCount += Time.deltaTime;
            // Mathf.Lerp clamps its factor to 1, so once timeCount has added up to a second the
            // value lands exactly on CurrentProgress and the else branch runs.
            _currentProgress = Mathf.Lerp(_currentProgress, CurrentProgress, timeCount);
            progress.fillAmount = _currentProgress / this.MissionData.functionNum;

            progressText.text = (int)Mathf.Min(_currentProgress, this.MissionData.functionNum) + "/" + this.MissionData.functionNum;
        }
        else if (timeCount != 0)
        {
            timeCount = 0;
            // Repaints in the settled state, which switches to the completed color and label once
            // the target is reached.
            ShowMissionProgress();
        }


    }

    private void ShowMissionProgress()
    {
        progress.fillAmount = _currentProgress / this.MissionData.functionNum;
        if (_currentProgress >= this.MissionData.functionNum)
        {
            backGround.color = new Color(0.59f, 0.89f, 0.32f, 0.43f);
            progressText.text = complete;
        }
        else
        {
            backGround.color = new Color(0.07f, 0.42f, 0.78f, 0.43f);
            progressText.text = (int)Mathf.Min(_currentProgress, this.MissionData.functionNum) + "/" + this.MissionData.functionNum;
        }
    }

    public MissionData MissionData
    {
        get { return missionData; }
        set
        {
            missionData = value;

            string str = DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(missionData.icon).model;
            this.icon.sprite = Resources.Load<Sprite>(str);
            this.icon.preserveAspect = true;
            icon.transform.localScale = Vector3.one * missionData.iconScale;
            // The mission text is a format string whose {0} receives functionNum.
            this.desText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(missionData.missionText), missionData.functionNum);

            // Caches language entry 1986 as the label that ShowMissionProgress shows in place of
            // the count when complete.
            this.complete = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1986);
        }
    }
}
