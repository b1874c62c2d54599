/*
 * Drives a rewarded-ad button whose subclasses supply the label texts, remaining ad count,
 * cooldown end time and the reward logic run after an ad. A click plays an ad through AdManager,
 * and the subclass's completion callback then refreshes the texts, restarts the cooldown and
 * spawns a flying reward effect. Each frame, Update derives the seconds left and switches between
 * the countdown and limit dialogs.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public abstract class AdManagerBase : MonoBehaviour
{
    [SerializeField] private AnimationCurve curve;
    [SerializeField] private JTAdType adType;
    [SerializeField] private Transform addNumDialog;
    [SerializeField] private Text addNumText;
    [SerializeField] private Transform numLimmitDialog;
    [SerializeField] private Text addLimmitText;
    [SerializeField] private Transform countDownDialog;
    [SerializeField] private Text countDownText;
    [SerializeField] private Button adBtn;
    [SerializeField] private int soundId;
    [SerializeField] private Transform end;
    [SerializeField] private Transform target;
    [SerializeField] private GameObject redPoint;
    /// <summary>
    /// Absolute end time in Unix seconds; _countDownSeconds is the time left, e.g. end 1000 at time
    /// 970 gives 30.
    /// </summary>
    protected long countDownSeconds;
    long _countDownSeconds;
    float timeCount;

    abstract protected void OnStart();
    abstract protected int UnLockLevel();
    abstract protected long InitCountDownTime();
    abstract protected string InitNumLimmit();
    abstract protected string InitAddNum();
    // 需要根据具体类型执行不同逻辑
    abstract protected void AdPlayComplete(bool result, Action callback);
    abstract protected int AdNum();

    private void Start()
    {
        adBtn.AddListener(OnAdBtnClick);
        OnStart();
    }

    private void Refresh()
    {
        addNumText.text = InitAddNum();
        addLimmitText.text = InitNumLimmit();
        countDownSeconds = InitCountDownTime();
        timeCount = 0;
        numLimmitDialog.gameObject.SetActive(false);
        // Only hides the red dot when no ads remain; nothing here shows it again.
        if (AdNum() <= 0)
            redPoint.SetActive(false);
    }

    private void OnEnable()
    {
        Refresh();
    }

    protected void OnAdBtnClick()
    {
        // Clicks do nothing while the cooldown runs or when no ads are left.
        if (_countDownSeconds > 0)
            return;
        if (AdNum() <= 0)
            return;
        // Blocks repeat clicks while the ad plays; it is re-enabled on failure or after the reward
        // callback.
        adBtn.interactable = false;
        AdManager.Instance.PlayAd(adType, result =>
        {
            if (!result)
                adBtn.interactable = true;
            AdPlayComplete(result, () =>
            {
                Refresh();
                // Set at once so a second click before the next Update is still refused.
                _countDownSeconds = countDownSeconds - TimeManager.Instance.CurUnixTime;
                StartCoroutine(CreateEffect());
                adBtn.interactable = true;
            });
        });

    }
    private void Update()
    {
        _countDownSeconds = countDownSeconds - TimeManager.Instance.CurUnixTime;
        countDownText.text = _countDownSeconds + "s";
        countDownDialog.gameObject.SetActive(_countDownSeconds > 0);
        // Exactly one of the two dialogs is shown, so the limit dialog reappears as soon as the
        // cooldown ends.
        numLimmitDialog.gameObject.SetActive(_countDownSeconds <= 0);
    }

    IEnumerator CreateEffect()
    {
        // Ten copies start 0.1s apart, each with its own sound, and each is destroyed when its
        // 1.2s move ends.
        for (int i = 0; i < 10; i++)
        {
            var _target = Instantiate(target, transform.parent.parent.parent);
            _target.gameObject.SetActive(true);
            _target.position = adBtn.transform.position;
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(soundId).sound, 1, false);
            _target.DOMove(end.position, 1.2f).SetEase(curve).OnComplete(() =>
            {
                Destroy(_target.gameObject);
            });
            yield return new WaitForSeconds(0.1f);
        }
    }
}
