/*
 * Runs a blind-pick round for one fish. Open builds 16, 20, 24 or 28 cells for juzhen values 1 to
 * 4. It then secretly marks a random set of those cells as fragments, capped by how many fragments
 * are still locked. Each click spends one ClickLimit. Hitting a marked cell asks LongFragmentUI to
 * reveal a fragment and plays effects on that cell. When clicks run out, one ad-funded extension
 * is offered through the continue panel. Otherwise the view fades out, and Close notifies
 * LongFragmentUI through onClose.
 */
using DG.Tweening;
using Protobuf;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 热带观赏鱼抽奖界面，表面上是观赏鱼抽奖，实际上是碎片抽奖(动态碎片数量)
/// </summary>
public class LongFragmentLottery : MonoBehaviour
{
    [SerializeField]
    private Button closeBtn;        //抽奖界面关闭按钮
    [SerializeField]
    private Button clickItem;
    [SerializeField]
    private Transform clickRoot;
    [SerializeField]
    private Transform numLessPanelTrans;
    [SerializeField] private Button btn_ad;
    [SerializeField] private Text ad_des;
    [SerializeField] private Text ad_btn_text;
    [SerializeField]
    private Text clickLimitText;
    [SerializeField] private Button btn_cancel;
    [SerializeField] private GameObject gob_mask;
    [SerializeField]
    private ParticleSystem effect;      //获取碎片时的特效
    [SerializeField]
    private GameObject guang;           //光圈
    private LongFragmentUI longFragmentUI;

    /// <summary>
    /// Holds the cell indices that still hide an unfound fragment; OnClick removes each one as it
    /// is found.
    /// </summary>
    private List<int> fragIndexs;
    private int clickLimit;     //点击次数
    /// <summary>
    /// Every assignment rewrites the label with the remaining clicks and the clickLimitNum total,
    /// so changes must go through this property rather than the field.
    /// </summary>
    private int ClickLimit
    {
        get { return clickLimit; }
        set
        {
            clickLimit = value;
            clickLimitText.text = string.Format(LanguageDataManager.Instance.GetLanguage(2062), clickLimit, clickLimitNum);
        }
    }
    private int fragNum;  //灵光碎片数量
    [SerializeField]
    private AnimationCurve curve;
    public Action onClose;
    /// <summary>
    /// Starting clicks per round, parsed in Awake from a configuration entry; Open resets
    /// ClickLimit to this value.
    /// </summary>
    private int clickLimitNum;

    /// <summary>
    /// Clicks added by one watched ad, also parsed in Awake from configuration.
    /// </summary>
    private int clickLimitAddNum;

    /// <summary>
    /// Number of fragments placed when the round was created; Close compares it with what is left
    /// to tell whether any were found.
    /// </summary>
    int totalFragNum = 0;

    private void Start()
    {
        // Awake has already parsed clickLimitAddNum, so both ad texts show the real bonus.
        ad_des.text = string.Format(LanguageDataManager.Instance.GetLanguage(2043), clickLimitAddNum);
        ad_btn_text.text = string.Format(LanguageDataManager.Instance.GetLanguage(2039), clickLimitAddNum);

        closeBtn.AddListener(() =>
        {
            GameEnd();

        }, 7);
        // Declining the extension shrinks the panel, then hides it and ends the round; the mask
        // blocks the grid during the tween.
        btn_cancel.AddListener(() =>
        {
            gob_mask.SetActive(true);
            numLessPanelTrans.DOScale(Vector3.one * 0.9f, 0.2f).OnComplete(() =>
            {
                numLessPanelTrans.gameObject.SetActive(false);
                GameEnd();
            });
        }, 7);
        btn_ad.AddListener(() =>
        {
            // Both buttons stay locked while the ad plays, and a false result unlocks them so the
            // player can retry or cancel.
            btn_cancel.interactable = false;
            btn_ad.interactable = false;
            AdManager.Instance.PlayAd(JTAdType.LongGameContinue, (result) =>
            {
                if (result)
                {
                    // A successful ad uses up the single extension and adds clickLimitAddNum
                    // clicks; for example, with a bonus of 5 the counter goes from 0 to 5.
                    lotteryAdNum--;
                    ClickLimit += clickLimitAddNum;
                    numLessPanelTrans.localScale = Vector3.one;
                    numLessPanelTrans.DOScale(Vector3.one * 0.9f, 0.2f).OnComplete(() =>
                    {
                        numLessPanelTrans.gameObject.SetActive(false);
                    });


                }
                else
                {
                    btn_cancel.interactable = true;
                    btn_ad.interactable = true;
                }
            });


        }, 7);
    }

    /// <summary>
    /// Ad extensions left this round; Open sets it back to 1.
    /// </summary>
    private int lotteryAdNum = 1;

    private void Awake()
    {
        clickLimitNum = int.Parse(ConfigueDataManager.Instance.GetConfigueData(225).configure);
        clickLimitAddNum = int.Parse(ConfigueDataManager.Instance.GetConfigueData(226).configure);
    }

    public void Open(LongFragmentUI longFragmentUI)
    {
        gameObject.SetActive(true);
        // Assigning ClickLimit also refreshes the label, so the counter shows the full number of
        // clicks before the cells are built.
        ClickLimit = clickLimitNum;
        this.longFragmentUI = longFragmentUI;
        btn_cancel.interactable = true;
        btn_ad.interactable = true;
        CreateLottery();
        lotteryAdNum = 1;
        gob_mask.SetActive(false);
        // Alpha is restored because FadeOut leaves it at zero.
        GetComponent<CanvasGroup>().alpha = 1;
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(210).sound);
        TalkingDataGameAnalyticsSDK.EventCount("参与开启盲盒总次数");
    }

    /// <summary>
    /// 创建抽奖的结果，生成碎片
    /// </summary>
    private void CreateLottery()
    {
        int allNum = 0;
        // Any juzhen value outside 1 to 4 leaves allNum at 0, so no cells are built.
        if (longFragmentUI.currentLong.LongShopData.juzhen == 1)
        {
            allNum = 16;
        }
        else if (longFragmentUI.currentLong.LongShopData.juzhen == 2)
        {
            allNum = 20;
        }
        else if (longFragmentUI.currentLong.LongShopData.juzhen == 3)
        {
            allNum = 24;
        }
        else if (longFragmentUI.currentLong.LongShopData.juzhen == 4)
        {
            allNum = 28;
        }
        List<int> temp = new List<int>();
        // Cells from the previous round, including their spinning halos, are destroyed before the
        // new cells are made.
        Utility.DestoryAllChild(clickRoot);
        for (int i = 0; i < allNum; i++)
        {
            Button _clickItem = Instantiate(clickItem, clickRoot);
            // A copy of i is captured so each listener gets its own index rather than the loop's
            // final value.
            int index = i;
            _clickItem.onClick.AddListener(() => OnClick(index, _clickItem));
            _clickItem.gameObject.SetActive(true);
            temp.Add(i);
        }
        // Places the counter below the grid according to the cell count; 16 cells give -(152 * 16
        // / 8 + 49) = -353.
        clickLimitText.transform.localPosition = new Vector3(0, -(152 * allNum / 8 + 49), 0);
        // Random.Range on ints excludes its upper bound, hence the + 1. With min 2, max 4 and 3
        // locked fragments, a roll from 2 to 4 is capped at 3.
        fragNum = Mathf.Min(longFragmentUI.currentLong.lockFragments.Count, UnityEngine.Random.Range(longFragmentUI.currentLong.LongShopData.destructionMin, longFragmentUI.currentLong.LongShopData.destructionMax + 1));
        fragIndexs = new List<int>();
        for (int i = 0; i < fragNum; i++)
        {
            // Drawing from temp and removing each choice keeps every marked cell distinct.
            int c = temp[UnityEngine.Random.Range(0, temp.Count)];
            fragIndexs.Add(c);
            temp.Remove(c);
        }
        totalFragNum = fragIndexs.Count;
    }

    /// <summary>
    /// 点击抽奖区点击事件
    /// </summary>
    /// <param name="index"></param>
    /// <param name="btn"></param>
    void OnClick(int index, Button btn)
    {
        // The click is spent before the checks, so the click that reaches zero still reveals its
        // own cell.
        ClickLimit--;
        // At zero with an extension left, the continue panel opens. The check further down ends
        // the round only when no extension remains.
        if (ClickLimit == 0 && lotteryAdNum > 0)
        {
            OpenContinuePanel();
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(7).sound);
        }
        btn.interactable = false;
        btn.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f);
        // The cell index only decides whether this click hits. LongFragmentUI picks which fragment
        // appears.
        if (fragIndexs.Contains(index))
        {
            fragIndexs.Remove(index);
            // The mask blocks the grid until OpenFragment invokes the callback below.
            gob_mask.SetActive(true);
            //获得灵光碎片
            longFragmentUI.OpenFragment(btn.transform.position, () =>
            {
                effect.transform.position = btn.transform.position;
                effect.Play();
                GameObject a = Instantiate(guang, btn.transform);
                a.transform.localPosition = Vector3.zero;
                a.transform.localScale = Vector3.one;
                a.SetActive(true);
                // The halo is parented to the cell and spins indefinitely until CreateLottery
                // clears clickRoot.
                a.transform.DOLocalRotate(Vector3.forward * 360, 6, RotateMode.FastBeyond360).SetLoops(int.MaxValue).SetEase(curve);
                gob_mask.SetActive(false);
            });
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(33).sound);
        }
        if (ClickLimit == 0 && lotteryAdNum <= 0)
        {
            GameEnd();
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(200).sound);
            return;
        }
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(200).sound);
    }

    /// <summary>
    /// 关闭抽奖界面
    /// </summary>
    void GameEnd()
    {
        StartCoroutine(FadeOut());
    }

    private IEnumerator FadeOut()
    {
        // The mask blocks input during the 0.5 s pause and the fade. Alpha drops by one unit per
        // second, so the fade takes about a second.
        gob_mask.SetActive(true);
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(9).sound);
        CanvasGroup cg = GetComponent<CanvasGroup>();
        cg.alpha = 1;
        yield return new WaitForSeconds(0.5f);
        while (cg.alpha > 0)
        {
            yield return null;
            cg.alpha -= Time.deltaTime;
        }
        Close();
    }

    /// <summary>
    /// 点击次数用完时显示继续抽奖面板
    /// </summary>
    private void OpenContinuePanel()
    {
        btn_cancel.interactable = true;
        btn_ad.interactable = true;
        numLessPanelTrans.gameObject.SetActive(true);
        numLessPanelTrans.localScale = Vector3.one;
        numLessPanelTrans.DOPunchScale(Vector3.one * 0.1f, 0.2f);
    }
    public void Close()
    {
        gameObject.SetActive(false);
        gob_mask.SetActive(false);
        // If nothing was found, no ShowFragment tween will call RefreshLongInfo, so it is called
        // here to bring the buy button back.
        if (totalFragNum == fragIndexs.Count)
        {
            longFragmentUI.RefreshLongInfo();
        }
        // LongFragmentUI sets lotteryClosed from this event, which releases its waiting
        // coroutines.
        onClose?.Invoke();
    }
}
