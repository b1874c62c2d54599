/*
 * Shows paged tips before the fishing game, one GuideInfo per toggle, then starts the ship game. A
 * PlayerPrefs counter per UUId records whether the tips were seen: 1 or more skips the panel and
 * calls GameStart(0) directly. Selecting a toggle or pressing next shows that tip's image, title
 * and description, and moving past the last visible toggle closes the panel.
 */
using CatchFish;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GuideTipsUI : UIBaseView
{
    [SerializeField]
    private Image image;
    [SerializeField]
    private Text tittleText;
    [SerializeField]
    private Text desText;
    [SerializeField]
    private Button btn_next;
    [SerializeField]
    private Toggle[] toggles;
    [SerializeField]
    private GuideInfo[] guideInfos;
    private List<GuideInfo> guideInfoList;
    private int index;
    private int tipsShowNum;

    protected override void Start()
    {
        base.Start();
        btn_next.AddListener(NextTips);
        for (int i = 0; i < toggles.Length; i++)
        {
            // The loop variable is copied so each listener opens its own tip instead of sharing
            // one captured variable.
            int id = i;
            toggles[i].AddListener((bool select) =>
            {
                if (select)
                {
                    OpenTips(id);
                }
            }, "Audio/tongyongdianji");
        }
    }

    public override void Open()
    {
        // Does nothing, not even starting the game, while the fishing scene is not running.
        if (!CatchFish.CatchFishScenesController.Instance.IsGameRun)
        {
            return;
        }
        tipsShowNum = PlayerPrefs.GetInt("guideTips" + AquariumMainGame.Instance.UUId, 0);
        if (tipsShowNum >= 1)
        {
            CatchFish.CatchFishScenesController.Instance.ShipController.GameStart(0);
        }
        else
        {
            if (tipsShowNum == 0)
            {
                base.Open();
                guideInfoList = new List<GuideInfo>();
                // The first view uses guideInfos 0 to 4, so the inspector array needs at least
                // five entries and each list index matches its toggle index.
                for (int i = 0; i < 5; i++)
                {
                    guideInfoList.Add(guideInfos[i]);
                }
                OpenTips(0);
                PlayerPrefs.SetInt("guideTips" + AquariumMainGame.Instance.UUId, 1);
            }
            else
            {
                base.Open();
                toggles[4].gameObject.SetActive(false);
                guideInfoList = new List<GuideInfo>();
                for (int i = 5; i < guideInfos.Length; i++)
                {
                    guideInfoList.Add(guideInfos[i]);
                }
                OpenTips(0);
                PlayerPrefs.SetInt("guideTips" + AquariumMainGame.Instance.UUId, 2);
            }
            toggles[0].isOn = true;
        }

    }

    private void OpenTips(int id)
    {
        image.sprite = Resources.Load<Sprite>("UI/Guide/" + guideInfoList[id].imageUrl);
        image.SetNativeSize();
        index = id;
        tittleText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(guideInfoList[id].tittle);
        desText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(guideInfoList[id].des);
    }

    protected override void Close()
    {
        base.Close();
        // tipsShowNum still holds the value read in Open, so after the first view this passes 0
        // even though the stored value is now 1.
        CatchFish.CatchFishScenesController.Instance.ShipController.GameStart(tipsShowNum);
    }

    void NextTips()
    {
        index++;
        // Stops at the end of the toggles or at the first hidden one; from index 4 with five
        // toggles, index 5 closes the panel.
        if (index < toggles.Length && toggles[index].gameObject.activeSelf)
        {
            toggles[index].isOn = true;
        }
        else
        {
            Close();
        }
    }


    [Serializable]
    class GuideInfo
    {
        public int tittle;
        public int des;
        public string imageUrl;
    }
}
