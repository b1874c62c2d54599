/*
 * One day slot in the login-reward panel. SignActivityUI sets its status. Start loads the icon and
 * texts from config for activityId, then sends the collect request (755) if the status is
 * CanReceived at that moment, so SetStatus must come first. Each prize in the reply is routed by
 * Type to currency or the bag. After that a sound plays, the slot turns Received, and the window
 * manager's Open runs 0.4 seconds later.
 */
using DG.Tweening;
using Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class SignActivityItemUI : MonoBehaviour
{
    /// <summary>
    /// Received means already taken, CanReceived means today's reward, and UnReceived means a later
    /// day.
    /// </summary>
    public enum ActivityStatus
    {
        Received,
        CanReceived,
        UnReceived,
    }

    [SerializeField]
    private AnimationCurve moveCure;

    [SerializeField]
    private int activityId;
    public int ActivityId
    {
        get
        {
            return activityId;
        }
    }

    [SerializeField]
    private Image btn_receive;
    [SerializeField]
    private Sprite receivedBg;
    [SerializeField]
    private Sprite receiveBg;
    [SerializeField]
    private Sprite unReceiveBg;

    [SerializeField]
    private Image icon;
    [SerializeField]
    private Text des_text;
    [SerializeField]
    private Text item_des_text;

    [SerializeField]
    private GameObject receivedGob;
    [SerializeField]
    private GameObject couldReceivedGob;


    private ActivityStatus status;

    [SerializeField] Transform target;

    [SerializeField] private Transform end;
    public void SetStatus(ActivityStatus status)
    {
        this.status = status;
        // Markers are only switched on here, never off, and UnReceived changes just the button
        // sprite.
        switch (status)
        {
            case ActivityStatus.Received:
                receivedGob.SetActive(true);
                btn_receive.sprite = receivedBg;
                break;
            case ActivityStatus.CanReceived:
                couldReceivedGob.SetActive(true);
                btn_receive.sprite = receiveBg;
                break;
            case ActivityStatus.UnReceived:
                btn_receive.sprite = unReceiveBg;
                break;
            default: break;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        SignActivityData data = DataManagerBase<SignActivityDataManager, SignActivityVO>.Instance.GetActivityData(ActivityId);
        // data.icon is a model id; the model entry's path is loaded from Resources as a sprite.
        icon.sprite = UnityEngine.Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.icon).model);
        des_text.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.desc);
        item_des_text.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.itemDesc);
        ReceiveAward();
    }

    private void ReceiveAward()
    {
        if (status == ActivityStatus.CanReceived)
        {
            RequestSignActivityCollect();
        }
    }
    public void RequestSignActivityCollect()
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(755,
            new ReqEventLoginRewardCollect(),
            (msg) => ResponseSignActivityCollect(msg)
            );
    }

    private void ResponseSignActivityCollect(ResponseMessage msg)
    {
        // A nonzero status does nothing: no prizes, no sound, no status change.
        if (msg.status == 0)
        {
            // 在这里处理响应
            ResEventLoginRewardCollect rspInfo = ResEventLoginRewardCollect.Descriptor.Parser.ParseFrom(msg.data) as ResEventLoginRewardCollect;

            for (int i = 0; i < rspInfo.Prizes.Count; i++)
            {
                Debug.Log(rspInfo.Prizes[i].Currency + "  " + rspInfo.Prizes[i].Amount);
                // Types 0 and 1 are currencies; type 3 goes to bag 1 and type 2 to bag 0, each
                // keyed by the prize's UniqueId.
                if (rspInfo.Prizes[i].Type == 1 || rspInfo.Prizes[i].Type == 0)
                {
                    AquariumMainGame.Instance.AddCurrency(rspInfo.Prizes[i]);
                    if (target != null)
                    {
                        // Started once per currency prize, so two currency prizes give two bursts
                        // of five icons.
                        StartCoroutine(CreateEffect());
                    }
                }
                else if (rspInfo.Prizes[i].Type == 3)
                {

                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(1, rspInfo.Prizes[i].UniqueId, new RandomDrop() { sn = rspInfo.Prizes[i].Currency, value = rspInfo.Prizes[i].Amount });
                }
                else if (rspInfo.Prizes[i].Type == 2)
                {

                    AquariumMainGame.Instance.GameBaginfo.AddBagItem(0, rspInfo.Prizes[i].UniqueId, new RandomDrop() { sn = rspInfo.Prizes[i].Currency, value = rspInfo.Prizes[i].Amount });
                }
            }

            // Runs once after every prize is handled.
            ReceiveAwardSuccess();
        }
    }

    /// <summary>
    /// Sound played for each flying clone; set per item in the inspector.
    /// </summary>
    [SerializeField] private int soundId;
    private void ReceiveAwardSuccess()
    {
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(13).sound, 1f, false);

        SetStatus(ActivityStatus.Received);
        StartCoroutine(CloseUIDelay());
    }

    IEnumerator CreateEffect()
    {
        // After 0.5 seconds, five clones leave the icon 0.1 seconds apart; each flies to end over
        // 1.2 seconds along moveCure and is then destroyed.
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < 5; i++)
        {
            // Clones the target under the window manager's effect root and starts it at the slot's
            // icon.
            Transform _target = GameObject.Instantiate<Transform>(target, UIWindowManager.Instance.EffectRoot);
            _target.gameObject.SetActive(true);
            _target.position = icon.transform.position;
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(soundId).sound, 1f, false);
            _target.DOMove(end.position, 1.2f).SetEase(moveCure).OnComplete(() =>
            {
                GameObject.Destroy(_target.gameObject);
            });
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator CloseUIDelay()
    {
        // The short wait lets the status change and sound show before the window manager's Open is
        // called.
        yield return new WaitForSeconds(0.4f);
        UIWindowManager.Instance.Open();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
