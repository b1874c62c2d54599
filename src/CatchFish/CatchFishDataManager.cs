/*
 * Holds the state of one fishing round: diamond, gold and fish-coin balances, energy, wave
 * progress, catch tallies and the hit combo. It raises an Action after each change so that UI and
 * gameplay code can react. CatchFishScenesController drives it: each Init resets the singleton and
 * then calls OnGameInit to load starting balances and full energy. Stage, power and weapon data
 * come from the controller's test fields in test mode and from AquariumMainGame otherwise. Spent
 * energy feeds a wave counter, which CurWaveWorkOutProcess turns into a fraction and uses to
 * advance CurWave; energy reaching zero pauses the game and raises OnGameEnd.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public class CatchFishDataManager : SingleTonBase<CatchFishDataManager>
    {

        /// <summary>
        /// Cached on the first read of StageData; GetWaveNeedEnergy reads this field directly, so
        /// StageData must have been read before wave progress is queried.
        /// </summary>
        private StageData stageData;
        private WeaponData _weaponData;

        #region 数据
        //钻石数量
        private long zuanNum;//钻石
        /// <summary>
        /// Signed difference from the last diamond assignment, kept as float; e.g. going from 120
        /// to 100 stores -20.
        /// </summary>
        public float ChangedZuanNum { get; private set; }
        public System.Action OnZuanChanged;
        public System.Action OnZuanAdd;
        

        //金币
        private long goldNum;
        public float ChangedGoldNum { get; private set; }
        public System.Action OnGoldAdd;
        public System.Action OnGoldChanged;

        //鱼币
        private long fishGoldNum;
        public float ChangedFishGoldNum { get; private set; }
        public System.Action OnFishGoldAdd;
        public System.Action OnFishGoldChanged;

        //体力值改变的时候
        int energyNum;
        public System.Action OnEnergyChanged;
        public System.Action OnEnergyAdd;
        public System.Action OnGameEnd;

        //当前波次完成的进度
        int waveEnergyCount;
        public System.Action CurWaveWorkOutProcessChange;

        //蓄力完成的进度(使用道具)
        float _chargeEnegyPercent = 0;
        public System.Action<float> OnChargeEnegy;

        //波次发生变化
        public System.Action OnWaveChange;
        int _curWave;
        #endregion

        //最后喂给广告鱼的鱼
        FishItemData adFish;
        //一场捕捞的目标鱼Data
        FishingData targetFishData;

        //鱼获得数量相关
        Dictionary<int, int> hadCatchedFihsDic = new Dictionary<int, int>();
        Dictionary<FishGroupData, int> hadCatchedFishGroupDic = new Dictionary<FishGroupData, int>();
        /// <summary>
        /// Filled in step with hadCatchedFihsDic by AddHadCatchedFish, but handed out through its
        /// own getter.
        /// </summary>
        Dictionary<int, int> catchedFihsCacheDic = new Dictionary<int, int>();
        int catchedFishNum;
        public System.Action OnCatchedFishNumChanged;

        //连击相关
        float[] doubleHitAddEffects;
        public System.Action<int> OnDoubleHitChanged;
        int doubleHitCount = 0;
        //点击到电蛋，停止连击
        bool hitOnDianMu = false;
        public System.Action OnHitDianMu;

        protected override void Awake()
        {
            base.Awake();
            doubleHitAddEffects = StringUtility.GetFloatValue(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(89).configure);
        }

        /// <summary>
        /// Called by the controller right after the singleton is reset. Test mode gives 5000 of
        /// each currency, otherwise balances are copied from the main game; both paths start energy
        /// at the power level's maximum.
        /// </summary>
        public void OnGameInit()
        {
            if (CatchFishScenesController.Instance.isTest)
            {
                goldNum = 5000;
                zuanNum = 5000;
                fishGoldNum = 5000;
                energyNum = PowerData.energy;
            }
            else
            {

                goldNum = AquariumMainGame.Instance.Gold;
                zuanNum = AquariumMainGame.Instance.Zuan;
                fishGoldNum = AquariumMainGame.Instance.FishGold;
                energyNum = PowerData.energy;
            }

        }

        /// <summary>
        /// Test mode returns the inspector value; otherwise the HUD's caught-fish count for the
        /// stage divided by 100, e.g. 45 gives 0.45.
        /// </summary>
        public float StageProgress
        {
            get
            {
                if (CatchFishScenesController.Instance.isTest)
                    return CatchFishScenesController.Instance.stageProgress;
                else
                    return GetStageProgress();
            }
        }

        private float GetStageProgress()
        {
            return CatchFishScenesController.Instance.NewFishHudManager.GetCatchedFishStageCount(StageData.id) / 100f;
        }

        /// <summary>
        /// Loaded once per instance from testStageId in test mode or the controller's StageID, so
        /// StageID must be set before the first read.
        /// </summary>
        public StageData StageData
        {
            get
            {
                if (stageData == null)
                {
                    if (CatchFishScenesController.Instance.isTest)
                        stageData = DataManagerBase<StageDataManager, StageVO>.Instance.GetStageData(CatchFishScenesController.Instance.testStageId);
                    else
                        stageData = DataManagerBase<StageDataManager, StageVO>.Instance.GetStageData(CatchFishScenesController.Instance.StageID);
                }
                return stageData;
            }
        }

        /// <summary>
        /// Not cached: each read looks the power data up again.
        /// </summary>
        public PowerData PowerData
        {
            get
            {
                if (CatchFishScenesController.Instance.isTest == true)
                    return DataManagerBase<PowerDataManager, PowerVO>.Instance.GetPowerData(CatchFishScenesController.Instance.PowerId, CatchFishScenesController.Instance.PowerLevel);
                else
                    return AquariumMainGame.Instance.CurPowerData;
            }
        }

        /// <summary>
        /// Looked up on every read from the current weapon type and level, so a weapon set just
        /// before the read, such as the guide forcing weapon 1, is the one returned.
        /// </summary>
        public WeaponData WeaponData
        {
            get
            {
                _weaponData = DataManagerBase<WeaponDataManager, WeaponVO>.Instance.GetWeapon(
                                        CatchFishScenesController.Instance.isTest ? CatchFishScenesController.Instance.WeaponId : AquariumMainGame.Instance.ShipUpgradeDataManager.CurWeapon.type,
                                        CatchFishScenesController.Instance.isTest ? CatchFishScenesController.Instance.WeaponLevel : AquariumMainGame.Instance.ShipUpgradeDataManager.CurWeapon.level);
                return _weaponData;
            }
        }

        public long ZuanNum
        {
            get
            {
                return zuanNum;
            }
            set
            {
                // While paused, assignments are dropped with no event raised; the same holds for
                // Gold and FishGold.
                if (CatchFishScenesController.Instance.IsGamePause)
                    return;

                // The delta is taken before overwriting; e.g. 100 to 150 stores 50, and OnZuanAdd
                // then fires after OnZuanChanged.
                ChangedZuanNum = value - zuanNum;

                zuanNum = value;
                if (OnZuanChanged != null)
                    OnZuanChanged();

                if (ChangedZuanNum > 0)
                {
                    if (OnZuanAdd != null)
                        OnZuanAdd();
                }
                
            }
        }

        public long Gold
        {
            get
            {
                return goldNum;
            }
            set
            {
                if (CatchFishScenesController.Instance.IsGamePause)
                    return;

                // Same sequence as ZuanNum: record the delta, store, raise OnGoldChanged, then
                // OnGoldAdd only for a positive delta.
                ChangedGoldNum = value - goldNum;
                goldNum = value;
                if (OnGoldChanged != null)
                    OnGoldChanged();
                
                if (ChangedGoldNum > 0)
                {
                    if (OnGoldAdd != null)
                        OnGoldAdd();
                }

            }
        }

        public long FishGold
        {
            get
            {
                return fishGoldNum;
            }
            set
            {
                if (CatchFishScenesController.Instance.IsGamePause)
                    return;

                // A decrease still raises OnFishGoldChanged but not OnFishGoldAdd.
                ChangedFishGoldNum = value - fishGoldNum;

                fishGoldNum = value;

                if (OnFishGoldChanged != null)
                    OnFishGoldChanged();

                if (ChangedFishGoldNum > 0)
                {
                    if (OnFishGoldAdd != null)
                        OnFishGoldAdd();
                }
            }
        }

        public int EnergyMaxNum
        {
            get { return PowerData.energy; }
        }

        public int Energy
        {
            get
            {
                // Reads clamp to zero, so a negative stored value is reported as 0.
                if (energyNum <= 0)
                    return 0;
                return energyNum;
            }
            set
            {
                // Assignments outside a running, unpaused, non-guide-paused round are ignored.
                if (!CatchFishScenesController.Instance.IsGameRun ||
                    CatchFishScenesController.Instance.IsGamePause ||
                    CatchFishScenesController.Instance.GuidePause)
                    return;
                // A drop adds the spent amount to the wave counter: 100 to 90 adds 10. A rise or
                // an unchanged value raises OnEnergyAdd instead.
                if (energyNum - value > 0)
                {
                    waveEnergyCount += (energyNum - value);
                    if (CurWaveWorkOutProcessChange != null)
                        CurWaveWorkOutProcessChange();
                }
                else
                {
                    if (OnEnergyAdd != null)
                        OnEnergyAdd();
                }

                energyNum = value;
                if (OnEnergyChanged != null)
                    OnEnergyChanged();

                // Reaching zero pauses the game, which also blocks later currency and energy
                // assignments, then raises OnGameEnd.
                if (energyNum <= 0)
                {
                    CatchFishScenesController.Instance.IsGamePause = true;
                    if (OnGameEnd != null)
                        OnGameEnd();
                }
            }
        }

        //剩余体力百分比
        public float EnergyRemainProcess
        {
            get
            {
                // Clamped energy over the power level's maximum, e.g. 30 of 120 gives 0.25.
                return (float)Energy / (float)EnergyMaxNum;
            }
        }

        public int EnergyWorkedOut
        {
            get
            {
                return EnergyMaxNum - Energy;
            }
        }

        public int WaveWorkOutEnergyCount
        {
            get
            {
                return waveEnergyCount;
            }
            set
            {
                waveEnergyCount = value;
            }
        }

        /// <summary>
        /// Reading this has side effects: once spent energy reaches the next wave's need, it resets
        /// the counter and increments CurWave, which raises OnWaveChange.
        /// </summary>
        public float CurWaveWorkOutProcess
        {
            get
            {
                // The need is looked up for CurWave + 1; e.g. a need of 200 with 50 spent gives
                // 0.75 remaining.
                float waveAllCount = GetWaveNeedEnergy(CurWave + 1);
                float percent = (waveAllCount - waveEnergyCount) / waveAllCount;
                // An exponent of 1 returns percent unchanged.
                float figPercent = Mathf.Pow(percent, 1);//曲率
                if (percent <= 0)
                {
                    figPercent = 0;
                    waveEnergyCount = 0;
                    CurWave++;
                }

                return figPercent;
            }
        }

        /// <summary>
        /// Linear search for the index equal to wave. An index past the end logs an error and
        /// returns int.MaxValue, which keeps the fraction near 1, so that wave never completes.
        /// </summary>
        int GetWaveNeedEnergy(int wave)
        {
            for (int i = 0; i < stageData.waveNeedsEnergy.Length; i++)
            {
                if (wave == i)
                    return stageData.waveNeedsEnergy[i];
            }
            Debug.LogError("无此波次：" + wave);
            return int.MaxValue;
        }

        public float ChargeEnegyPercent
        {
            get
            {
                return _chargeEnegyPercent;
            }
            set
            {
                _chargeEnegyPercent = value;
                if (OnChargeEnegy != null)
                    OnChargeEnegy(_chargeEnegyPercent);
            }
        }

        public int CurWave
        {
            get
            {
                return _curWave;
            }
            set
            {
                // Raises OnWaveChange on every assignment, even when the value is unchanged.
                _curWave = value;
                if (OnWaveChange != null)
                    OnWaveChange();
            }
        }

        /// <summary>
        /// Magnitudes above 1 are an absolute amount truncated toward zero, e.g. -5.7 gives -5;
        /// smaller values are a fraction of max energy, e.g. 0.2 of 150 gives 30. The sum goes
        /// through Energy, so it starts from the clamped reading and the same run and pause checks
        /// apply.
        /// </summary>
        public void EnergyChange(float effectValue)
        {
            int count = 0;
            if (Mathf.Abs(effectValue) > 1)
            {
                count += (int)effectValue;
            }
            else
                count = (int)((int)PowerData.energy * effectValue);
            Energy += count;
        }

        public bool AllFinishHadCatched
        {
            get;set;
        }

        /// <summary>
        /// Ignored unless a round is running and unpaused. Each catch increments the per-id,
        /// per-group, total and cache tallies, then records type-4 fish as the ad fish and passes
        /// type-3 fish on as possible targets.
        /// </summary>
        public void AddHadCatchedFish(FishBase fishBase)
        {
            if (!CatchFishScenesController.Instance.IsGameRun ||
                CatchFishScenesController.Instance.IsGamePause)
                return;

            var fishId = fishBase.FishItemData.id;

            if (!hadCatchedFihsDic.ContainsKey(fishId))
            {
                hadCatchedFihsDic.Add(fishId, 1);
            }
            else
            {
                hadCatchedFihsDic[fishId]++;
            }

            if (!hadCatchedFishGroupDic.ContainsKey(fishBase.FishGroupData))
            {
                hadCatchedFishGroupDic.Add(fishBase.FishGroupData, 1);
            }
            else
            {
                hadCatchedFishGroupDic[fishBase.FishGroupData]++;
            }
            CatchedFishNum++;
            SetCatchedFihsCache(fishId);
            SetAdFish(fishBase);

            AddHadCatchedTargetFish(fishBase);
        }

        /// <summary>
        /// Returns the live dictionary, so changes made by callers alter the manager's tallies; the
        /// other two getters behave the same way.
        /// </summary>
        public Dictionary<int, int> GetHadCatchedFihsDic()
        {
            return hadCatchedFihsDic;
        }

        public Dictionary<FishGroupData, int> GetHadCatchedFishGroupDic()
        {
            return hadCatchedFishGroupDic;
        }

        private void SetCatchedFihsCache(int fishId)
        {
            if (!catchedFihsCacheDic.ContainsKey(fishId))
            {
                catchedFihsCacheDic.Add(fishId, 1);
                return;
            }
            catchedFihsCacheDic[fishId]++;
        }

        public Dictionary<int, int> GetCatchedFihsCache()
        {
            return catchedFihsCacheDic;
        }

        public FishItemData AdFish
        {
            get
            {
                return adFish;
            }
        }

        /// <summary>
        /// Only group type 4 overwrites the field, so it holds the most recent such fish, or null
        /// if none was caught.
        /// </summary>
        private void SetAdFish(FishBase fishBase)
        {
            if (fishBase.FishGroupData.fishType == 4)
                adFish = fishBase.FishItemData;
        }


        /// <summary>
        /// Created on first read with the current 3D scene's id, then reused for the rest of this
        /// instance's life.
        /// </summary>
        public FishingData TargetFishData
        {
            get
            {
                if (targetFishData == null)
                {
                    targetFishData = new FishingData(SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID, true);
                }
                return targetFishData;
            }
        }

        /// <summary>
        /// Type-3 fish count as targets only while the controller still lists them as needed.
        /// Removing the id there raises OnTargetFishNumChanged, and then the id is added to
        /// TargetFishData.
        /// </summary>
        private void AddHadCatchedTargetFish(FishBase fishBase)
        {
            if (fishBase.FishGroupData.fishType == 3)
            {
                var fishId = fishBase.FishItemData.id;
                if (CatchFishScenesController.Instance.IsComposeNeedFish(fishId))
                {
                    CatchFishScenesController.Instance.RemoveComposeNeedFish(fishId);
                    TargetFishData.AddTargetFish(fishId);
                }
            }
        }

        public int CatchedFishNum
        {
            get { return catchedFishNum; }
            set
            {
                catchedFishNum = value;
                if (OnCatchedFishNumChanged != null)
                    OnCatchedFishNumChanged();
            }
        }

        //点击鱼的连击数额外奖励
        //奖励为额外的金币
        public int DoubleHitMaxCount
        {
            // Highest valid index of the bonus table.
            get
            {
                return doubleHitAddEffects.Length - 1;
            }
        }
        
        public int DoubleHitCount
        {
            get { return doubleHitCount; }
            set
            {
                // Zero resets silently; any other value raises OnDoubleHitChanged. Every
                // assignment also clears HitOnDianMu without raising OnHitDianMu.
                doubleHitCount = value;
                if (doubleHitCount != 0)
                {
                    if (OnDoubleHitChanged != null)
                        OnDoubleHitChanged(doubleHitCount);
                }
                HitOnDianMu = false;
            }
        }

        public float DoubleHitAddEffect
        {
            get
            {
                // Maps a combo to a table index: counts 0 and 1 use index 0, otherwise count - 1,
                // capped at the last entry. With 5 entries, a count of 3 reads index 2 and a count
                // of 8 reads index 4.
                var index = doubleHitCount - 1;
                if (doubleHitCount <= 1)
                    index = 0;
                else if (doubleHitCount >= doubleHitAddEffects.Length)
                {
                    index = doubleHitAddEffects.Length - 1;
                }
                return doubleHitAddEffects[index];
            }
        }

        public bool HitOnDianMu
        {
            get
            {
                return hitOnDianMu;
            }
            set
            {
                hitOnDianMu = value;
                // Setting true raises OnHitDianMu and then resets the combo. That reset sets the
                // flag back to false, so it reads true only inside the handlers.
                if (hitOnDianMu)
                {
                    if (OnHitDianMu != null)
                        OnHitDianMu();
                    DoubleHitCount = 0;
                }
            }
        }
    }
}
