/*
 * Drives an ad-for-reward button backed by server lottery type 4. CheckAdStatus reads the cached
 * lottery record. When its cooldown has passed and draws remain, it asks the server for a
 * turntable token and shows the button only after that. A click plays an ad; on success the stored
 * token goes into a draw request, the prizes go to the bag or to currency, the token is cleared
 * and the lottery list is refreshed before the status is checked again. Update polls every ten
 * seconds to catch a reset or a missing token.
 */
using DG.Tweening;
using Protobuf;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class AdCurrency : MonoBehaviour
{
    [SerializeField]
    private Button btn_ad;
    [SerializeField]
    private AnimationCurve curve;
    [SerializeField]
    private ParticleSystem pls;
    [SerializeField]
    private Transform target;
    [SerializeField]
    private Transform end;
    [SerializeField]
    private Text leftNumText;
    /// <summary>
    /// Seconds accumulated since the last poll in Update; reset to zero each time it passes 10.
    /// </summary>
    private float timeCount = 0;
    /// <summary>
    /// Cached lottery record for type 4, replaced on every CheckAdStatus call; Update reads its
    /// ResetTime, so it depends on Start having filled it first.
    /// </summary>
    LotteryData lottery;
    /// <summary>
    /// Turntable token from the last successful turntable response; null means none is held, which
    /// makes Update re-run CheckAdStatus, and it is cleared after a successful draw.
    /// </summary>
    private string token;
    private void Start()
    {
        btn_ad.AddListener(OnAdBtnClick);
        // Checks silently on start so sound 214 plays only for later checks.
        CheckAdStatus(false);
    }
    private void OnAdBtnClick()
    {
        // Hidden while the ad plays so it cannot be tapped again; restored only if the ad fails.
        btn_ad.gameObject.SetActive(false);
        SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Gold, r =>
        {
            if (r)
                RequestLotteryDraw();
            else
                btn_ad.gameObject.SetActive(true);
        });
    }
    private void CheckAdStatus(bool playSound = true)
    {
        lottery = AquariumMainGame.Instance.GetLotteryData(4);
        // Both conditions must hold: the cooldown timestamp in milliseconds is already past and
        // CurrentTimes is below MaxTimes; e.g. MaxTimes 5 with CurrentTimes 5 hides the button
        // even after the cooldown.
        if (lottery.CoolDownTime < TimeManager.Instance.CurMillisecond && lottery.MaxTimes > lottery.CurrentTimes)
        {
            // The button is shown only after the server returns a token, so a draw never starts
            // without one; if the request fails the callback is skipped and the button keeps its
            // current state.
            RequestLotteryTurntable(() =>
            {
                if (playSound)
                {
                    AudioController.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(214).sound);
                }
                btn_ad.gameObject.SetActive(true);
                //更新剩余免费次数：本次按钮可用
                leftNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(310), lottery.MaxTimes - lottery.CurrentTimes);
            });
        }
        else
        {
            btn_ad.gameObject.SetActive(false);
        }
    }
    private void Update()
    {
        timeCount += Time.deltaTime;
        if (timeCount > 10)
        {
            timeCount = 0;
            // ResetTime -1 means no reset is scheduled; once a real reset time passes, the list is
            // re-fetched first so CheckAdStatus sees fresh counts, and the token check is skipped
            // for this poll.
            if (lottery.ResetTime != -1 && lottery.ResetTime < TimeManager.Instance.CurMillisecond)
            {
                AquariumMainGame.Instance.RequestLotteryList(() =>
                {
                    CheckAdStatus();
                });
                return;
            }
            // A null token means no turntable is prepared, for example after a draw or a failed
            // turntable request, so the status is retried.
            if (token == null)
            {
                CheckAdStatus();
            }
        }
    }
    public void RequestLotteryTurntable(Action callback)
    {
        var data = new ReqLotteryTurntable();
        data.TypeId = 4;
        data.StageId = -1;
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)759, data, (ResponseMessage msg) =>
        {
            ResponseLotteryTurntable(msg, callback);
        });
    }
    private void ResponseLotteryTurntable(ResponseMessage msg, Action callback)
    {
        // Only status 0 stores the token and runs the callback; any other status leaves token
        // untouched.
        if (msg.status == 0)
        {
            ResLotteryTurntable res = Protobuf.ResLotteryTurntable.Descriptor.Parser.ParseFrom(msg.data) as Protobuf.ResLotteryTurntable;
            token = res.Token;
            callback?.Invoke();
        }
    }
    public void RequestLotteryDraw()
    {
        var data = new ReqLotteryDraw();
        data.TurntableToken = token;
        data.TypeId = 4;
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)721, data, (ResponseMessage msg) =>
        {
            ResponseLotteryDraw(msg);
        });
    }
    private void ResponseLotteryDraw(ResponseMessage msg)
    {
        // Called before the status check, so it runs for failed draws as well.
        UIWindowManager.Instance.Open();
        if (msg.status == 0)
        {
            // Resets the global time scale to normal speed before prizes are applied.
            Time.timeScale = 1;
            Protobuf.ResLotteryDraw res = Protobuf.ResLotteryDraw.Descriptor.Parser.ParseFrom(msg.data) as Protobuf.ResLotteryDraw;
            for (int i = 0; i < res.Prizes.Count; i++)
            {
                // Prize type 2 goes to bag slot 0 and type 3 to bag slot 1, keyed by the prize's
                // UniqueId; every other type is added as currency.
                if (res.Prizes[i].Type == 2)
                {
                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(0, res.Prizes[i].UniqueId, new RandomDrop()
                    {
                        sn = res.Prizes[i].Currency,
                        value = res.Prizes[i].Amount,
                    });
                }
                else if (res.Prizes[i].Type == 3)
                {
                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(1, res.Prizes[i].UniqueId, new RandomDrop()
                    {
                        sn = res.Prizes[i].Currency,
                        value = res.Prizes[i].Amount,
                    });
                }
                else
                {
                    AquariumMainGame.Instance.AddCurrency(res.Prizes[i]);
                }
            }
            // Clearing the token means a new turntable request is needed before the next draw.
            token = null;
            pls.transform.position = btn_ad.transform.position;
            pls.Play();
            AquariumMainGame.Instance.RequestLotteryList(() =>
            {
                CheckAdStatus();
            });
        }
    }
    /// <summary>
    /// Spawns ten copies of target under the transform three levels up, 0.1 s apart. Each starts at
    /// the button, plays sound 213 and moves to end over 1.2 s along curve, then is destroyed.
    /// </summary>
    private IEnumerator CreateEffect()
    {
        for (int i = 0; i < 10; i++)
        {
            var tmp = GameObject.Instantiate(target, transform.parent.parent.parent);
            tmp.gameObject.SetActive(true);
            tmp.position = btn_ad.transform.position;
            AudioController.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(213).sound);
            tmp.DOMove(end.position, 1.2f).SetEase(curve).OnComplete(() =>
            {
                GameObject.Destroy(tmp.gameObject);
            });
            yield return new WaitForSeconds(0.1f);
        }
    }
}
