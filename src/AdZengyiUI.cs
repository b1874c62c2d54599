/*
 * Popup that offers an ad and reports the outcome to a caller-supplied callback. Open stores the
 * ad type and callback, unlocks the buttons and punches the panel in. The ad button plays the ad
 * through AdManager; success invokes the callback with true, then closes without passing it on.
 * Either close button shrinks the panel and then invokes it with false.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 广告无缝衔接调到奖励弹窗
/// </summary>
public class AdZengyiUI : MonoBehaviour
{
    [SerializeField] GameObject gob_autoCollect;
    [SerializeField] GameObject gob_doubleCurrency;
    [SerializeField] GameObject gob_bus;
    [SerializeField] Button btn_ad;
    [SerializeField] Button btn_close;
    [SerializeField] Button btn_BgClose;
    [SerializeField] GameObject gob_panel;
    [SerializeField] Text btn_text;


    JTAdType adType;
    System.Action<bool> callback;

    // Start is called before the first frame update
    void Start()
    {
        btn_ad.AddListener(AdBtnClick, Define.EffectSoundType.button7);
        btn_close.AddListener(CloseBtnClick, Define.EffectSoundType.button7);
        btn_BgClose.AddListener(CloseBtnClick, Define.EffectSoundType.button7);

    }

    void AdBtnClick()
    {
        // Lock the buttons while the ad plays, so a second tap cannot start another ad or close
        // the popup.
        btn_ad.interactable = false;
        btn_close.interactable = false;
        btn_BgClose.interactable = false;

        var adManager = SingleTonBase<AdManager>.Instance;

        adManager.PlayAd(adType,
        result =>
        {
            if (result)
            {
                callback?.Invoke(result);
                Close();
            }
            else
            {
                // The ad failed, so the buttons are unlocked for a retry or close, and the
                // callback is not called.
                btn_ad.interactable = true;
                btn_close.interactable = true;
                btn_BgClose.interactable = true;
            }

        });
    }


    void CloseBtnClick()
    {
        Close(callback);
    }

    /// <summary>
    /// The callback runs only after the 0.2 s shrink to 0.8 scale finishes and the object is
    /// deactivated; the null default lets the success path close without a second report.
    /// </summary>
    void Close(System.Action<bool> callback = null)
    {
        gob_panel.transform.localScale = Vector3.one;
        gob_panel.transform.DOScale(Vector3.one * 0.8f, 0.2f)
            .OnComplete(() =>
            {
                gameObject.SetActive(false);
                callback?.Invoke(false);
            });
    }

    /// <summary>
    /// 打开广告按钮
    /// </summary>
    public void Open(JTAdType adType, System.Action<bool> callback)
    {
        this.adType = adType;
        this.callback = callback;

        btn_ad.interactable = true;
        btn_close.interactable = true;
        btn_BgClose.interactable = true;

        gameObject.SetActive(true);

        // Resetting scale first undoes the 0.8 left by an earlier close.
        gob_panel.transform.localScale = Vector3.one;
        gob_panel.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1);
    }

}
