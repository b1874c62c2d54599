/*
 * Runs a card-flipping minigame for one decoration. Each round deals the cards and, once the guide
 * is complete, hides the decoration on three random cards. The player flips cards under a click
 * budget. Finding all three sends a bag-item request and records a reward. When a round ends,
 * rewards go to a result window; otherwise the player may watch an ad once for extra clicks, or
 * pay gold to replay. Item cards call ClickNumLeft, AddItem and CheckGameEnd. The flags
 * stopChecking and gameEnding and the counter complexNum keep round-ending logic from running
 * twice or during a merge animation.
 */
using DG.Tweening;
using Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZhuangshipinShopUI : UIBaseView
{
    [SerializeField]
    private Transform zhuangshi_1;
    [SerializeField]
    private GameObject itemsRoot;
 
    [SerializeField]
    private RectTransform role;
    [SerializeField]
    private Transform handTrans;
    [SerializeField]
    private ZhuangshipinShoptItemUI[] items;
    [SerializeField]
    private Text clickNumText;
    [SerializeField]
    private GameObject gob_mask;
    [SerializeField]
    private ParticleSystem pls;
    [SerializeField]
    private ParticleSystem plsComplex;

    private int zhuangshiId;
    private List<ZhuangshipinShoptItemUI> openItems;
    private bool adPlayed;
    private int clickNumLeft;
    public int ClickNumLeft
    {
        get
        {
            return this.clickNumLeft;
        }
        // Refreshes the "left/total" label and restarts its punch tween; the old tween is killed
        // and the scale reset first, so rapid clicks don't stack the scale.
        set
        {
            this.clickNumLeft = value;
            clickNumText.text = string.Format(leftNumStr, clickNumLeft, totalClickNum);
            clickNumText.transform.localScale = Vector3.one;
            if (tween != null)
            {
                tween.Kill(false);
            }
            tween = clickNumText.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1f);
        }
    }

    string leftNumStr;
    [SerializeField]
    private ConfirmPanel leaveConfirmPanel;
    [SerializeField]
    private ConfirmPanel addClickNumConfirmPanel;
    private int totalClickNum;

    protected override void Start()
    {
        base.Start();
        closeBtn.AddListener(delegate
        {
            // Leaving mid-game asks for confirmation; on confirm, collected rewards go through
            // GameEnd and an empty round just closes.
            if (gameStart)
            {
                leaveConfirmPanel.Open(delegate (bool result)
                {
                    if (result)
                    {
                        leaveConfirmPanel.Close(delegate
                        {
                            if (results.Count>0)
                            {
                                stopChecking = true;
                                StartCoroutine(GameEnd());
                            }
                            else
                            {
                                Close();
                            }
                            
                        });
                    }
                }, "", "");
            }
            else
            {
                Close();
            }
        },7);
    }

    void Awake()
    {
        // The two click counts come from configuration, and int.Parse throws if either value is
        // not an integer.
        leftNumStr = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(2062);
        adAddClickNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(232).configure);
        totalClickNum= int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(231).configure);
    }

    public void Open(int itemId)
    {
        // Stores the decoration id that Fapai places on cards and that the replay cost is looked
        // up from.
        zhuangshiId = itemId;
        Open();
    }

    public override void Open()
    {
        OpenWithoutAnim();
        itemsRoot.gameObject.SetActive(false);
        gob_mask.SetActive(false);
        gameStart = false;
        StartCoroutine(PlayRole());
        stopChecking = false;
    }

    [SerializeField]
    private GameObject[] pais;

    private IEnumerator PlayRole()
    {
        // The mask blocks input while cards are dealt; afterwards the close button is enabled only
        // when the guide is complete.
        gob_mask.SetActive(true);
        gameStart = true;
        yield return Fapai();
        gob_mask.SetActive(false);
        closeBtn.interactable = SingleTonBase<GuideManager>.Instance.IsComplete;
    }

    [SerializeField]
    private GameObject gob_effect;
    [SerializeField]
    private ConfirmPanel replayPanel;
    public void CheckGameEnd()
    {
        // Called after every flip and merge, and does nothing while stopping is set or a merge
        // animation is running. The order is: any reward ends the round; otherwise, with no clicks
        // left, the ad offer comes first, then the paid replay. While clicks remain and nothing is
        // found, it returns quietly.
        if (stopChecking==false && complexNum<=0)
        {
            if (results.Count>0)
            {
                stopChecking = true;
                StartCoroutine(GameEnd());
            }
            else if (clickNumLeft==0)
            {
                if (adPlayed==false)
                {
                    stopChecking = true;
                    addClickNumConfirmPanel.Open(delegate (bool result)
                    {
                        if (result)
                        {
                            SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Wazhuangshipin, delegate (bool r)
                            {
                                if (r)
                                {
                                    // A watched ad adds adAddClickNum clicks and marks the ad as
                                    // used, so the next time clicks run out the replay panel is
                                    // shown instead.
                                    ClickNumLeft = ClickNumLeft + adAddClickNum;
                                    adPlayed = true;
                                    stopChecking = false;
                                    addClickNumConfirmPanel.Close(null);
                                }
                                else
                                {
                                    addClickNumConfirmPanel.ReOpen();
                                }
                            });
                        }
                        else
                        {
                            // Declining also uses up the ad offer for this round.
                            adPlayed = true;
                            if (results.Count > 0)
                            {
                                stopChecking = true;
                                StartCoroutine(GameEnd());
                            }
                            else
                            {
                                Close();
                            }
                        }
                    }, string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(2043),adAddClickNum),
                    string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(2039), adAddClickNum)
                    );
                    
                }
                else
                {
                    stopChecking = true;
                    // The replay price is the decoration item's goldConsume.
                    int consumeNum = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(zhuangshiId).goldConsume;
                    replayPanel.Open(delegate (bool result) 
                    {
                        if (result)
                        {
                            if (consumeNum <= AquariumMainGame.Instance.Gold)
                            {
                                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound, 1, false);
                                // Deducts the gold, counts one more round for game conditions,
                                // then redeals. Fapai resets adPlayed, so the ad can be offered
                                // again in the new round when the guide is complete.
                                AquariumMainGame.Instance.RequestMoneyChange(100, -consumeNum, null);
                                AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.FanpaiGameNum, 0, 1, null);
                                replayPanel.Close(null);
                                StartCoroutine(Fapai());
                            }
                            else
                            {
                                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1, false);
                                replayPanel.ReOpen();
                            }
                        }
                        else
                        {
                            Close();
                        }
                    }
                    , "", consumeNum> AquariumMainGame.Instance.Gold?"<color=#FF3C3C>"+consumeNum.ToString()+"</color>": "<color=#FFFFFF>" + consumeNum.ToString()+ "</color>");
                    
                }
            }
        }
    }

    private IEnumerator GameEnd()
    {
        // The gameEnding guard lets only one end sequence run; after a one-second pause, the
        // result window receives the results list and closes this view when its callback fires.
        if (gameEnding == false)
        {
            gameEnding = true;
            gob_mask.SetActive(true);
            yield return new WaitForSeconds(1.0f);
            UIWindowManager.Instance.ZhuangshiResultUI.Open(results, delegate () {
                CloseWithoutAnim();
            });
            gob_mask.SetActive(false);
            gameEnding = false;
        }
        
    }

    private DG.Tweening.Tween tween;
    private int adAddClickNum;
    private bool stopChecking;
    private List<MoneyShow> results;
    private bool gameEnding;
    private bool gameStart;

    public void AddItem(ZhuangshipinShoptItemUI item)
    {
        openItems.Add(item);
        pls.transform.position = item.transform.position;
        pls.Play();
        // Counts opened cards sharing this card's id, including this one. Only three cards carry
        // the decoration, so the count reaches 3 once per round, on the third find.
        List<ZhuangshipinShoptItemUI> finds = openItems.FindAll((ZhuangshipinShoptItemUI i) =>
        {
            return i.ItemId == item.ItemId;
        });
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(241).sound, 1f, false);
        if (finds.Count >= 3)
        {
            
            StartCoroutine(ShowComplex(finds));
        }
        else
        {
            CheckGameEnd();
        }
    }
    private int complexNum;
    private IEnumerator ShowComplex(List<ZhuangshipinShoptItemUI> items)
    {
        // Raising complexNum holds off CheckGameEnd until the animation finishes. The bag request
        // and reward entry are made at once, before any animation.
        complexNum++;
        closeBtn.interactable = false;
        ReqBagItemUpdate req = new ReqBagItemUpdate { ItemId = items[0].ItemId, ItemSum = 1, BagType = 0, };
        AquariumMainGame.Instance.RequestBagItemUpdate(req, null);
        results.Add(new MoneyShow { Currency = items[0].ItemId, Amount = 1, Type = 2});
        TalkingDataGameAnalyticsSDK.EventCount("翻牌装饰品");
        yield return new WaitForSeconds(0.3f);
        List<Transform> transes = new List<Transform>();
        // Needs at least three cards, because clones 1 and 2 are destroyed below. Timeline: clones
        // fly to zhuangshi_1; after 0.95s the burst plays; 0.5s later two clones go and the third
        // grows 4.5× while fading; 0.8s later the end check runs.
        for (int i = 0; i < items.Count; i++)
        {
            transes.Add(items[i].ShowComplex(zhuangshi_1));
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(33).sound, 1f, false);
        yield return new WaitForSeconds(0.95f);
        plsComplex.Play();
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(30).sound, 1f, false);
        yield return new WaitForSeconds(0.5f);
        Destroy(transes[1].gameObject);
        Destroy(transes[2].gameObject);
        transes[0].DOScale(Vector3.one * 4.5f, 0.8f);
        GameObject g = Instantiate(gob_effect, transes[0]);
        g.transform.localPosition = Vector3.zero;
        g.SetActive(true);
        transes[0].GetComponent<Image>().DOFade(0, 0.1f);
        yield return new WaitForSeconds(0.8f);
        if (SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            closeBtn.interactable = true;
        }
        complexNum--;
        CheckGameEnd();
    }

    private IEnumerator Fapai()
    {
        if (SingleTonBase<GuideManager>.Instance.IsComplete==false)
        {
            // Before the guide is complete, the ad offer counts as already used, so running out of
            // clicks goes straight to replay.
            adPlayed = true;
        }
        else
        {
            adPlayed = false;
        }
        stopChecking = false;
        if (results!=null)
        {
            results.Clear();
        }
        for (int i = 0; i < pais.Length; i++)
        {
            pais[i].SetActive(true);
        }
        complexNum = 0;
        // Fresh reward and opened-card lists and a full click budget start each round; old merge
        // clones under zhuangshi_1 are removed.
        results = new List<MoneyShow>();
        openItems = new List<ZhuangshipinShoptItemUI>();
        ClickNumLeft = totalClickNum;
        gob_mask.SetActive(true);
        Utility.DestoryAllChild(zhuangshi_1);
        // A copy is used so removing picked cards leaves items intact. Three distinct cards get
        // the decoration id, which needs at least three cards, and every remaining card gets 0,
        // meaning empty.
        List<ZhuangshipinShoptItemUI> temp = new List<ZhuangshipinShoptItemUI>(items);
        if (SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            for (int i = 0; i < 3; i++)
            {
                int ran = Random.Range(0, temp.Count);
                temp[ran].SetData(zhuangshiId);
                temp.RemoveAt(ran);
            }
        }
        
        for (int i = 0; i < temp.Count; i++)
        {
            temp[i].SetData(0);
        }
        itemsRoot.gameObject.SetActive(false);
        itemsRoot.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(253).sound, 1f, false);

        // Cards fly out 0.03s apart, and every fifth card hides the next pile object: cards 0, 5
        // and 10 hide piles 0, 1 and 2. The last pile is hidden after the loop.
        for (int i = 0; i < items.Length; i++)
        {
            items[i].ShowOpen(handTrans);
            if (i%5==0 && i / 5>=0 && i / 5 < pais.Length)
            {
                pais[i / 5].SetActive(false);
            }
            yield return new WaitForSeconds(0.03f);
        }
        pais[pais.Length - 1].SetActive(false);
        // Cards become clickable only after all have been dealt.
        for (int i = 0; i < items.Length; i++)
        {
            items[i].OpenBtn();
        }
        gob_mask.SetActive(false);
        TalkingDataGameAnalyticsSDK.EventCount("参与翻牌");
    }

    protected override void Close()
    {
        // Also reopens the main window and the scene manager UI.
        CloseWithoutAnim();
        UIWindowManager.Instance.Open();
        UIWindowManager.Instance.GetUI("SceneManagerUI").Open();
    }
}
