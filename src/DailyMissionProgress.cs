/*
 * Draws a bar whose width tracks Amount against thresholds read from configuration entry 154, with
 * one marker RectTransform per threshold in progressRange. Setting Amount recomputes the target
 * width. A decrease snaps the bar and text at once, while an increase is eased by Update. Update
 * plays a sound when an animation starts and fires onAmountChange on each frame the value changes.
 */
using Framework;
using UnityEngine;
using UnityEngine.UI;

public class DailyMissionProgress : MonoBehaviour
{
    [SerializeField]
    private RectTransform progress;

    [SerializeField]
    private RectTransform progressBar;

    [SerializeField]
    private Text amountText;

    [SerializeField]
    private RectTransform[] progressRange;

    private float[] progressHuoliRange = null;

    private float width;

    private int amount;

    /// <summary>
    /// Starts below zero so a non-negative Amount set before Start never takes the snap branch of
    /// the setter; Start then aligns it.
    /// </summary>
    private float _amount = -0.1f;

    private float _amountText = 0;

    public System.Action onAmountChange;

    private float lerpTime = 0;

    public int Amount
    {
        get { return amount; }
        set
        {
            amount = value;
            RefreshProgressWidth();
            if (_amount > amount)
            {
                _amount = amount;
                progressBar.sizeDelta = new Vector2(width, progressBar.sizeDelta.y);
                amountText.text = amount + "";
                onAmountChange?.Invoke();
            }
        }
    }

    private void RefreshProgressWidth()
    {
        width = 100;

        if (progressHuoliRange == null) {
            // Parsed once and cached; progressRange needs at least as many entries as this array.
            progressHuoliRange = StringUtility.GetFloatValue(DataManagerBase<ConfigueDataManager,ConfigureVO>.Instance.GetConfigueData(154).configure);
        }
        for (int i = 0; i < progressHuoliRange.Length; i++)
        {
            if (amount >= progressHuoliRange[i])
            {
                width = progress.rect.width / 2 + progressRange[i].anchoredPosition.x;
            }
            else
            {
                // Between the previous threshold and this one, the width is interpolated from the
                // width so far toward this marker. With thresholds 20 and 50, a rect width of 400
                // and marker x values of -100 and 100, an amount of 35 gives 100 after the first
                // step and 100 + 200 × 15/30 = 200 here.
                width += (progress.rect.width / 2 + progressRange[i].anchoredPosition.x - width) * ((amount - (i > 0 ? progressHuoliRange[i - 1] : 0)) / (progressHuoliRange[i] - (i > 0 ? progressHuoliRange[i - 1] : 0)));
                break;
            }
        }

        // The width never drops below 100, including when amount is under the first threshold.
        width = Mathf.Max(100, width);

    }

    // Use this for initialization
    void Start()
    {
        RefreshProgressWidth();
        _amount = Amount;
        progressBar.sizeDelta = new Vector2(width, progressBar.sizeDelta.y);
        amountText.text = Amount + "";
        onAmountChange?.Invoke();
    }

    // Update is called once per frame
    void Update()
    {
        if (_amount != Amount)
        {
            if (lerpTime == 0)
            {
                // The sound plays only on the first frame of an animation, while lerpTime is still
                // 0.
                SoundData data = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(223);
                SingleTonBase<AudioController>.Instance.SoundPlay(data.sound);
            }
            // lerpTime grows by 0.2 per second, so the bar and _amount reach their targets within
            // 5 seconds, and the text, with five times the factor, within 1. Lerping from the
            // current value each frame makes the approach faster than that.
            lerpTime += Time.deltaTime * 0.2f;

            progressBar.sizeDelta = new Vector2(Mathf.Lerp(progressBar.sizeDelta.x, width, lerpTime), progressBar.sizeDelta.y);
            _amount = Mathf.Lerp(_amount, Amount, lerpTime);
            _amountText = Mathf.Lerp(_amountText, Amount, lerpTime * 5);
            amountText.text = (int)_amountText + "";
            onAmountChange?.Invoke();
        }
        else if (lerpTime != 0)
        {
            // Resetting lets the next change play the sound again.
            lerpTime = 0;
        }
    }
}
