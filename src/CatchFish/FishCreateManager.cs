/*
 * Decides which fish groups enter the scene and keeps the counts that cap them; FishManager turns
 * each returned FishGroupData into a spawned fish. InitFishData must run first: it reads the stage
 * and the three caps from the scene's FishManager, loads the stage's groups, seeds a per-group
 * spawn counter and builds a cumulative weight table for each of the normal, dian mu and target
 * pools. Each spawn goes through the private CreatFish, which checks the pool's cap, draws a
 * weighted group with retries and records it in curFishList. RemoveFish has to be called when a
 * fish leaves so the per-type counts drop again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// 系统调用，
    /// </summary>
    public class FishCreateManager
    {
        /// <summary>
        /// All groups loaded for the stage; the three lists below are filtered copies rebuilt on
        /// every wave change.
        /// </summary>
        private List<FishGroupData> fishGroupList = new List<FishGroupData>();
        private List<FishGroupData> normalFishGroupList = new List<FishGroupData>();
        private List<FishGroupData> dianMuFishGroupList = new List<FishGroupData>();
        private List<FishGroupData> targetFishGroupList = new List<FishGroupData>();

        // 能量已经消耗量
        private int energyWorkedOut;

        public StageData stageData;

        //普通鱼
        private int[] groupsRandom;
        /// <summary>
        /// Sum of fishRandomDrop over the normal pool; groupsRandom holds the running totals, so a
        /// draw in [0, groupMax) picks one group.
        /// </summary>
        private int groupMax;

        //电母
        private int[] dianMuGroupsRandom;
        private int diamMuGroupMax;
        public bool canCreateDianmu = false;

        //目标鱼
        private int[] targetGroupsRandom;
        private int targetGroupMax;

        /// <summary>
        /// Defaults until InitFishData copies the caps from FishManager; each limits how many fish
        /// of that type CreatFish lets stand at once.
        /// </summary>
        private int maxNormalFishNum = 3;
        private int dianMuMaxFishNum = 3;
        private int targetMaxFishNum = 3;

        // 场上当前的鱼组
        private List<FishGroupData> curFishList = new List<FishGroupData>();

        /// <summary>
        /// Live counts per type, raised in CreatFish and lowered in RemoveFish; fishType 2 counts
        /// as dian mu, 3 as target, and any other value as normal.
        /// </summary>
        private int curNormalFishCount = 0;
        private int curDianMuFishCount = 0;
        private int curTargetFishCount = 0;
        //鱼组对应当前鱼总数
        private Dictionary<int, int> fishGroupAddUpNumDic = new Dictionary<int, int>();

        public FishCreateManager()
        {
        }
        
        /// <summary>
        /// Subscribed in InitFishData; rebuilds all three pools because each filters on wave &lt;=
        /// CurWave, so groups unlock as the wave rises, and the target rebuild spawns target fish
        /// again.
        /// </summary>
        private void OnWaveChange()
        {
            SetNormalFishRandomData();
            SetDianMuFishRandomData();
            SeTargetFishRandomData();
        }

        private void OnEnergyChanged()
        {
        }

        /// <summary>
        /// 获得当前波次需要消耗的总能量
        /// </summary>
        /// <returns></returns>
        private int GetWaveNeedEnergy(int wave)
        {
            // Returns waveNeedsEnergy[wave] when the wave is a valid index into the array; a
            // negative or out-of-range wave logs an error and yields 0.
            for (int i = 0; i < stageData.waveNeedsEnergy.Length; i++)
            {
                if (wave == i)
                {
                    return stageData.waveNeedsEnergy[i];
                }
            }

            Debug.LogError("无此波次：" + wave);
            return 0;
        }

        public void InitFishData()
        {
            // The wave handler is hooked before the pools are built, and the caps come from
            // FishManager, which loaded them from configuration in its Awake.
            SingleTonBase<CatchFishDataManager>.Instance.OnWaveChange += OnWaveChange;
            stageData = SingleTonBase<CatchFishDataManager>.Instance.StageData;
            maxNormalFishNum = CatchFishScenesController.Instance.FishManager.MaxFishNum;
            dianMuMaxFishNum = CatchFishScenesController.Instance.FishManager.DianMuMaxFishNum;
            targetMaxFishNum = CatchFishScenesController.Instance.FishManager.TargetMaxFishNum;
            this.fishGroupList = DataManagerBase<FishGroupDataManager, FishGroupVO>.Instance.GetFishGroupDatas(stageData.id);
            //初始化鱼组鱼总数
            for (int i = 0; i < this.fishGroupList.Count; i++)
            {
                // Seeds a spawn counter of 0 for each distinct group id; AddSceneExistFishNum
                // indexes this dictionary directly, and the pools are subsets of fishGroupList, so
                // every drawn group has a key.
                if (!fishGroupAddUpNumDic.ContainsKey(this.fishGroupList[i].fishGroup))
                {
                    fishGroupAddUpNumDic.Add(this.fishGroupList[i].fishGroup, 0);
                }
            }
            
            // The target step runs last and may immediately spawn fish through FishManager, which
            // assigns this instance before calling InitFishData.
            SetNormalFishRandomData();
            SetDianMuFishRandomData();
            SeTargetFishRandomData();
        }

        /// <summary>
        /// 设置普通鱼的数量
        /// </summary>
        private void SetNormalFishRandomData()
        {
            // Normal pool: groups of the current stage that are neither dian mu (type 2) nor
            // target (type 3) and whose wave has been reached.
            normalFishGroupList.Clear();
            for (int i = 0; i < this.fishGroupList.Count; i++)
            {
                //20231219添加需求要求鱼群配置中的关卡改为所属关卡
                if (this.fishGroupList[i].stage == stageData.id
                    && this.fishGroupList[i].fishType != 2
                    && this.fishGroupList[i].fishType != 3
                    && this.fishGroupList[i].wave <= SingleTonBase<CatchFishDataManager>.Instance.CurWave)
                {
                    normalFishGroupList.Add(this.fishGroupList[i]);
                }
            }

            SetRandomData(out groupMax, out groupsRandom, normalFishGroupList);
        }

        private void SetDianMuFishRandomData()
        {
            dianMuFishGroupList.Clear();
            for (int i = 0; i < this.fishGroupList.Count; i++)
            {
                // Dian mu groups are filtered only by type 2 and wave, not by stage.
                if (this.fishGroupList[i].fishType == 2 && this.fishGroupList[i].wave <= SingleTonBase<CatchFishDataManager>.Instance.CurWave)
                {
                    dianMuFishGroupList.Add(this.fishGroupList[i]);
                }
            }

            SetRandomData(out diamMuGroupMax, out dianMuGroupsRandom, dianMuFishGroupList);
            // This method only ever sets the flag to true, so once a dian mu group has unlocked,
            // FishManager keeps running its batch timer.
            if (dianMuFishGroupList.Count > 0)
            {
                canCreateDianmu = true;
            }
        }
        
        private void SeTargetFishRandomData()
        {
            bool showTarget = false;
            targetFishGroupList.Clear();
            for (int i = 0; i < this.fishGroupList.Count; i++)
            {
                if (this.fishGroupList[i].fishType == 3 && this.fishGroupList[i].wave <= SingleTonBase<CatchFishDataManager>.Instance.CurWave)
                {
                    targetFishGroupList.Add(this.fishGroupList[i]);
                    showTarget = true;
                }
            }

            SetRandomData(out targetGroupMax, out targetGroupsRandom, targetFishGroupList);
            //全部生成
            if (showTarget)
            {
                // Asks FishManager bornMax times per target group; each request comes back to
                // CreatFishTarget, so the number actually spawned is still limited by
                // targetMaxFishNum, onSceneMax and the spawn counter. Example: groups with bornMax
                // 2 and 3 give five requests.
                for (int i = targetFishGroupList.Count - 1; i >= 0; i--)
                {
                    FishGroupData fishGroup = targetFishGroupList[i];
                    for (int j = 0; j < fishGroup.bornMax; j++)
                    {
                        CatchFishScenesController.Instance.FishManager.CreatFishTarget();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a cumulative weight table: drops 10, 30, 60 give groupsRandom [10, 40, 100] and
        /// groupMax 100. The out parameters shadow the fields of the same names, so the caller
        /// decides which field pair is filled.
        /// </summary>
        private void SetRandomData(out int groupMax, out int[] groupsRandom, List<FishGroupData> fishGroupList)
        {
            groupsRandom = new int[fishGroupList.Count];
            groupMax = 0;
            // 设置物体出现的概率
            for (int i = 0; i < fishGroupList.Count; i++)
            {
                groupMax += fishGroupList[i].fishRandomDrop;
                groupsRandom[i] = groupMax;
            }
        }

        /// <summary>
        /// 创建抓鱼时最开始的鱼  仅在游戏开始时创建
        /// </summary>
        public void CreateInitFish()
        {
            // Makes maxNormalFishNum attempts; an attempt that returns null is simply skipped, so
            // fewer fish may start.
            if (normalFishGroupList.Count>0)
            {
                for (int i = 0; i < maxNormalFishNum; i++)
                {
                    CreatFish(this.groupMax, this.groupsRandom, normalFishGroupList);
                }
            }
        }

        /// <summary>
        /// Type 1 lists the normal fish now in curFishList and type 2 the dian mu fish; any other
        /// type logs an error and returns null.
        /// </summary>
        public List<FishGroupData> GetCurFishGroupList(int type = 1)
        {
            switch (type)
            {
                case 1:
                    return this.GetCurNormalFishGroupList();
                case 2:
                    return this.GetCurDianMuFishGroupList();
                default:
                    Debug.LogError("无此类型鱼群数据：" + type);
                    return null;
            }
        }

        private List<FishGroupData> GetCurNormalFishGroupList()
        {
            // Target groups and groups of another stage are excluded, so after CreateInitFish this
            // yields only the starting normal fish and not the targets already spawned during
            // InitFishData.
            return curFishList.FindAll(a => (a.stage == stageData.id) && a.fishType != 3);
        }

        private List<FishGroupData> GetCurDianMuFishGroupList()
        {
            // Dian mu groups are recognised by a stage value 100 above the current stage id,
            // matching the configuration rule named in CreatFishDianMu's error message.
            return curFishList.FindAll(a => a.stage - 100 == stageData.id);
        }

        public FishGroupData CreatFish()
        {
            return this.CreatFish(this.groupMax, this.groupsRandom, normalFishGroupList);
        }

        // 生成造型
        public List<FishGroupData> CreatFishDianMu()
        {
            if (!canCreateDianmu)
            {
                return null;
            }

            if (dianMuFishGroupList.Count <= 0)
            {
                Debug.LogError("电母数据为空，请检查电母 StageId 列是否为“当前关卡 + 100”。");
                return null;
            }

            List<FishGroupData> fishGroupDatas = new List<FishGroupData>();
            
            // Integer Random.Range excludes its upper bound, so with dianMuMaxFishNum 3 a batch
            // makes 1 or 2 draws; with a value of 1 it makes 1.
            int randomCount = Random.Range(1, dianMuMaxFishNum);
            for (int i = 0; i < randomCount; i++)
            {
                FishGroupData fishGroupData = this.CreatFish(this.diamMuGroupMax, this.dianMuGroupsRandom, dianMuFishGroupList);
                // A null draw means a cap or a group limit stopped the batch; the fish gathered so
                // far are still returned.
                if (fishGroupData != null)
                {
                    fishGroupDatas.Add(fishGroupData);
                }
                else
                {
                    Debug.LogError("电母当前波次随机数量超出“鱼组场上同时出现上限”== 各类型电母应分为不同鱼组，请检查！！！"+"\n当前波次随机数量："+randomCount);
                    break;
                    
                }
            }

            return fishGroupDatas;
        }

        // 生成目标
        public FishGroupData CreatFishTarget()
        {
            if (targetFishGroupList.Count <= 0)
            {
                return null;
            }
            return this.CreatFish(this.targetGroupMax, this.targetGroupsRandom, targetFishGroupList);
        }

        // 销毁
        public void RemoveFish(FishGroupData group)
        {
            // Removes one matching entry and lowers the live count for the group's type; the
            // per-group spawn counter is left as it is.
            this.curFishList.Remove(group);
            switch (group.fishType)
            {
                case 2:
                    this.curDianMuFishCount--;
                    break;
                case 3:
                    this.curTargetFishCount--;
                    break;
                default:
                    this.curNormalFishCount--;
                    break;
            }
        }

        //生产鱼
        private FishGroupData CreatFish(int groupMax, int[] groupsRandom, List<FishGroupData> fishGroupList)
        {
            if (fishGroupList == null || fishGroupList.Count <= 0)
            {
                Debug.LogError("鱼组数据为空！");
                return null;
            }

            // 条件不允许生成鱼 返回 null
            if (fishGroupList[0].fishType == 2)
            {
                // The cap is chosen from the pool's first entry, because each pool is filtered to
                // a single category; the live count for that category is compared with its
                // maximum.
                if (this.curDianMuFishCount >= this.dianMuMaxFishNum)
                {
                    return null;
                }
            }
            else if (fishGroupList[0].fishType == 3)
            {
                if (this.curTargetFishCount >= this.targetMaxFishNum)
                {
                    return null;
                }
            }
            else
            {
                if (this.curNormalFishCount >= this.maxNormalFishNum)
                {
                    return null;
                }
            }
            
            // Null here means the weighted retry found no acceptable group, so nothing is
            // recorded.
            FishGroupData fishGroupData = this.GetFishGroup(groupMax, groupsRandom, fishGroupList);
            if (fishGroupData == null) return null;
            this.curFishList.Add(fishGroupData);
            // The count that is raised follows the chosen group's own fishType, mirroring
            // RemoveFish.
            switch (fishGroupData.fishType)
            {
                case 2:
                    this.curDianMuFishCount++;
                    break;
                case 3:
                    this.curTargetFishCount++;
                    break;
                default:
                    this.curNormalFishCount++;
                    break;
            }
            //当前鱼数量增加
            AddSceneExistFishNum(fishGroupData);
            return fishGroupData;
        }

        //更新鱼组当前场景存在鱼数量
        private void AddSceneExistFishNum(FishGroupData group)
        {
            // Counts every spawn of the group; nothing in this class lowers it, so it is a running
            // total compared with bornMax rather than the number of fish on screen.
            fishGroupAddUpNumDic[group.fishGroup] = ++fishGroupAddUpNumDic[group.fishGroup];
        }
        

        private FishGroupData GetFishGroup(int max, int[] random, List<FishGroupData> fishGroups)
        {
            FishGroupData fishGroup = null;
            bool canCreateFish = false;
            int t = 0;
            // In Activity games, a first draw is made only to test bornMax. If that group is
            // exhausted, the whole spawn is abandoned; otherwise the draw is discarded and the
            // normal retry loop follows.
            if (CatchFishScenesController.Instance.GameType == GameType.Activity)
            {
                fishGroup = this.GetRandomFishGroup(max, random, fishGroups);
                if (OvertopBornMaxNum(fishGroup))
                {
                    return null;
                }
            }

            // Makes up to 100 weighted draws. A draw is rejected when its group has reached
            // bornMax or already has onSceneMax fish on screen, and an energy fish (type 1) is
            // also rejected until CouldCreateEnergyFish allows it; after 100 rejections null is
            // returned.
            while (!canCreateFish)
            {
                t = t + 1;
                if (t > 100)
                {
                    fishGroup = null;
                    break;
                }

                fishGroup = this.GetRandomFishGroup(max, random, fishGroups);
                if(OvertopBornMaxNum(fishGroup) || OvertopOnSceneMaxNum(fishGroup))
                {
                    // 达到场上同时最大数量不用生成
                }
                else
                {
                    if(fishGroup.fishType == 1)
                    {
                        canCreateFish = CouldCreateEnergyFish(fishGroup);
                    }
                    else
                    {
                        canCreateFish = true;
                    }
                }

                if(!canCreateFish)
                {
                    fishGroup = null;
                }
            }

            return fishGroup;
        }

        //剩余能量大于一半不生成能量鱼
        private bool CouldCreateEnergyFish(FishGroupData group)
        {
            //能量鱼到后半段剩余50%能量才可以生成
            if (SingleTonBase<CatchFishDataManager>.Instance.EnergyRemainProcess <= 0.5f)
            {
                // Example: a remaining process of 0.4 allows energy fish, while 0.6 does not.
                return true;
            }
            return false;
        }

        private bool OvertopBornMaxNum(FishGroupData group)
        {
            // Uses the lifetime counter: with bornMax 3, the fourth spawn of the group is refused
            // even if the earlier fish have left.
            return this.fishGroupAddUpNumDic[group.fishGroup] >= group.bornMax;
        }

        private bool OvertopOnSceneMaxNum(FishGroupData group)
        {
            // Counts the entries of the same group id in curFishList, so each live fish of the
            // group counts once.
            return this.GetCurNumOfFishGroup(group.fishGroup) >= group.onSceneMax;
        }

        /// <summary>
        /// 场上某一类鱼群的数量
        /// </summary>
        /// <param name="fishGroup"></param>
        /// <returns></returns>
        private int GetCurNumOfFishGroup(int fishGroup)
        {
            int num = 0;
            for (int i = 0; i < this.curFishList.Count; i++)
            {
                if (this.curFishList[i].fishGroup == fishGroup)
                {
                    num++;
                }
            }

            return num;
        }

        //随机获得鱼组数据
        private FishGroupData GetRandomFishGroup(int max, int[] random, List<FishGroupData> fishGroups)
        {
            // 根据概率去确定当前选择到哪个物体
            int t = 0;
            // Integer Random.Range gives 0 to max-1. With totals [10, 40, 100], t = 25 is first
            // below 40 and selects index 1; when max is 0, t stays 0 and the first group is
            // returned.
            t = Random.Range(0, max);
            for (int i = 0; i < random.Length; i++)
            {
                if (t < random[i])
                {
                    t = i;
                    break;
                }
            }
            if(fishGroups.Count <= t)
            {
                Debug.LogError("tid:" + t + "  fishGroups.Count：" + fishGroups.Count);
            }
            return fishGroups[t];
        }

        public void OnGameEnd()
        {
            // Resets the live counts and the loaded groups; FishManager discards this instance
            // right afterwards, and its next Init builds a new one.
            this.curFishList.Clear();
            this.curNormalFishCount = 0;
            this.curDianMuFishCount = 0;
            this.curTargetFishCount = 0;
            this.fishGroupList.Clear();
        }
    }
}
