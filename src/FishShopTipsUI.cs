/*
 * Shows a shop tip bubble after a countdown that runs only once the guide is complete. Start reads
 * both delays from config entries 210 and 211, hides the bubble, and either starts the timer at
 * once or subscribes to onGuideComplete. StartTimer uses the first delay on its first run and the
 * second afterwards. UpdateTime counts one down per tick of a 1f Timer and, at zero, shows the
 * object with only tipGos[1] active.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 鱼商城提示弹出气泡
/// </summary>
public class FishShopTipsUI : ObjectBase
{
    [SerializeField]
    GameObject[] tipGos;

    int initTimeCD;
    int gameTimeCD;

    private void Start()
    {
        // int.Parse throws if the configured text is not a whole number, so the timer would never
        // start.
        initTimeCD = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(210).configure);
        gameTimeCD = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(211).configure);
        MyGo.SetActive(false);
        if (GuideManager.Instance.IsComplete)
        {
            StartTimer();
        }
        else
        {
            GuideManager.Instance.onGuideComplete += () =>
            {
                StartTimer();
            };
        }
       
    }

    bool isfirst = true;
    public void StartTimer()
    {
        if (GuideManager.Instance.IsComplete)
        {
            MyGo.SetActive(false);
            // Stopping any running timer first makes a repeated call restart the countdown instead
            // of running two in parallel.
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
            time = isfirst ? initTimeCD : gameTimeCD;
            timer = new Timer(1f);
            timer.Elapsed = UpdateTime;
            isfirst = false;
            DebugUtil.Log("time ===========" + time);
        }
    }
    int time;
    Timer timer;
    void UpdateTime(Timer ter)
    {
        time--;
        // Using <= also ends the count on the first tick when the configured delay is 0 or
        // negative.
        if (time<=0)
        {
            timer.Stop();
            timer = null;
            MyGo.SetActive(true);
            for (int i = 0; i < tipGos.Length; i++)
            {
                tipGos[i].SetActive(false);
            }
            // Requires at least two tipGos entries; every other tip stays hidden.
            tipGos[1].SetActive(true);
        }
    }

    private void OnDestroy()
    {
        // Stops the timer so UpdateTime is not left attached to a destroyed object.
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }
}
