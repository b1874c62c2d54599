using Protobuf;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the red dot when the mission reward can be collected.
/// </summary>
public class DailyMissionRedPoint : MonoBehaviour
{
    [SerializeField]
    private GameObject gob_redpoint;


    private DailyMissionUINew missionUI;

    private void Start()
    {
        AquariumMainGame.Instance.GameConditionManager.OnConditionChanged += OnConditionChanged;

        // Requires the DailyMissionUINew window to exist, and its mission list to be built, before
        // this Start.
        missionUI = UIWindowManager.Instance.GetUI("DailyMissionUINew") as DailyMissionUINew;

        // Evaluated once at start with a null condition, which the handler does not read.
        OnConditionChanged(null);
    }

    void OnEnable()
    {

    }

    private void OnConditionChanged(GameConditionData gameCondition)
    {
        if (missionUI.RewardCanCollect())
        {
            // The dot is switched on here while a reward is collectable.
            gob_redpoint.SetActive(true);
        }
        else
        {
            gob_redpoint.SetActive(false);
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
