/*
 * Connects the data manager and the scene controller to CatchFishUI. The constructor registers
 * handlers that pass currency, energy, combo, buff, guide and end-of-game events to the view. It
 * also hooks its own Update into the view's ReFreshUI so it runs every frame. Update drains energy
 * once per second, and OnGameEnd chooses between offering the energy ad and ending. CurPropItem
 * and OnUseProp are static and shared by every instance.
 */
using UnityEngine;

namespace CatchFish
{
    public class CatchFishUIController
    {
        public static PropItem CurPropItem;
        public static bool OnUseProp { get; set; }

        private CatchFishUI catchFishUI;
        /// <summary>
        /// Data-manager events use +=, adding to their handler lists. The scene-controller and
        /// FishManager hooks use =, which replaces any earlier handler, so the latest controller
        /// owns them.
        /// </summary>
        public CatchFishUIController(CatchFishUI catchFishUI)
        {
            SingleTonBase<CatchFishDataManager>.Instance.OnGoldChanged += OnMoneyChanged;
            SingleTonBase<CatchFishDataManager>.Instance.OnZuanChanged += OnZuanChanged;
            SingleTonBase<CatchFishDataManager>.Instance.OnFishGoldChanged += OnFishGoldChanged;
            SingleTonBase<CatchFishDataManager>.Instance.OnEnergyChanged += OnEnergyChanged;
            SingleTonBase<CatchFishDataManager>.Instance.OnEnergyAdd += OnEnergyAdd;
            SingleTonBase<CatchFishDataManager>.Instance.OnChargeEnegy += OnChargeEnegy;
            SingleTonBase<CatchFishDataManager>.Instance.CurWaveWorkOutProcessChange += CurWaveWorkOutProcessChange;
            CatchFishScenesController.Instance.FishManager.CreatedFishTarget = CreatedFishTarget;
            SingleTonBase<CatchFishDataManager>.Instance.OnCatchedFishNumChanged += OnCatchedFishNumChanged;
            SingleTonBase<CatchFishDataManager>.Instance.OnGameEnd += OnGameEnd;
            CatchFishScenesController.Instance.OnTargetFishNumChanged = OnTargetFishNumChanged;
            CatchFishScenesController.Instance.OnPenMoBuffTrigger = OnPenMoBuffTrigger;
            CatchFishScenesController.Instance.FishManager.OnFishGuideBegin = OnFishGuideBegin;
            CatchFishScenesController.Instance.FishManager.OnFishGuideEnd = OnFishGuideEnd;
            CatchFishScenesController.Instance.PropGuideBegin = PropGuideBegin;
            SingleTonBase<CatchFishDataManager>.Instance.OnDoubleHitChanged += OnDoubleHitChanged;
            SingleTonBase<CatchFishDataManager>.Instance.OnHitDianMu += OnHitDianMu;
            this.catchFishUI = catchFishUI;
            catchFishUI.ReFreshUI = Update;

        }

        /// <summary>
        /// Clears every single-slot hook and removes two data-manager subscriptions; the other
        /// data-manager subscriptions stay registered.
        /// </summary>
        public void ActivityRemoveEvents()
        {
            SingleTonBase<CatchFishDataManager>.Instance.CurWaveWorkOutProcessChange -= CurWaveWorkOutProcessChange;
            CatchFishScenesController.Instance.FishManager.CreatedFishTarget = null;
            CatchFishScenesController.Instance.OnTargetFishNumChanged = null;
            CatchFishScenesController.Instance.OnPenMoBuffTrigger = null;
            CatchFishScenesController.Instance.FishManager.OnFishGuideBegin = null;
            CatchFishScenesController.Instance.FishManager.OnFishGuideEnd = null;
            CatchFishScenesController.Instance.PropGuideBegin = null;
            SingleTonBase<CatchFishDataManager>.Instance.OnHitDianMu -= OnHitDianMu;
        }

        protected void PropGuideBegin() { }
        protected void OnFishGuideBegin()
        {
            catchFishUI.OpenFishGuide(true);
        }

        protected void OnFishGuideEnd()
        {
            catchFishUI.OpenFishGuide(false);
        }

        protected void OnTargetFishNumChanged(int fishId) { }

        protected void OnHitDianMu()
        {
            catchFishUI.OnHitDianMu();
        }
        void OnDoubleHitChanged(int doubleHitCount)
        {
            catchFishUI.OnDoubleHitChanged(doubleHitCount);
        }
        protected void OnPenMoBuffTrigger(BuffData buff, float alpha)
        {
            catchFishUI.ShowPenMoBuffEffect(buff, alpha);
        }
        private void OnCatchedFishNumChanged() { }

        protected void CurWaveWorkOutProcessChange() { }

        protected void CreatedFishTarget(FishGroupData fishGroup) { }




        #region property
        /// <summary>
        /// Reads the gold value live from the data manager on each access; ShowMoneyTxt uses it.
        /// </summary>
        public long GoldNum { get { return SingleTonBase<CatchFishDataManager>.Instance.Gold; } }
        #endregion

        #region 货币Change事件
        void OnMoneyChanged()
        {
            catchFishUI.ShowMoneyTxt();
        }
        void OnZuanChanged()
        {
            catchFishUI.ShowZuanTxt();
        }
        void OnFishGoldChanged()
        {
            catchFishUI.ShowFishGoldTxt();
        }
        #endregion

        #region 能量Changed事件
        void OnEnergyChanged()
        {
            catchFishUI.ShowEnergeTxt();
            //弹出视频广告
            if (!CatchFishScenesController.Instance.HadShowAdBtn && SingleTonBase<CatchFishDataManager>.Instance.EnergyRemainProcess <= 0.25f)
            {
                CatchFishScenesController.Instance.HadShowAdBtn = true;
                catchFishUI.ShowAdBtn();
            }
        }
        void OnEnergyAdd()
        {
            catchFishUI.OnEnergyAdd();
        }
        #endregion


        #region 游戏结束
        void OnGameEnd()
        {
            // hadEnd stops the end flow from running twice; GameEnd clears it.
            if (hadEnd)
                return;
            // When the ad was offered, not watched and the guide is complete, the player still
            // gets the ad window unless all targets are already caught.
            if (CatchFishScenesController.Instance.HadShowAdBtn && !CatchFishScenesController.Instance.HadPlayAd && SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                if (!SingleTonBase<CatchFishDataManager>.Instance.AllFinishHadCatched)
                {
                    // Returns without setting hadEnd, so a later end event can still finish the
                    // game.
                    catchFishUI.ShowAdUI();
                    return;
                }
                hadEnd = true;
                catchFishUI.OnGameEnd();
            }
            else
            {
                hadEnd = true;
                catchFishUI.OnGameEnd();
            }
        }

        bool hadEnd;

        public void GameEnd()
        {
            CurPropItem = null;
            hadEnd = false;
        }
        #endregion

        //充能
        void OnChargeEnegy(float percent) { }

        #region 点击区域按下、起起
        public void OnPress()
        {
            CatchFishScenesController.Instance.OnPress();
        }

        public void OnPressUp()
        {
            CatchFishScenesController.Instance.OnPressUp();
        }
        #endregion

        float time;
        int showTargetFishWaveCache = -1;
        void Update()
        {
            // No drain before the game starts, while it is not running, or while it is paused.
            if (!CatchFishScenesController.Instance.GameStarted || !CatchFishScenesController.Instance.IsGameRun || CatchFishScenesController.Instance.IsGamePause)
            {
                return;
            }
            // Ticks once per second of scaled time. time starts at 0, so the first tick comes when
            // Time.time reaches 1.
            if (Time.time < time + 1)
            {
                return;
            }
            time = Time.time;
            // Drains only while energy is positive, by the stage's energyTimeExpenditure; the
            // display refreshes on every tick either way.
            if (SingleTonBase<CatchFishDataManager>.Instance.Energy > 0)
            {
                SingleTonBase<CatchFishDataManager>.Instance.Energy -= SingleTonBase<CatchFishDataManager>.Instance.StageData.energyTimeExpenditure;
            }
            catchFishUI.ShowEnergeTxt();
        }
    }
}
