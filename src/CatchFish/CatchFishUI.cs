/*
 * Runs the HUD of a fish-catching scene. It shows the gold, Zuan, FishGold and energy values and
 * forwards presses on the fire area. It also drives the combo effect, the buff icons, the
 * energy-ad button and the quit flow. A CatchFishUIController is built on each Open, or in Awake
 * when the scene is in test mode. That controller subscribes to data-manager events and calls back
 * the Show methods here, and its per-frame logic runs through the ReFreshUI delegate that Update
 * invokes. Ending goes OnGameEnd, a one-second unscaled wait, then the end window; quitting goes
 * CloseUI, GameEnd and GameEndCallBack, which unloads the scene and opens the next window.
 */
using PathologicalGames;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace CatchFish
{
    public class CatchFishUI : UIBaseView
    {
        //点击区域
        [SerializeField] GameObject goFireBtn;

        [SerializeField] Text txtEnergy;
        [SerializeField] Image[] imgEnergySliders;
        [SerializeField] GameObject goEnergyTip;
        [SerializeField] Text txtEnergyTip;

        [SerializeField] Text txtMoney;
        [SerializeField] Text txtZuan;
        [SerializeField] Text txtFishGold;
        //moji
        [SerializeField] Transform[] transMojiPoints;
        //doubleHit
        [SerializeField] Animator doubleHitEffectAnim;
        [SerializeField] SpawnPool pool;
        [SerializeField] ParticleSystem plsStar;
        [SerializeField] Text txtDoubleHitCount;
        [SerializeField] GameObject goMax;
        /// <summary>
        /// Fetched in Awake from the combo text; its effect color is retinted on every combo
        /// change.
        /// </summary>
        Outline txtDoubleHitCountOutline;

        [SerializeField] Image imgDoubleHitSliderBg;
        [SerializeField] Image imgDoubleHitSlider;

        //Ad
        [SerializeField] [Header("广告")] GameObject goAd;
        [SerializeField] Button btnAd;

        //退出界面
        [SerializeField] [Space(10)] GameObject goClosePanel;
        [SerializeField] Button btnShowClosePanel;
        [SerializeField] Button btnContinue;

        //引导
        [SerializeField] GameObject goGuidePanel;

        Animator anim;
        protected CatchFishUIController controller;
        public Action ReFreshUI;

        /// <summary>
        /// Holds one fill tween per energy slider, indexed like imgEnergySliders, so a new update
        /// can kill the tween still running on that slider.
        /// </summary>
        List<Tweener> twList = new List<Tweener>();
        /// <summary>
        /// Holds the last fraction passed to SetEnergySlider. It starts at 1, so the first change
        /// is measured against a full bar.
        /// </summary>
        float targetEnergyCache = 1;
        GameObject mojiPref;

        public CatchFishUI() { }


        Color sliderColor;
        List<ColorData> energySliderColorDataList;
        List<ColorData> doubleHitColorDataList;
        List<ColorData> doubleHitSliderBgColorDataList;
        Color addEnergyColor;

        /// <summary>
        /// Holds the combo timer length in seconds, parsed from config entry 88 in Awake; Update
        /// counts it down.
        /// </summary>
        float doubleHitEffectDuration;

        void Awake()
        {
           
            // In test mode the controller must exist before Start calls ShowUI; otherwise InitData
            // creates it when the view opens.
            if (CatchFishScenesController.Instance.isTest)
            {
                controller = new CatchFishUIController(this);
            }

            anim = GetComponent<Animator>();
            txtDoubleHitCountOutline = txtDoubleHitCount.gameObject.GetComponent<Outline>();
            // Each list's thresholds must stay in descending order, because the GetTargetColor
            // overloads return the first entry whose threshold the value reaches.
            energySliderColorDataList = new List<ColorData>()
            {
                new ColorData(0.6f, StringUtility.GetColorFromHtml ("#428FEE")),
                new ColorData(0.2f,StringUtility.GetColorFromHtml ("#fbc430") ),
                new ColorData(0,StringUtility.GetColorFromHtml ("#e42828"))
            };

            doubleHitColorDataList = new List<ColorData>()
            {
                new ColorData(10,StringUtility.GetColorFromHtml ("#f82b1c")),
                new ColorData(7,StringUtility.GetColorFromHtml ("#e25cfa")),
                new ColorData(3,StringUtility.GetColorFromHtml ("#fc742a")),
                new ColorData(0,StringUtility.GetColorFromHtml ("#f95060"))
            };

            doubleHitSliderBgColorDataList = new List<ColorData>()
            {
                new ColorData(10,StringUtility.GetColorFromHtml ("#540b0b")),
                new ColorData(7,StringUtility.GetColorFromHtml ("#502158")),
                new ColorData(3,StringUtility.GetColorFromHtml ("#9e432d")),
                new ColorData(0,StringUtility.GetColorFromHtml ("#540b0b"))
            };

            addEnergyColor = StringUtility.GetColorFromHtml("#937382");
            sliderColor = StringUtility.GetColorFromHtml("#17faec");
            mojiPref = Utility.LoadFromResource<GameObject>("Catch_Fish/FishPref/FishMojiUI");
            // Uses the invariant culture so a decimal point parses the same under any device
            // locale; a value that is not a number throws here.
            doubleHitEffectDuration = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(88).configure, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void Start()
        {
            base.Start();
            // A hold on the fire area counts as a long press after 0.1 s. Press and release are
            // both handed to the controller, which passes them to the scene controller.
            EventTriggerListener.Get(goFireBtn).LongStartTimeMax = 0.1f;
            EventTriggerListener.Get(goFireBtn).SetLongFun(OnPress);
            EventTriggerListener.Get(goFireBtn).onUp = OnPressUp;
            //退出界面
            btnShowClosePanel.AddListener(ShowClosePanelBtnClick);
            btnContinue.AddListener(ContinueBtnClick);
            // Drops any listener already on the close button so that only CloseBtnClick runs.
            closeBtn.onClick.RemoveAllListeners();
            closeBtn.AddListener(CloseBtnClick);
            if (CatchFishScenesController.Instance.isTest)
            {
                ShowUI();
            }
            //广告
            btnAd.AddListener(PlayAdClick);
        }

        void OnPress(GameObject go)
        {
            controller.OnPress();
        }

        void OnPressUp(GameObject go)
        {
            controller.OnPressUp();
        }


        public override void Open()
        {
            base.Open();
            btnShowClosePanel.interactable = true;
            ShowData();
        }

        protected virtual void ShowData()
        {
            InitData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        protected void InitData()
        {
            goAd.SetActive(false);
            hadShowTip = false;
            btnAd.interactable = true;
            doubleHitEffectAnim.gameObject.SetActive(false);
            // Hides buff icons left from an earlier round; the dictionary keeps them so
            // ShowPenMoBuffEffect can reuse them.
            foreach (var moji in pointMojiUIDic)
            {
                moji.Value.HideMoji();
            }
            for (int i = 0; i < imgEnergySliders.Length; i++)
            {
                imgEnergySliders[i].fillAmount = 1;
                imgEnergySliders[i].color = energySliderColorDataList[0].targetColor;
            }
            controller = null;
            // Builds a fresh controller for each opening, which registers its handlers again and
            // starts with its end guard cleared.
            controller = new CatchFishUIController(this);
            ShowUI();
        }

        void ShowUI()
        {
            ShowMoneyTxt();
            ShowZuanTxt();
            ShowFishGoldTxt();
            ShowEnergeTxt();
        }
        long curMoneyNum;
        Tweener moneyTw;
        public void ShowMoneyTxt()
        {
            curMoneyNum = controller.GoldNum;
            txtMoney.text = curMoneyNum.ToString();
            // Kills the running punch and resets the scale before starting a new one, so rapid
            // value changes do not stack scale offsets.
            if (moneyTw != null)
            {
                moneyTw.Kill();
            }
            txtMoney.transform.localScale = Vector3.one;
            moneyTw = txtMoney.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f);

        }
        long curZuanNum;
        Tweener zuanTw;
        public void ShowZuanTxt()
        {
            curZuanNum = SingleTonBase<CatchFishDataManager>.Instance.ZuanNum;
            txtZuan.text = curZuanNum.ToString();
            if (zuanTw != null)
            {
                zuanTw.Kill();
            }
            txtZuan.transform.localScale = Vector3.one;
            zuanTw = txtZuan.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f);
        }

        long curFishGoldNum;
        Tweener fishGoldTw;
        public void ShowFishGoldTxt()
        {
            curFishGoldNum = SingleTonBase<CatchFishDataManager>.Instance.FishGold;
            txtFishGold.text = curFishGoldNum.ToString();
            if (fishGoldTw != null)
            {
                fishGoldTw.Kill();
            }
            txtFishGold.transform.localScale = Vector3.one;
            fishGoldTw = txtFishGold.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f);
        }

        public void ShowEnergeTxt()
        {
            float energe = SingleTonBase<CatchFishDataManager>.Instance.EnergyRemainProcess;
            // The P0 format shows the fraction as a whole percentage; 0.25 displays as 25 percent.
            txtEnergy.text = string.Format("{0:P0}", energe);
            SetEnergySlider(energe);
            ShowEnergyTip(energe);
        }

        bool hadShowTip;
        void ShowEnergyTip(float num)
        {
            // The warning sound and animation play once when energy reaches 25 percent or less.
            // hadShowTip blocks repeats until OnEnergyAdd or InitData clears it.
            if (num <= 0.25f)
            {
                if (hadShowTip)
                    return;
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(5).sound);
                hadShowTip = true;

                goEnergyTip.SetActive(true);
                anim.SetTrigger("showEnergyTip");
                txtEnergyTip.text = string.Format("{0:P0}", num);
            }
        }


        public void OnEnergyAdd()
        {
            hadShowTip = false;
        }

        /// <summary>
        /// Tweens every slider image to the new fraction and sets its band color. Example: cache
        /// 0.5, target 0.42. The drop is 0.08, at least 0.05, so staggering is on. With three
        /// sliders the fill tweens then last 1, 2.5 and 4 seconds, and all take the 0.2-and-up band
        /// color.
        /// </summary>
        void SetEnergySlider(float targetEnergy)
        {
            float delay = 1;
            bool sendColorWithoutDelay = false;//当触发颜色的时候，让后一个背景颜色立刻进行变化.将这个值调整到true则会滞后颜色变化。
            Color tempColor = GetTargetColor(targetEnergy);
            // When energy rose, the fills are staggered. While the game has started,
            // addEnergyColor replaces the band color.
            if (targetEnergyCache - targetEnergy < 0)
            {
                sendColorWithoutDelay = true;
                if (CatchFishScenesController.Instance.GameStarted)
                {
                    tempColor = addEnergyColor;
                }

            }
            else
            {
                // A drop of at least 0.05 also staggers; smaller drops fill every slider over 1
                // second.
                if (targetEnergyCache - targetEnergy >= (0.2f / 4.0f))
                {
                    sendColorWithoutDelay = true;
                }
            }

            targetEnergyCache = targetEnergy;


            for (var i = 0; i < imgEnergySliders.Length; i++)
            {
                // The tween list grows lazily. A missing or null slot gets a new tween, and an
                // existing one is killed first so two fills never fight.
                if (twList.Count - 1 < i || twList[i] == null)
                {
                    twList.Add(imgEnergySliders[i].DOFillAmount(targetEnergy, delay));
                }
                else
                {
                    twList[i].Kill();
                    twList[i] = imgEnergySliders[i].DOFillAmount(targetEnergy, delay);
                }
               //设置颜色
                SetEnergySliderColor(imgEnergySliders[i], tempColor);
                if (sendColorWithoutDelay)
                {
                    // delay is passed as the fill tween's duration, so each later slider fills
                    // more slowly.
                    delay += 1.5f;
                }
            }
            
        }

        void SetEnergySliderColor(Image img, Color targtetColor)
        {
            // Skips the tween when the image already has the color, so repeated calls in the same
            // band do not restart it.
            if (targtetColor == img.color)
            {
                return;
            }
            img.DOColor(targtetColor, 0.8f);
        }

        /// <summary>
        /// Example: 0.5 fails the 0.6 threshold and meets 0.2, giving index 1. A value under every
        /// threshold, such as a negative one, keeps index 0.
        /// </summary>
        Color GetTargetColor(float targetEnergy)
        {
            int colorIndex = 0;
            for (int i = 0; i < energySliderColorDataList.Count; i++)
            {
                if (targetEnergy >= energySliderColorDataList[i].targetNum)
                {
                    colorIndex = i;
                    break;
                }
            }
            return energySliderColorDataList[colorIndex].targetColor;
        }

        public void OnGameEnd()
        {
            // Disables the quit button so the close panel cannot open during the delay before the
            // end window.
            btnShowClosePanel.interactable = false;
            StartCoroutine(DelayToEnd());
        }

        IEnumerator DelayToEnd()
        {
            // Uses a realtime wait so the second passes even when timeScale is 0.
            yield return new WaitForSecondsRealtime(1);
            ShowEndUI();
        }

        protected virtual void ShowEndUI()
        {
            UIWindowManager.Instance.GetUI("CatchFishGameEndUI").Open();
            goClosePanel.SetActive(false);
        }

        public void ShowAdBtn()
        {
            // The ad button appears only once the guide is complete.
            if (SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                goAd.SetActive(true);
            }
        }


        void PlayAdClick()
        {
            btnAd.interactable = false;
            goAd.SetActive(false);
            // Freezes game time while the ad plays. The callback restores it in both branches:
            // directly on failure, through AddEnergy on success.
            Time.timeScale = 0;
            CatchFishScenesController.Instance.IsGamePause = true;
            SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.AddEnergy, (result) =>
            {
                btnAd.interactable = true;
                if (result)
                {
                    TalkingDataGameAnalyticsSDK.RewardAdPoint(GetAddEnergyRewardName());
                    AddEnergy();
                }
                else
                {
                    Time.timeScale = 1;
                    CatchFishScenesController.Instance.IsGamePause = false;
                }
            });
        }

        string GetAddEnergyRewardName()
        {
            string adName = "";
            // Gives an analytics label per stage type 0 to 3; any other type yields an empty
            // label.
            switch (SingleTonBase<CatchFishDataManager>.Instance.StageData.stageType)
            {
                case 0:
                    return adName = "关卡能量";
                case 1:
                   return adName = "金币活动关卡能量";
                case 2:
                    return adName = "鱼币活动关卡能量";
                case 3:
                    return adName = "钻石活动关卡能量";
                default:
                    return adName;
            }
        }

        float addEnergy;
        void AddEnergy()
        {
            // Loaded lazily on first use. A configured value of 0 leaves the field at 0, so it is
            // parsed again on each call.
            if (addEnergy == 0)
            {
                addEnergy = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(86).configure, System.Globalization.CultureInfo.InvariantCulture);
            }

            Time.timeScale = 1;
            CatchFishScenesController.Instance.IsGamePause = false;
            CatchFishScenesController.Instance.HadPlayAd = true;
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(18).sound);
            // Adds the PowerData energy scaled by the factor, truncated to an int. Example: 75 ×
            // 0.5 = 37.5 adds 37.
            SingleTonBase<CatchFishDataManager>.Instance.Energy += (int)(SingleTonBase<CatchFishDataManager>.Instance.PowerData.energy * addEnergy);
        }

        public void ShowAdUI()
        {
            goAd.SetActive(false);
            UIWindowManager.Instance.GetUI("CacthFishPlayAdUI").Open();
        }

        public void OnChargeEnegy(float percent) { }

        List<int> pointsHadUsedList = new List<int>();
        Dictionary<int, FishMojiUI> pointMojiUIDic = new Dictionary<int, FishMojiUI>();
        public void ShowPenMoBuffEffect(BuffData buff, float alpha)
        {
            // Reserves an anchor point before use; OnMojiDestroy releases it when the icon goes
            // away.
            int pointIndex = GetIndxe();
            pointsHadUsedList.Add(pointIndex);
            // An anchor that already has an icon reinitialises it instead of instantiating a new
            // one.
            if (pointMojiUIDic.ContainsKey(pointIndex))
            {
                pointMojiUIDic[pointIndex].Init(buff, pointIndex, alpha, OnMojiDestroy);
                return;
            }
            // Clears the anchor's children before instantiating, so only the new icon sits on it.
            Utility.DestoryAllChild(transMojiPoints[pointIndex]);

            GameObject mojiObj = Utility.NewGameUIKeepPrefReal(mojiPref, transMojiPoints[pointIndex]);
            mojiObj.SetActive(true);
            FishMojiUI fmu = mojiObj.GetComponent<FishMojiUI>();
            pointMojiUIDic.Add(pointIndex, fmu);
            fmu.Init(buff, pointIndex, alpha, OnMojiDestroy);
        }


        /// <summary>
        /// Picks a random anchor from 1 to Length-1, because the integer Random.Range excludes its
        /// upper bound, so anchor 0 is never chosen. It retries while the pick is already in use.
        /// After 50 tries it logs an error and returns a random pick that may be in use.
        /// </summary>
        int GetIndxe()
        {
            int pointsIndex = 0;
            int whileCount = 0;
            do
            {
                if (whileCount >= 50)
                {
                    pointsIndex = UnityEngine.Random.Range(1, transMojiPoints.Length);
                    Debug.LogError("循环次数过多，随机中断。");
                    break;
                }
                whileCount++;
                pointsIndex = UnityEngine.Random.Range(1, transMojiPoints.Length);
            } while (pointsHadUsedList.Contains(pointsIndex));
            return pointsIndex;
        }

        void OnMojiDestroy(int pointIndex)
        {
            // Frees the anchor so GetIndxe can choose it again; Init hands this callback to the
            // icon along with its index.
            pointsHadUsedList.Remove(pointIndex);
        }

        float time;
        bool showDoubleHitEffect;
        bool showEffect;
        public void OnDoubleHitChanged(int doubleHitCount)
        {
            // Every change restarts the combo timer, including counts of 1 or less that only hide
            // the effect.
            time = doubleHitEffectDuration;
            showDoubleHitEffect = true;
            if (doubleHitCount <= 1)
            {
                doubleHitEffectAnim.gameObject.SetActive(false);
                return;
            }
            showEffect = true;
            doubleHitEffectAnim.gameObject.SetActive(true);
            goMax.SetActive(false);
            doubleHitEffectAnim.SetTrigger("show");
            var star = pool.Spawn(plsStar, Vector3.zero, Quaternion.identity);
            // Star scale is max(1, ceil(min(max combo, count) × 0.5)) × 0.2. Example: count 5 with
            // a max of 20 gives ceil(2.5) = 3, so the scale is 0.6.
            star.transform.localScale = Vector3.one * Mathf.Max(1, Mathf.CeilToInt(Mathf.Min(SingleTonBase<CatchFishDataManager>.Instance.DoubleHitMaxCount, doubleHitCount) * 0.5f)) * 0.2f;
            star.transform.localPosition = Vector3.zero;
            // Above the max combo, goMax replaces the count text.
            if (doubleHitCount <= SingleTonBase<CatchFishDataManager>.Instance.DoubleHitMaxCount)
            {
                txtDoubleHitCount.gameObject.SetActive(true);
                txtDoubleHitCount.text = string.Format("<size=65>{0}</size> Combo", doubleHitCount);
            }
            else
            {
                txtDoubleHitCount.gameObject.SetActive(false);
                goMax.SetActive(true);
            }
            txtDoubleHitCountOutline.effectColor = GetTargetColor(doubleHitCount, doubleHitColorDataList);
            imgDoubleHitSlider.color = GetTargetColor(doubleHitCount, doubleHitColorDataList);
            imgDoubleHitSliderBg.color = GetTargetColor(doubleHitCount, doubleHitSliderBgColorDataList);
        }

        /// <summary>
        /// Applies the same first-match rule as the energy overload. Example: 8 fails 10 and meets
        /// 7, giving index 1.
        /// </summary>
        Color GetTargetColor(int doubleHitCount, List<ColorData> colorDataList)
        {
            int colorIndex = 0;
            for (int i = 0; i < colorDataList.Count; i++)
            {
                if (doubleHitCount >= colorDataList[i].targetNum)
                {
                    colorIndex = i;
                    break;
                }
            }
            return colorDataList[colorIndex].targetColor;
        }

        public void OnHitDianMu()
        {
            doubleHitEffectAnim.gameObject.SetActive(false);
        }

        public virtual void OpenFishGuide(bool open)
        {
            goGuidePanel.SetActive(open);
        }
        /// <summary>
        /// Sets the Animator to unscaled time every frame so its animations still play while
        /// timeScale is 0. It also runs the controller's per-frame logic and counts down the combo
        /// timer.
        /// </summary>
        void Update()
        {
            //防止手机改状态
            anim.updateMode = AnimatorUpdateMode.UnscaledTime;
            ReFreshUI?.Invoke();
            if (showDoubleHitEffect)
            {
                // Uses scaled deltaTime, so the combo timer stops while the game is frozen.
                time -= Time.deltaTime;
                imgDoubleHitSlider.fillAmount = time / doubleHitEffectDuration;
                if (time <= 0)
                {
                    showDoubleHitEffect = false;
                    if (showEffect)
                    {
                        showEffect = false;
                        doubleHitEffectAnim.SetTrigger("hide");
                    }
                    // When the timer expires, the combo count in the data manager resets to zero.
                    SingleTonBase<CatchFishDataManager>.Instance.DoubleHitCount = 0;
                }
            }
        }

        void ShowClosePanelBtnClick()
        {
            //未完成指导时点击无效
            if (!SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                return;
            }
            // Ignored while the game is paused, for example during an ad.
            if (CatchFishScenesController.Instance.IsGamePause)
            {
                return;
            }
            // Freezes time while the close panel is shown; ContinueBtnClick restores it.
            Time.timeScale = 0;
            goClosePanel.SetActive(true);
        }

        void ContinueBtnClick()
        {
            Time.timeScale = 1;
            goClosePanel.SetActive(false);
        }

        void CloseBtnClick()
        {
            CatchFishScenesController.Instance.IsGamePause = true;
            CloseUI();
        }

        public override void CloseUI(Action callback = null)
        {
            // If any fish has been caught, the end window opens so the results are shown;
            // otherwise the scene ends directly.
            if (SingleTonBase<CatchFishDataManager>.Instance.GetHadCatchedFihsDic().Count > 0)
            {
                goClosePanel.SetActive(false);
                ShowEndUI();
                return;
            }

            GameEnd();
        }
        void GameEnd()
        {
            // The scene controller calls GameEndCallBack when its ending finishes; the pool and
            // the controller are reset right away.
            CatchFishScenesController.Instance.GameEnd(GameEndCallBack);
            pool.DespawnAll();
            controller.GameEnd();
        }
        void GameEndCallBack()
        {
            AquariumMainGame.Instance.RequestFishBook(null);
            
            // Runs the cleanup inside the loading-screen callback.
            UIWindowManager.Instance.loadSceneShow(() => {
                // Restores time, which the close panel or an ad may have left at 0.
                Time.timeScale = 1;
                gameObject.SetActive(false);
                UIWindowManager.Instance.uilist.Remove(this);
                OnCloseComplete();
                goClosePanel.SetActive(false);
                CatchFishScenesController.Instance.CloseGamePanel();
                SingleTonBase<D3SceneManager>.Instance.Hide(false);
                CatchFishScenesController.Instance.Unload();

                // Picks the next window: a reward list if the target fish has compose entries,
                // otherwise the scene manager once the guide is complete, otherwise the guide
                // check.
                if (SingleTonBase<CatchFishDataManager>.Instance.TargetFishData.composes.Count > 0)
                {
                    List<Protobuf.MoneyShow> moneyList = new List<Protobuf.MoneyShow>();
                    foreach (var kv in SingleTonBase<CatchFishDataManager>.Instance.TargetFishData.composes)
                    {
                        // Adds one entry per compose key, with Amount 1 and Type 3.
                        moneyList.Add(new Protobuf.MoneyShow()
                        {
                            Currency = kv.Key,
                            Amount = 1,
                            Type = 3
                        });
                    }
                    UIWindowManager.Instance.ZhuangshiResultUI.Open(moneyList);
                }
                else if (SingleTonBase<GuideManager>.Instance.IsComplete)
                {
                    UIWindowManager.Instance.GetUI("SceneManagerUI").Open();
                }
                else
                {
                    SingleTonBase<GuideManager>.Instance.CheckGuide();
                }
            },false);
           
        }
    }

    /// <summary>
    /// Pairs a threshold with a color; the lists built in Awake are scanned top-down by the
    /// GetTargetColor overloads.
    /// </summary>
    public class ColorData
    {
        public float targetNum;
        public Color targetColor;
        public ColorData(float energyProcess, Color sliderColor)
        {
            this.targetNum = energyProcess;
            this.targetColor = sliderColor;
        }
    }
}
