/*
 * Each frame, shows the red dot only when the guide is finished and either the diamond or the gold
 * ad is off cooldown with uses left.
 */
using UnityEngine;

public class AdRedpoint : MonoBehaviour
{
    [SerializeField]
    private GameObject gob_redpoint;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!GuideManager.Instance.IsComplete)
        {
            gob_redpoint.SetActive(false);
            return;
        }
        // A negative difference means the stored time is already past, e.g. 1000 minus 1200 gives
        // -200.
        if((AquariumMainGame.Instance.LastAddDiamondTime - TimeManager.Instance.CurUnixTime) < 0 && AquariumMainGame.Instance.AddDiamondNum > 0)
        {
            gob_redpoint.SetActive(true);
            return;
        }
        if((AquariumMainGame.Instance.LastUseBusTime - TimeManager.Instance.CurUnixTime) < 0 && AquariumMainGame.Instance.AddGolddNum > 0)
        {
            gob_redpoint.SetActive(true);
            return;
        }
        gob_redpoint.SetActive(false);
    }
}
