/*
 * Runs one fishing round in the scene: it exposes itself as a static instance, holds the round's
 * flags and the inspector test settings, and sequences the start and end of a round. Init and
 * InitActivity follow one path: reset the data singleton, create the round's FishingData, report
 * the round, mark it running, load balances, open the UI, then load the stage, ship and fish in
 * that order. GameEnd clears the flags and hands control to a callback; Unload later sends the
 * caught target fish to the scene manager and tears the stage down. CatchFishDataManager reads
 * isTest, the test ids and StageID from here, and IsGamePause and GuidePause gate its setters.
 */
using System;
using Protocol;
using UnityEngine;

namespace CatchFish
{
    [DisallowMultipleComponent]
    public class CatchFishScenesController : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so the last instance to wake is the one returned.
        /// </summary>
        private static CatchFishScenesController _instance;

        [SerializeField]
        private GameObject gameGo;
        [SerializeField]
        private Camera camera;
        [SerializeField]
        private Transform stageGrid;
        [SerializeField]
        private FishManager fishManager;
        [SerializeField]
        private Transform shipGrid;

        bool isGameRun = false;
        int stageID = 0;
        ShipController shipController;

        [SerializeField]
        Transform fishAngryBuffOutPos;

        /// <summary>
        /// Stage that Start loads when isTest is set.
        /// </summary>
        public int testStageId = 1;

        int catchFishCount = 0;

        GameType gameType;

        public System.Action<BuffData, float> OnPenMoBuffTrigger;

        //为使用道具做准备
        public System.Action PropGuideBegin;

        /// <summary>
        /// Used instead of live game data when isTest is true; CatchFishDataManager reads these
        /// fields.
        /// </summary>
        [Header("测试数据")]
        public bool isTest = false;
        public float stageProgress = 1f;
        public int PowerId = 1;
        public int PowerLevel = 1;
        public int WeaponId = 1;
        public int WeaponLevel = 1;

        [SerializeField]
        CatchFishUI catchFishUI;

        public int activityType = 3;

        public static CatchFishScenesController Instance
        {
            get
            {
                return _instance;
            }
        }

        public Camera SceneCamera
        {
            get
            {
                return camera;
            }
        }

        /// <summary>
        /// Sets the far clip plane and places the camera 50 units short of it on local y, e.g. 300
        /// gives y 250; x and z keep their values.
        /// </summary>
        public void SetCamara(float far)
        {
            camera.farClipPlane = far;
            camera.transform.localPosition = new Vector3(camera.transform.localPosition.x, far - 50, camera.transform.localPosition.z);
        }

        public FishManager FishManager
        {
            get
            {
                return fishManager;
            }
        }
       
        public bool ADPlayed
        {
            get; set;
        }

        public bool GameStarted
        {
            get; set;
        }

        public bool IsGameRun
        {
            get
            {
                return isGameRun;
            }
            set
            {
                isGameRun = value;
            }
        }

        bool isPlay;//是否在动作中

        public bool IsGamePause
        {
            get;set;
        }

        public bool HadShowAdBtn
        {
            get;set;
        }

        public bool HadPlayAd
        {
            get;set;
        }

        public int StageID
        {
            get { return stageID; }
        }

        public ShipController ShipController
        {
            get { return shipController; }
        }

        public Transform FishAngryBuffOutPos
        {
            get
            {
                return fishAngryBuffOutPos;
            }
        }

        public int CatchFishCount
        {
            get
            {
                return catchFishCount;
            }
        }

        public GameType GameType
        {
            get
            {
                return gameType;
            }
        }

        public bool GuidePause
        {
            get; set;
        }

        public bool PlayedDoubleRewardAd
        {
            get;set;
        }

        /// <summary>
        /// Created in Awake; CatchFishDataManager reads stage progress from it.
        /// </summary>
        FishHudNewFishManager newFishHudManager;
        public FishHudNewFishManager NewFishHudManager
        {
            get
            {
                return newFishHudManager;
            }
        }


        public System.Action<int> OnTargetFishNumChanged;
        /// <summary>
        /// Fish still needed for the round. Init and InitActivity create it and GameEnd nulls it,
        /// after which the compose checks at the end of the class do nothing.
        /// </summary>
        FishingData fishingData;

        public FishingData GetCurTargetFishList()
        {
            return fishingData;
        }

        void Awake()
        {
            _instance = this;
            newFishHudManager = new FishHudNewFishManager();
        }

        // Start is called before the first frame update
        void Start()
        {
            // Outside test mode, a round starts only when other code calls Init or InitActivity.
            if (isTest)
            {
                Init(testStageId);
            }
        }

        /// <summary>
        /// Stage of the previous round; the starting value of -1 makes the first call always unload
        /// the fish pool.
        /// </summary>
        int lastID = -1;

        public void Init(int stageId)
        {
            Time.timeScale = 1;

            gameType = GameType.Normal;

            // Stored before the running check, because the data manager's StageData reads StageID.
            this.stageID = stageId;
            if (isGameRun)
                return;
            // The data singleton is destroyed only when no round is running, so a second Init
            // during a round keeps the round's data.
            SingleTonBase<CatchFishDataManager>.Instance.DestroySelf();

            fishingData = new FishingData(stageId, false);

            // Analytics and the stage-count condition are reported only outside test mode.
            if (isTest == false)
            {
                TalkingDataGameAnalyticsSDK.CatchFishCount();
                TalkingDataGameAnalyticsSDK.CatchFishCountOnFishStage(stageId);
                var gameConditionManager = AquariumMainGame.Instance.GameConditionManager;
                //活动或普通捕捞关卡结算，正常作为关卡结算统计
                gameConditionManager.RequestGameConditionUpdate(GameConditionType.StageCount, 0, 1);
            }
            // Set before loading, so a repeated call returns early at the check above until
            // GameEnd clears it.
            isGameRun = true;
            camera.gameObject.SetActive(true);
            SingleTonBase<CatchFishDataManager>.Instance.OnGameInit();

            if (isTest)
                catchFishUI.gameObject.SetActive(true);
            else
            {
                UIWindowManager.Instance.GetUI("CatchFishUI").Open();
            }
            // The pool is kept when the same stage is replayed and unloaded when the stage
            // changes.
            if (lastID != stageId)
            {
                fishManager.UnloadFishPool();
            }
            lastID = stageId;
            gameGo.SetActive(true);
            // The order matters: LoadStage needs StageData, and LoadShip may set the weapon that
            // ShipFinished loads.
            LoadStage();
            LoadShip();
            LoadFish();
        }

        /// <summary>
        /// Same sequence as Init, except that the stage comes from the room id and activity type,
        /// the condition update carries the activity type, and the analytics and condition update
        /// are sent even in test mode.
        /// </summary>
        public void InitActivity(ActivityData activityData)
        {
            Time.timeScale = 1;

            gameType = GameType.Activity;
            if (isGameRun)
                return;
            SingleTonBase<CatchFishDataManager>.Instance.DestroySelf();

            StageData stageData = DataManagerBase<StageDataManager,StageVO>.Instance.GetStageData(
                AquariumMainGame.Instance.RoomID,activityData.activityType);
            this.stageID = stageData.id;
            fishingData = new FishingData(stageID, false);

            var gameConditionManager = AquariumMainGame.Instance.GameConditionManager;
            gameConditionManager.RequestGameConditionUpdate(GameConditionType.StageCount, activityData.activityType, 1);


            TalkingDataGameAnalyticsSDK.ActivityCount(GetActiveName(stageData.stageType));


            isGameRun = true;
            camera.gameObject.SetActive(true);
            SingleTonBase<CatchFishDataManager>.Instance.OnGameInit();

            if (isTest)
                catchFishUI.gameObject.SetActive(true);
            else
            {
                UIWindowManager.Instance.GetUI("CatchFishActivityUI").Open();
            }
            if (lastID != stageID)
            {
                fishManager.UnloadFishPool();
            }
            lastID = stageID;
            gameGo.SetActive(true);
            LoadStage();
            LoadShip();
            LoadFish();
        }

        /// <summary>
        /// Converts the stage type to a label for the activity analytics event.
        /// </summary>
        private string GetActiveName(int stageType)
        {
            string name = "";
            switch (stageType)
            {
                case (int)StageType.ST_CatchGold:
                    name = "金币";
                    break;
                case (int)StageType.ST_CatchFishGold:
                    name = "鱼币";
                    break;
                case (int)StageType.ST_CatchZuanshi:
                    name = "钻石";
                    break;
            }
            return name;
        }


        void LoadFish()
        {
            fishManager.Init();
        }
        /// <summary>
        /// Clears any previous ship first. With the guide complete, a non-test round lets the
        /// random ship window call ShipFinished later; otherwise the ship spawns at once, and
        /// during the guide the current weapon is first forced to type 1, level 1.
        /// </summary>
        void LoadShip()
        {
            DataManagerBase<WeaponDataManager, WeaponVO>.Instance.InitMaxValue();
            Utility.DestoryAllChild(shipGrid);

            if (SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                if (!isTest)
                {
                    (UIWindowManager.Instance.GetUI("RandomShipUI") as RandomShipUI).Init(ShipFinished);
                }
                else
                {
                    ShipFinished();
                }
            }
            else
            {
                AquariumMainGame.Instance.ShipUpgradeDataManager.CurWeapon = 
                    DataManagerBase<WeaponDataManager, WeaponVO>.Instance.GetWeapon(1, 1);
                ShipFinished();
            }
            
        }

        /// <summary>
        /// The model comes from WeaponData, which reads the current weapon at call time.
        /// shipController stays unset until this runs, so OnPress and OnPressUp depend on it having
        /// run.
        /// </summary>
        private void ShipFinished()
        {
            GameObject shipGo = Instantiate(Utility.LoadFromResource<GameObject>(SingleTonBase<CatchFishDataManager>.Instance.WeaponData.shipModel), shipGrid);
            shipGo.SetActive(true);
            shipController = shipGo.GetComponent<ShipController>();
            shipController.Init();
        }

        void LoadStage()
        {
            // The stage instance is not kept; Unload destroys it through stageGrid. The stage's
            // background music starts looping.
            GameObject stageGo = Instantiate(Utility.LoadFromResource<GameObject>(SingleTonBase<CatchFishDataManager>.Instance.StageData.stageModel), stageGrid);
            SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(SingleTonBase<CatchFishDataManager>.Instance.StageData.sound).sound, 1, true);
        }

        public void OnPress()
        {
            shipController.OnPress();
        }

        public void OnPressUp()
        {
            shipController.OnPressUp();
        }

        public void CloseGamePanel()
        {
            gameGo.SetActive(false);
            camera.gameObject.SetActive(false);
        }

        System.Action gameEndCallBack;

        /// <summary>
        /// Does nothing unless a round is running. Rounds count toward CatchFishCount only once the
        /// guide is complete. The flags are cleared before the callback runs, so the callback sees
        /// the round as stopped.
        /// </summary>
        public void GameEnd(System.Action callBack)
        {
            if (isGameRun == false)
                return;
            if(SingleTonBase<GuideManager>.Instance.IsComplete)
            {
                catchFishCount++;
            }

            gameEndCallBack = callBack;
            isGameRun = false;
            IsGamePause = false;
            GameStarted = false;
            HadShowAdBtn = false;
            HadPlayAd = false;
            fishingData = null;
            DebugUtil.Log("GameEnd() ============== 999999999999999");
            UpDateCatchedFish();
        }

        void SendTargetFishData()
        {
            SingleTonBase<D3SceneManager>.Instance.FishingEnd(SingleTonBase<CatchFishDataManager>.Instance.TargetFishData);
        }


        /// <summary>
        /// Reads TargetFishData before teardown so the caught targets reach the scene manager; that
        /// getter creates an empty record if none exists yet.
        /// </summary>
        public void Unload()
        {
            SendTargetFishData();
            fishManager.OnGameEnd();
            Utility.DestoryAllChild(stageGrid);
            Resources.UnloadUnusedAssets();
        }

        private void OnDestroy()
        {

        }

        void Update()
        {
        }

        /// <summary>
        /// Invokes the stored callback at most once, then drops it.
        /// </summary>
        void UpDateCatchedFish()
        {
            if (gameEndCallBack != null)
                gameEndCallBack();
            gameEndCallBack = null;
        }

        /// <summary>
        /// Ignored after GameEnd; otherwise removes the id and raises OnTargetFishNumChanged with
        /// it.
        /// </summary>
        public void RemoveComposeNeedFish(int fishId)
        {
            if (fishingData == null)
                return;
            fishingData.RemoveComposeNeedFish(fishId);
            if (OnTargetFishNumChanged != null)
                OnTargetFishNumChanged(fishId);
        }

        public bool IsComposeNeedFish(int fishId)
        {
            if (fishingData == null)
                return false;
            return fishingData.IsComposeNeed(fishId);
        }

    }
}
