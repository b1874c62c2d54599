/*
 * Runs a server-driven prize wheel panel. Each time the panel is enabled it asks the server for
 * the wheel contents and a token, then fills the wheel slots. Pressing draw first plays an ad. If
 * the ad succeeds, the draw request is sent with that token. The draw response credits the prizes,
 * spins the arrow to the winning group and highlights that slot. It then offers either a result
 * window or the close button. LotteryType and StageId must be set before the panel is activated,
 * because OnEnable sends them straight away.
 */
using System;
using DG.Tweening;
using Protobuf;
using CatchFish;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class LotteryUI : MonoBehaviour
{
    /// <summary>
    /// 结算界面
    /// </summary>
    [SerializeField]
    private CatchFishGameEndUI endUI;
    /// <summary>
    /// 抽奖按钮
    /// </summary>
    [SerializeField]
    private Button btn_draw;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    [SerializeField]
    private Button btn_close;
    /// <summary>
    /// 退出按钮
    /// </summary>
    [SerializeField]
    private Button btnExist;
    /// <summary>
    /// 转盘上的物品数组
    /// </summary>
    [SerializeField]
    private ItemShowUI[] items;
    /// <summary>
    /// 转盘
    /// </summary>
    [SerializeField]
    private Transform luckyWheel;
    /// <summary>
    /// 转盘箭头
    /// </summary>
    [SerializeField]
    private Transform arrow;
    /// <summary>
    /// 奖励放大特效
    /// </summary>
    [SerializeField]
    private GameObject gob_effect;
    /// <summary>
    /// Easing curve applied to the punch-scale highlight of the winning slot.
    /// </summary>
    [SerializeField]
    private AnimationCurve curve;

    /// <summary>
    /// Ad placement played before every draw.
    /// </summary>
    [SerializeField]
    private JTAdType adType;

    /// <summary>
    /// 抽奖类型
    /// </summary>
    public int LotteryType { get; set; }
    /// <summary>
    /// Sent only with the wheel-data request, together with LotteryType.
    /// </summary>
    public int StageId { get; set; }

    /// <summary>
    /// Set from the wheel-data response and sent back with the draw request. A draw therefore
    /// depends on a successful wheel request since the last enable.
    /// </summary>
    private string token;
    /// <summary>
    /// Invoked on every path that hides the panel: the exit button, the close button and the result
    /// window's callback.
    /// </summary>
    public Action onClose;
    // Use this for initialization
    private void Start()
    {
        // Start runs once per component, so each listener is added a single time even though the
        // panel is shown repeatedly.
        btn_draw.AddListener(LotteryDraw);
        btnExist.AddListener(() =>
        {
            gameObject.SetActive(false);
            onClose?.Invoke();
        });
        btn_close.AddListener(() =>
        {
            gameObject.SetActive(false);
            onClose?.Invoke();
        });
    }
    private void OnEnable()
    {
        // Runs on every activation, so the slots and the token are refreshed each time the panel
        // opens.
        RequestLotteryTurntable();
    }
    /// <summary>
    /// 抽奖,先播广告在抽奖
    /// </summary>
    private void LotteryDraw()
    {
        // The lock is paired with UIWindowManager.Instance.Open. That call comes below if the ad
        // fails, and in ResponseLotteryDraw once the server answers.
        UIWindowManager.Instance.Lock();
        SingleTonBase<AdManager>.Instance.PlayAd(adType, (result) =>
        {
            if (result)
            {
                // The buttons are hidden so the draw cannot be sent twice while the request is
                // pending.
                btn_draw.gameObject.SetActive(false);
                btnExist.gameObject.SetActive(false);
                RequestLotteryDraw();
                return;
            }
            UIWindowManager.Instance.Open();
        });

    }
    /// <summary>
    /// 请求抽奖转盘数据
    /// </summary>
    public void RequestLotteryTurntable()
    {
        // Every control is hidden until the wheel data arrives; if the request fails only the
        // close button is shown.
        btn_close.gameObject.SetActive(false);
        btn_draw.gameObject.SetActive(false);
        btnExist.gameObject.SetActive(false);
        luckyWheel.gameObject.SetActive(false);
        gob_effect.SetActive(false);
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)759,
            new ReqLotteryTurntable() { TypeId = LotteryType, StageId = StageId }, (msg) => { ResponseLotteryTurntable(msg); });
    }
    /// <summary>
    /// 请求服务器返回数据
    /// </summary>
    /// <param name="msg"></param>
    private void ResponseLotteryTurntable(ResponseMessage msg)
    {
        if (msg.status == 0)
        {
            ResLotteryTurntable res = ResLotteryTurntable.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryTurntable;
            token = res.Token;
            // Slot i shows group i + 1, and only the first prize of that group is displayed. If
            // two entries share a group, the first one wins. A slot with no matching group keeps
            // its previous data.
            for (int i = 0; i < items.Length; i++)
            {
                for (int j = 0; j < res.TurntableItems.Count; j++)
                {
                    if (res.TurntableItems[j].Group == i + 1)
                    {
                        items[i].InitData(res.TurntableItems[j].Group, res.TurntableItems[j].Prizes[0]);
                        break;
                    }
                }
            }
            btn_close.gameObject.SetActive(false);
            btn_draw.gameObject.SetActive(true);
            btn_draw.interactable = true;
            btnExist.gameObject.SetActive(true);
            btnExist.interactable = true;
            luckyWheel.gameObject.SetActive(true);
        }
        else
        {
            // A non-zero status leaves only the close button, so the panel can still be dismissed.
            btn_close.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 请求抽奖
    /// </summary>
    public void RequestLotteryDraw()
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)721,
            new ReqLotteryDraw() { TurntableToken = token, TypeId = LotteryType }, (msg) => { ResponseLotteryDraw(msg); });

    }
    /// <summary>
    /// 请求抽奖，服务器返回
    /// </summary>
    /// <param name="msg"></param>
    private void ResponseLotteryDraw(ResponseMessage msg)
    {
        UIWindowManager.Instance.Open();
        if (msg.status == 0)
        {
            // DOTween tweens use scaled time by default, so a zero time scale would freeze the
            // spin and the punch.
            Time.timeScale = 1;
            ResLotteryDraw res = ResLotteryDraw.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryDraw;
            // Prizes are credited before any animation starts. Type 2 goes to bag slot 0, type 3
            // to bag slot 1, and every other type is added as currency.
            for (int i = 0; i < res.Prizes.Count; i++)
            {
                if (res.Prizes[i].Type == 2)
                {
                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(0, res.Prizes[i].UniqueId, new RandomDrop() { sn = res.Prizes[i].Currency, value = res.Prizes[i].Amount });
                }
                else if (res.Prizes[i].Type == 3)
                {
                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(1, res.Prizes[i].UniqueId, new RandomDrop() { sn = res.Prizes[i].Currency, value = res.Prizes[i].Amount });
                }
                else
                {
                    AquariumMainGame.Instance.AddCurrency(res.Prizes[i]);
                }
            }
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)SoundTable.ID.Lottery_Choose).sound);
            // Spins to ten full turns past the winning group's angle in three seconds. With 8
            // slots and group 3, the target is (1-3)*45 - 3600 = -3690 degrees. Group 1 gives
            // -3600, which ends at zero.
            arrow.DORotate(new Vector3(0, 0, (1 - res.TurntableGroup) * (360f / items.Length) - 3600), 3, RotateMode.FastBeyond360).OnComplete(() =>
              {
                  for (int i = 0; i < items.Length; i++)
                  {
                      // The winning slot is found by its GroupId, not by its array index. The
                      // close button appears only after the highlight punch finishes.
                      if (items[i].GroupId == res.TurntableGroup)
                      {
                          SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData((int)SoundTable.ID.Lottery_Reward).sound);
                          gob_effect.SetActive(true);
                          gob_effect.transform.position = items[i].transform.position;
                          items[i].transform.DOPunchScale(Vector3.one * 0.15f, 1.5f, 3).SetEase(curve).OnComplete(() =>
                          {
                              btn_close.gameObject.SetActive(true);
                          });
                      }
                  }
                  // Only bag prizes (types 2 and 3) open the result window. Dismissing that window
                  // hides this panel and calls onClose.
                  for(int i = 0; i < res.Prizes.Count; i++)
                    {
                        if (res.Prizes[i].Type == 2)
                        {
                            UIWindowManager.Instance.NiudanResultUI.Open(new Protobuf.MoneyShow() { Type= 2, Currency = res.Prizes[i].Currency, UniqueId = "", Amount = res.Prizes[i].Amount},()=> {
                                gameObject.SetActive(false);
                                onClose?.Invoke();
                            });
                        }else if (res.Prizes[i].Type == 3)
                        {
                            UIWindowManager.Instance.NiudanResultUI.Open(new Protobuf.MoneyShow() { Type = 3, Currency = res.Prizes[i].Currency, UniqueId = "", Amount = res.Prizes[i].Amount},()=> {
                                gameObject.SetActive(false);
                                onClose?.Invoke();
                            } );
                        }
                    }
              });
            // Runs right after the prizes are credited, without waiting for the spin to finish.
            AquariumMainGame.Instance.RequestLotteryList(null);
        }
        else
        {
            // On failure the draw and exit buttons return, so the player can retry or leave.
            btn_draw.gameObject.SetActive(true);
            btnExist.gameObject.SetActive(true);
        }
    }

    private void Update()
    {

    }

}
