/*
 * End-of-stage result screen. Open freezes time, disables the close button, and clears the scroll
 * content and target-fish grid left from an earlier showing. It then shows either the target-fish
 * panel or the empty panel, depending on whether TargetFishData.composes has entries, and triggers
 * the show animation. AnimEnd starts a real-time-delayed sequence that plays a sound, fills the
 * grid with target fish, then reveals the tip and enables closing. Closing clears the caught-fish
 * dictionary and shuts both this screen and the CatchFishUI stage screen.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
namespace CatchFish
{
    public class CatchFishGameEndUI : UIBaseView
    {
        /// <summary>
        /// 结算界面总面板
        /// </summary>
        [SerializeField]
        private GameObject goResultPanel;

        /// <summary>
        /// 总的渔获信息
        /// </summary>
        [SerializeField]
        private ScrollRect scroll;
        /// <summary>
        /// 渔获物品 PPinter,予以 ，PBasement
        /// </summary>
        [SerializeField]
        private GameObject goItemPref;
        /// <summary>
        /// 鱼的条数
        /// </summary>
        [SerializeField]
        private Text txtFishNum;
        /// <summary>
        /// 奖池金额
        /// </summary>
        [SerializeField]
        private Text txtMoneyNum;
        /// <summary>
        /// 鱼币
        /// </summary>
        [SerializeField]
        private Text txtFishGoldNum;
        [SerializeField]
        private GameObject goTip;

        [SerializeField]
        private GameObject goHadTargetFishPanel;
        [SerializeField]
        private Transform transTargetFishGrid;
        [SerializeField]
        private GameObject goTargetFishItemPref;
        [SerializeField]
        private GameObject goNoTargetFishPanel;

        private Animator anim;

        protected override void Start()
        {
            base.Start();

        }

        public override void Open()
        {
            base.Open();
            goTip.SetActive(false);
            // Time stays frozen while the results show; the waits below use real time for this
            // reason.
            Time.timeScale = 0;
            closeBtn.interactable = false;
            // The view is reused between stages, so old result items are destroyed before new ones
            // are added.
            Utility.DestoryAllChild(scroll.content);
            goResultPanel.SetActive(true);

            Utility.DestoryAllChild(transTargetFishGrid);
            // An empty composes collection means the stage had no target fish, so the no-target
            // panel is shown instead.
            if (CatchFishDataManager.Instance.TargetFishData.composes.Count <= 0)
            {
                goHadTargetFishPanel.SetActive(false);
                goNoTargetFishPanel.SetActive(true);
            }
            else
            {
                goHadTargetFishPanel.SetActive(true);
                goNoTargetFishPanel.SetActive(false);
            }

            // The Animator is looked up on the first Open and cached for later ones.
            if(anim == null)
            {
                anim = GetComponent<Animator>();
            }
            anim.SetTrigger("show");

        }
        private bool first = true;

        public void AnimEnd()
        {
            StartCoroutine(ShowResultDelay());
        }
        //展示捕捞完成的目标鱼
        private void ShowTargetFish()
        {
            FishingData fishData = CatchFishDataManager.Instance.TargetFishData;
            // i counts entries before the check, so the method returns on the eleventh entry. At
            // most ten items are created; for example, 12 entries yield 10 items.
            int i = 0;
            foreach (var pair in fishData.composes)
            {
                i++;
                if (i > 10)
                {
                    return;
                }
                //KV.Key是图鉴id攀升
                var targetFishId = pair.Key;
                // The prefab is instantiated under the grid and activated, which suggests the
                // template itself is kept inactive.
                var itemPanel = Utility.NewGameUIKeepPrefReal(goTargetFishItemPref, transTargetFishGrid);
                itemPanel.SetActive(true);
                itemPanel.GetComponent<CatchFishGameEndTargetFishItem>().Init(targetFishId);
            }
        }

        private IEnumerator ShowResultDelay()
        {
            // Both waits use real time because Open set timeScale to 0.
            yield return new WaitForSecondsRealtime(0.1f);
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(56).sound);
            ShowTargetFish();
            DebugUtil.LogError("游戏结束");
            yield return new WaitForSecondsRealtime(0.1f);
            goTip.SetActive(true);
            // The close button becomes usable only after the target fish and tip have appeared.
            closeBtn.interactable = true;
        }

        /// <summary>
        /// Does not call the base Close. The caught-fish dictionary is cleared before GameEnd so
        /// the next stage starts with an empty record.
        /// </summary>
        protected override void Close()
        {
            //清空已捕捞的鱼
            CatchFishDataManager.Instance.GetHadCatchedFihsDic().Clear();
            GameEnd();
        }
        public void GameEnd()
        {
            CloseWithoutAnim();
            // Closing the stage screen through the window manager ends the stage view together
            // with this result screen.
            UIWindowManager.Instance.GetUI("CatchFishUI").CloseUI();
        }

        private void Update()
        {
            // Unscaled mode lets the show animation play while timeScale is 0.
            anim.updateMode = AnimatorUpdateMode.UnscaledTime;
            if (first)
            {
                first = false;
            }
        }

    }
}
