/*
 * Login-reward panel. Open, which needs a completed guide, locks the window manager and requests
 * the reward info (753). The reply marks each slot by comparing its ActivityId with RewardKey. The
 * panel is shown only when the key is positive, either at once (OpneImm) or after one second, with
 * a scale-up and registration in uilist. OpenView skips the request and opens through the base
 * class.
 */
using UnityEngine;
using DG.Tweening;
using Protobuf;
public class SignActivityUI : UIBaseView
{
    public SignActivityItemUI[] signActivityItems;

    /// <summary>
    /// Set by OpneImm and not cleared here, so later opens also show at once.
    /// </summary>
    private bool openImm;

    public override void Open()
    {
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
            return;
        UIWindowManager.Instance.Lock();
        RequestSignActivityInfo();
    }

    public void OpneImm()
    {
        openImm = true;
        Open();
    }

    private void ShowSignActivityUI()
    {
        UIWindowManager.Instance.Lock();
        if (openImm)
        {
            DelayOpen();
        }
        else
        {
            // Invoke finds the method by its name string, so DelayOpen must keep this exact name.
            Invoke("DelayOpen", 1f);
        }
        
    }

    public void OpenView()
    {
        base.Open();
    }

    private void DelayOpen()
    {
        gameObject.SetActive(true);
        // Grows from 0.4 to full size over one second using the inherited curve.
        gameObject.transform.localScale = Vector3.one * 0.4f;
        gameObject.transform.DOScale(Vector3.one, 1f).SetEase(curve);

        if (UIWindowManager.Instance)
        {
            UIWindowManager.Instance.Lock();
            // The check stops the panel being listed twice when it is reopened.
            if (!UIWindowManager.Instance.uilist.Contains(this))
            {
                UIWindowManager.Instance.uilist.Add(this);
            }
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(30).sound, 1f, false);
    }

    public void RequestSignActivityInfo()
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(753,
            new ReqEventLoginRewardInfo(),
            (msg) => ResponseSignActivityInfo(msg)
            );
    }

    private void ResponseSignActivityInfo(ResponseMessage msg)
    {
        if (msg.status == 0)
        {
            // 在这里处理响应
            ResEventLoginRewardInfo rspInfo = ResEventLoginRewardInfo.Descriptor.Parser.ParseFrom(msg.data) as ResEventLoginRewardInfo;
            for (int j = 0; j < signActivityItems.Length; j++)
            {
                // Positive key k: slots below k are Received, slot k is CanReceived, and later
                // slots are UnReceived; e.g. key 3 marks 1 and 2 Received, 3 CanReceived, 4+
                // UnReceived. A negative key -3 marks slots 1 to 3 Received.
                if (signActivityItems[j].ActivityId < Mathf.Abs(rspInfo.RewardKey) || signActivityItems[j].ActivityId == -rspInfo.RewardKey)
                {
                    signActivityItems[j].SetStatus(SignActivityItemUI.ActivityStatus.Received);
                }
                else if (signActivityItems[j].ActivityId == rspInfo.RewardKey)
                {
                    signActivityItems[j].SetStatus(SignActivityItemUI.ActivityStatus.CanReceived);
                }
                else
                {
                    signActivityItems[j].SetStatus(SignActivityItemUI.ActivityStatus.UnReceived);
                }
            }

            // A zero or negative key, meaning nothing to collect, leaves the panel hidden.
            if (rspInfo.RewardKey > 0)
            {
                ShowSignActivityUI();
            }
        }
        else
        {
            DebugUtil.LogError("获取登录奖励信息失败!");
        }
    }

    }
