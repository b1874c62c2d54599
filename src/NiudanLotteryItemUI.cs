/*
 * Shows a lottery entry button limited by a use count and by the game's shared NextNiudanTime.
 * Start reads the limit from config entry 143 and subscribes to condition changes, where only the
 * condition with type 7 and param 3 updates the used count. A click hands lotteryTypeId to
 * NiudanLotteryUI. Update chooses the limit marker, a countdown or the remaining-uses text each
 * frame.
 */
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class NiudanLotteryItemUI : MonoBehaviour
{
    [SerializeField] private Button btnConfirm;

    [SerializeField] private Text infoText;

    [SerializeField] private GameObject gob_numLimmit;

    [SerializeField] private int lotteryTypeId;

    [SerializeField] private NiudanLotteryUI niudanLotteryUI;

    private int collectLimmit; // 当前次数限制

    private int currentNum;

    private GameConditionData gameConditionData;

    private string leftNumStr;

    private void Start()
    {
        btnConfirm.AddListener(ConfirmBtnClick);
        leftNumStr = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1464);
        collectLimmit = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(143).configure);

        currentNum = null == gameConditionData ? 0 : gameConditionData.Value;

        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnGameConditionDataChanged;
    }

    /// <summary>
    /// 条件有变更的时候刷新次数
    /// </summary>
    private void OnGameConditionDataChanged(GameConditionData gameConditionData)
    {
        // All other conditions are ignored, so only this one moves the used count.
        if (gameConditionData.ConditionType == 7 && gameConditionData.ConditionParam == 3)
        {
            currentNum = gameConditionData.Value;
        }
    }

    private void ConfirmBtnClick()
    {
        niudanLotteryUI.RequestLotteryTurntable(lotteryTypeId, true);
    }

    private void Update()
    {
        // The limit check comes before the timer, so once the limit is reached no countdown is
        // shown.
        if (collectLimmit <= currentNum)
        {
            infoText.text = "";
            gob_numLimmit.SetActive(true);
            btnConfirm.gameObject.SetActive(false);
            return;
        }
        if (AquariumMainGame.Instance.NextNiudanTime > TimeManager.Instance.CurUnixTime)
        {
            // NextNiudanTime is compared with Unix seconds; 45 seconds left gives "00:45".
            long num = AquariumMainGame.Instance.NextNiudanTime - TimeManager.Instance.CurUnixTime;
            infoText.text = string.Format("{0:D2}:{1:D2}", num / 60, num % 60);
            btnConfirm.interactable = false;
            gob_numLimmit.SetActive(false);
            btnConfirm.gameObject.SetActive(true);
        }
        else
        {
            // With a limit of 3 and 1 used, leftNumStr receives 2 and 3.
            infoText.text = string.Format(leftNumStr, collectLimmit - currentNum, collectLimmit);
            btnConfirm.interactable = true;
            gob_numLimmit.SetActive(false);
            btnConfirm.gameObject.SetActive(true);
        }
    }
}
