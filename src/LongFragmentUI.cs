/*
 * Hosts one fish's fragment-collection screen. Open(itemId) spawns the fish model, and the buy
 * button pays the cost and opens LongFragmentLottery. Each fragment found there comes back through
 * OpenFragment. OpenFragment picks a random locked fragment and records it as a bit in the
 * LongGame condition. Once every bit is set, it grants the item and queues the result panel.
 * ShowFragment and ShowResultPanel both poll lotteryClosed, which the lottery's onClose sets, so
 * fragment flights and the result panel wait until the lottery view is gone.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class LongFragmentUI : UIBaseView
{
    [SerializeField]
    private Transform longRoot;
    [SerializeField]
    private Transform longShowRoot;
    [SerializeField]
    private LongFragmentLottery longGame;
    [SerializeField]
    private Button longGameBtn;
    [SerializeField]
    private Text longGameText;
    [SerializeField]
    private Text progressText;
    [SerializeField]
    private GameObject progressGob;
    [SerializeField] private GameObject gob_mask;
    /// <summary>
    /// The fish currently shown, set by Open(itemId); the lottery reads its shop data and locked
    /// fragments.
    /// </summary>
    [HideInInspector]
    public LongFragmentItem currentLong;
    protected override void Start()
    {
        base.Start();
        longGameBtn.onClick.AddListener(OnBtnLotteryClick);
        longGame.onClose += OnLotteryClose;
    }

    /// <summary>
    /// Stays false while a lottery is open; ShowFragment and ShowResultPanel poll it every frame.
    /// </summary>
    private bool lotteryClosed;
    private void OnLotteryClose()
    {
        lotteryClosed = true;
    }
    /// <summary>
    /// 打开对应碎片的翻牌界面(抽奖界面想要打开对应的观赏鱼)
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="callback"></param>
    public void OpenFragment(Vector3 pos, Action callback)
    {
        // The fragment is random among the locked ones and independent of which cell was clicked.
        int index = UnityEngine.Random.Range(0, currentLong.lockFragments.Count);
        int val = currentLong.lockFragments[index];
        // The coroutine runs up to its first yield at once, so val leaves lockFragments before the
        // request below is sent.
        StartCoroutine(ShowFragment(pos, val));
        // Fragment val is reported as the bit 2^val; for example, fragment 2 sends 4.
        AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.LongGame, currentLong.LongShopData.id, (int)Mathf.Pow(2, val), () =>
        {
            //如果是最后一个解锁的了，自动给红包道具
            if (AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.LongGame, currentLong.LongShopData.id).Value == (1 << currentLong.LongShopData.fragmentMax) - 1)
            {
                // Completion means every bit below fragmentMax is set; for fragmentMax 4 that is
                // 15 (1111). The item is granted first, and the condition is then updated with 1.
                // LongFragmentUIItem shows a value of 1 << fragmentMax as fully collected.
                AquariumMainGame.Instance.RequestBagItemUpdate(new ReqBagItemUpdate { ItemId = currentLong.LongShopData.itemId, ItemSum = 1, BagType = 0 }, () =>
                {
                    AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.LongGame, currentLong.LongShopData.id, 1, () =>
                    {
                        StartCoroutine(ShowResultPanel());
                        callback?.Invoke();
                        TalkingDataGameAnalyticsSDK.EventCount("盲盒合成成功总次数");
                    });
                });
            }
            else
            {
                // Without completion, the lottery's callback runs as soon as the condition update
                // returns.
                callback?.Invoke();
            }
        });
    }
    private IEnumerator ShowFragment(Vector3 pos, int fragmentId)
    {
        // lockFragments holds fragment ids, so Remove deletes by value.
        currentLong.lockFragments.Remove(fragmentId);
        // A 150x150 copy of the target fragment appears at the clicked cell and later flies onto
        // the model.
        Image fragment = Instantiate(currentLong.fragments[fragmentId], longShowRoot);
        fragment.preserveAspect = true;
        fragment.transform.position = pos;
        fragment.rectTransform.sizeDelta = new Vector2(150, 150);
        fragment.color = new Color(1, 1, 1, 1);
        fragment.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f);
        gob_mask.SetActive(true);
        while (!lotteryClosed)//等待抽奖界面关闭
        {
            yield return null;
        }

        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(28).sound, check: false);
        // The target size is multiplied by the model's x scale so the copy lands at the fragment's
        // displayed size.
        fragment.rectTransform.DOSizeDelta(currentLong.fragments[fragmentId].rectTransform.sizeDelta *
                                           currentLong.transform.localScale.x, 1);
        fragment.transform.DOMove(currentLong.fragments[fragmentId].transform.position, 1).OnComplete(() =>
        {
            Destroy(fragment.gameObject);
            currentLong.fragments[fragmentId].color = currentLong.unlockColor;
            // RefreshLongInfo updates the progress and shows the buy button again.
            RefreshLongInfo();
        });
        yield return new WaitForSeconds(1);
        // With no fragments left, the mask stays on and ShowResultPanel takes over the screen.
        if (currentLong.lockFragments.Count != 0)
        {
           gob_mask.SetActive(false);
        }
    }

    private IEnumerator ShowResultPanel()
    {
        while (!lotteryClosed)//等待抽奖界面关闭
        {
            yield return null;
        }
        // The 1.5 s delay outlasts the last fragment's one-second flight.
        yield return new WaitForSeconds(1.5f);
        gob_mask.gameObject.SetActive(true);
        ZhuangshiGameResultUI pi = UIWindowManager.Instance.ZhuangshiResultUI;
        List<Protobuf.MoneyShow> data = new List<Protobuf.MoneyShow>();
        // One unit of the shop record's item is listed as the reward, and closing the panel calls
        // CloseImm.
        data.Add(new Protobuf.MoneyShow() { Type = 2, Currency = currentLong.LongShopData.itemId, UniqueId = "", Amount = 1 });
        pi.Open(data, CloseImm);
        gob_mask.gameObject.SetActive(false);
    }

    private void OnBtnLotteryClick()
    {
        // Only sell[0] is used as the price. With too little gold, a sound plays and nothing else
        // happens.
        if (currentLong.LongShopData.sell[0].value > AquariumMainGame.Instance.Gold)
        {
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(34).sound);
            return;
        }
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(7).sound);
        // The cost is sent as a negative change, with no completion callback, before the lottery
        // opens.
        AquariumMainGame.Instance.RequestMoneyChange(100, -currentLong.LongShopData.sell[0].value, null);
        longGame.Open(this);
        // The flag is reset after Open, so coroutines from this round wait for this lottery's
        // onClose.
        lotteryClosed = false;
        AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.LongGameNum, 0, 1);
        longGameBtn.gameObject.SetActive(false);
    }

    public void Open(int itemId)
    {
        LongShopData currentLongVO = LongShopDataManager.Instance.GetLongShopDataByItemId(itemId);
        Utility.DestoryAllChild(longRoot);
        GameObject item = Instantiate(Utility.LoadFromResource<GameObject>(currentLongVO.model), longRoot);
        // The record's scaleX and scaleY values are used as the model's local position.
        item.transform.localPosition = new Vector3(currentLongVO.scaleX, currentLongVO.scaleY, 0);
        currentLong = item.GetComponent<LongFragmentItem>();
        currentLong.Init(currentLongVO, longShowRoot);
        // The model stays hidden until RoleMoveIn reveals it after 0.3 s.
        currentLong.gameObject.SetActive(false);
        RefreshLongInfo();
        Open();
        // Visitors, coins, the exhibition and the scene buttons stay hidden while this screen is
        // open; both close paths restore them.
        D3VisitorManager.Instance.Hide = true;
        CoinController.Instance.Hide = true;
        D3SceneManager.Instance.D3Exhibition.Hide = true;
        UIWindowManager.Instance.MainUI.HideSceneBtn = true;
    }

    public void RefreshLongInfo()
    {
        // For example, 6 fragments with 2 still locked passes 4 and 6 to the progress format.
        progressText.text = string.Format(LanguageDataManager.Instance.GetLanguage(2036), currentLong.fragments.Length - currentLong.lockFragments.Count, currentLong.fragments.Length);
        //所有碎片解锁完
        if (currentLong.lockFragments.Count == 0)
        {
            longGameBtn.gameObject.SetActive(false);
            progressGob.SetActive(true);
            return;
        }
        //更新信息状态
        longGameBtn.gameObject.SetActive(true);
        longGameBtn.transform.localScale = Vector3.one;
        longGameBtn.transform.DOPunchScale(Vector3.one * 0.1f, 0.1f);
        progressGob.SetActive(true);
        longGameText.text = currentLong.LongShopData.sell[0].value.ToString();
        OnGoldChanged();
    }

    public override void Open()
    {
        OpenWithoutAnim();
        StartCoroutine(RoleMoveIn());
        // Each Open subscribes to gold changes, and Close and CloseImm unsubscribe, so every open
        // must end in one of them.
        AquariumMainGame.Instance.OnGoldChange += OnGoldChanged;
    }

    private IEnumerator RoleMoveIn()
    {
        gob_mask.gameObject.SetActive(true);
        longGameBtn.gameObject.SetActive(false);
        progressGob.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        currentLong.gameObject.SetActive(true);
        // The button appears only if fragments remain.
        longGameBtn.gameObject.SetActive(currentLong.lockFragments.Count != 0);
        longGameBtn.transform.localScale = Vector3.one;
        longGameBtn.transform.DOPunchScale(Vector2.one * 0.1f, 0.2f);
        progressGob.SetActive(true);
        progressGob.transform.localScale = Vector3.one;
        progressGob.transform.DOPunchScale(Vector2.one * 0.1f, 0.2f);
        gob_mask.gameObject.SetActive(false);
    }


    /// <summary>
    /// This is the result panel's close callback; unlike Close, it does not reopen the main window
    /// or SceneManagerUI.
    /// </summary>
    private void CloseImm()
    {
        CloseWithoutAnim();
        D3VisitorManager.Instance.Hide = false;
        CoinController.Instance.Hide = false;
        D3SceneManager.Instance.D3Exhibition.Hide = false;
        UIWindowManager.Instance.MainUI.HideSceneBtn = false;
        AquariumMainGame.Instance.OnGoldChange -= OnGoldChanged;
    }

    protected override void Close()
    {
        CloseWithoutAnim();
        D3VisitorManager.Instance.Hide = false;
        CoinController.Instance.Hide = false;
        D3SceneManager.Instance.D3Exhibition.Hide = false;
        UIWindowManager.Instance.MainUI.HideSceneBtn = false;
        AquariumMainGame.Instance.OnGoldChange -= OnGoldChanged;
        UIWindowManager.Instance.Open();
        UIWindowManager.Instance.GetUI("SceneManagerUI").Open();
    }
    private void OnGoldChanged()
    {
        // Gold events can arrive before Open(itemId) has set currentLong.
        if (currentLong != null)
        {
            if (currentLong.LongShopData.sell[0].value > AquariumMainGame.Instance.Gold)
            {
                // Red text (255, 51, 51) marks a price the player cannot afford.
                longGameText.color = new Color(255f / 255f, 51 / 255f, 51 / 255f, 255f / 255f);
            }
            else
            {
                longGameText.color = Color.white;
            }
        }
    }
}
