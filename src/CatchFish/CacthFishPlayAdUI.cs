/*
 * Shows a pause popup during a catch-fish stage that offers a rewarded ad for extra energy.
 * Opening sets Time.timeScale to 0 and fires the show animation after a short real-time wait, and
 * the Animator runs on unscaled time so it still plays while paused. A completed ad reports an
 * analytics point, restores time, and adds energy equal to the configured fraction of
 * PowerData.energy. A failed ad only unpauses. Either exit button closes the popup, and in normal
 * stages it then opens the game-end screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public class CacthFishPlayAdUI : UIBaseView
    {
        [SerializeField]
        private Button btnBgExist;
        [SerializeField]
        private Button btnPlayAd;
        private Animator anim;
        /// <summary>
        /// Energy multiplier read from config entry 86 in Start. It is parsed with the invariant
        /// culture so a decimal point reads the same on every device locale.
        /// </summary>
        private float addEnergy;
        private bool play;
        private void Awake()
        {
            anim = GetComponent<Animator>();
        }

        protected override void Start()
        {
            btnPlayAd.AddListener(PlayAdClick);
            closeBtn.AddListener(Exist);
            btnBgExist.AddListener(Exist);
            // Example: if the config holds 0.5 and PowerData.energy is 100, AddEnergy later adds
            // (int)(100 * 0.5) = 50.
            addEnergy = float.Parse(ConfigueDataManager.Instance.GetConfigueData(86).configure, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override void Open()
        {
            base.Open();
            Init();
           
        }

        private void Init()
        {
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(214).sound);
            btnPlayAd.interactable = true;
            // Gameplay driven by scaled time freezes here until AddEnergy or a failed ad sets
            // timeScale back to 1.
            Time.timeScale = 0f;
            StartCoroutine(ShowAnim());
        }

        IEnumerator ShowAnim()
        {
            // A real-time wait is required because timeScale is 0 at this point, so a scaled wait
            // would never finish.
            yield return new WaitForSecondsRealtime(0.1f);
            play = true;
            anim.SetTrigger("show");
        }
        private void PlayAdClick()
        {
            // Disabled to block repeated taps while the ad plays; the ad callback enables it again
            // whatever the result.
            btnPlayAd.interactable = false;
            play = false;
            // IsGamePause also makes WeaponBase.Update drop any held press and freeze the weapon
            // cooldown while the ad runs.
            CatchFishScenesController.Instance.IsGamePause = true;
            AdManager.Instance.PlayAd(JTAdType.AddEnergy, (bool result) =>
            {
                btnPlayAd.interactable = true;
                if (result)
                {
                    TalkingDataGameAnalyticsSDK.RewardAdPoint(GetAddEnergyRewardName());
                    AddEnergy();
                }
                else
                {
                    Time.timeScale = 1f;
                    CatchFishScenesController.Instance.IsGamePause = false;
                }
            });
        }

        private string GetAddEnergyRewardName()
        {
            // Stage types not listed in the switch return this empty label.
            string addEnergyRewardName = "";
            switch (CatchFishDataManager.Instance.StageData.stageType)
            {
                case (int) GameType.CatchFish_Normal:
                    addEnergyRewardName = "关卡能量";
                    break;
                case (int)GameType.CatchFish_Gold:
                    addEnergyRewardName = "金币活动关卡能量";
                    break;
                case (int)GameType.CatchFish_Fish:
                    addEnergyRewardName = "鱼币活动关卡能量";
                    break;
                case (int)GameType.CatchFish_Diamond:
                    addEnergyRewardName = "钻石活动关卡能量";
                    break;
                case (int)GameType.CatchFish_MatchContest:
                    addEnergyRewardName = "捕鱼大赛关卡能量";
                    break;
                default:
                    break;
            }
            return addEnergyRewardName;
        }

        private void AddEnergy()
        {
            Time.timeScale = 1f;
            CatchFishScenesController.Instance.IsGamePause = false;
            CatchFishScenesController.Instance.HadPlayAd = true;
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(18).sound);
            CloseWithoutAnim();
            // The cast truncates the product, so 37 energy with a 0.5 multiplier adds 18, not
            // 18.5.
            CatchFishDataManager.Instance.Energy += (int)(CatchFishDataManager.Instance.PowerData.energy * addEnergy);
        }
        private void Exist()
        {
            CloseWithoutAnim();
            //判断GameType
            switch (CatchFishScenesController.Instance.GameType)
            {
                case GameType.CatchFish_Normal:
                    // Only normal stages go on to the end screen; for any other game type the
                    // popup just closes.
                    UIWindowManager.Instance.GetUI("CatchFishGameEndUI").Open();
                    break;
                default:
                    break;
            }
        }

        private void Update()
        {
            // Reapplied every frame so the show animation keeps playing while timeScale is 0.
            anim.updateMode = AnimatorUpdateMode.UnscaledTime;
        }


    }
}
