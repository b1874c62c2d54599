/*
 * A window with four tabs: tabs 0 and 1 open AllBagUI with that page, and tabs 2 and 3 open
 * BagShopUI with page minus 2. Open(n, p) shows only the pair of tabs that holds p. It stores n in
 * the static exhibitionId, which AllBagUI.ShowTabBtn reads to preselect a tank and then resets,
 * and then selects tab p. While enabled, it listens for bag changes and refreshes AllBagUI's red
 * points.
 */
using System.Collections.Generic;
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class BagFishItmeUI : UIBaseView
{
    private int page = -1;

    [SerializeField] private Button[] tabBtn;
    [SerializeField] private GameObject[] tabPage;
    [SerializeField] private Text[] tabText;
    [SerializeField] private Color[] colors;
    [SerializeField] private GameObject[] redPs;
    [SerializeField] private AllBagUI allBagUI;
    [SerializeField] private BagShopUI bagShopUI;

    private Dictionary<int, int> charmValues = new Dictionary<int, int>();
    [SerializeField] private GameObject charmEffect;
    [SerializeField] private Transform charmPos;

    /// <summary>
    /// Tank id handed to AllBagUI; 0 means none requested.
    /// </summary>
    public static int exhibitionId;

    protected override void Start()
    {
        base.Start();
    }

    public override void Open()
    {
        base.Open();
        // The UI lock taken here is followed by UIWindowManager.Instance.Open in OnOpenComplete.
        UIWindowManager.Instance.Lock();
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }

    protected override  void OnOpenComplete()
    {
        base.OnOpenComplete();
        UIWindowManager.Instance.Open();
    }

    public override void CloseUI(System.Action callback = null)
    {
        Close();
    }

    protected override void Close()
    {
        allBagUI.gameObject.SetActive(false);
        bagShopUI.MyGo.SetActive(false);
        CloseWithoutAnim();
    }

    public void Open(int n, int p = 0)
    {
        Open();
        gameObject.SetActive(true);
        charmValues.Clear();
        for (int i = 0; i < tabBtn.Length; i++)
        {
            tabBtn[i].image.color = colors[0];
            tabText[i].color = colors[2];
            tabPage[i].SetActive(false);
            tabBtn[i].gameObject.SetActive(true);
        }

        //隐藏 不接待按钮
        if (p == 0)
        {
            tabBtn[2].gameObject.SetActive(false);
            tabBtn[3].gameObject.SetActive(false);
        }
        else
        {
            tabBtn[0].gameObject.SetActive(false);
            tabBtn[1].gameObject.SetActive(false);
        }

        // page is set to -1 so OnTabBtn always treats p as a change. exhibitionId is set before
        // that call so AllBagUI reads it during its Open.
        page = -1;
        exhibitionId = n;
        OnTabBtn(p);
    }

    /// <summary>
    /// The click sound plays even when the tab is already selected.
    /// </summary>
    public void OnTabBtn(int n)
    {
        if (page != n)
        {
            if (page != -1)
            {
                tabBtn[page].image.color = colors[0];
                tabText[page].color = colors[2];
                tabPage[page].SetActive(false);
            }

            page = n;
            tabBtn[page].image.color = colors[1];
            tabText[page].color = colors[3];
            tabPage[page].SetActive(true);
            switch (page)
            {
                case 0:
                case 1:

                    allBagUI.Open(page);
                    break;
                case 2:
                case 3:
                    bagShopUI.Open(page - 2);
                    break;
            }
        }

        SingleTonBase<AudioController>.Instance.SoundPlay(
            DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound);
    }

    private void OnEnable()
    {
        AquariumMainGame.Instance.OnBagInfoChanged += ShowBagUIRedInfo;
    }

    private void OnDisable()
    {
        AquariumMainGame.Instance.OnBagInfoChanged -= ShowBagUIRedInfo;
    }


    private void ShowBagUIRedInfo()
    {
        allBagUI.ShowTabBtnRedPoints();
    }

    public bool IsShow()
    {
        return gameObject.activeSelf;
    }
}
