/*
 * Runs the fish scene: it loads caps and timings from configuration, allocates draw layers, spawns
 * pooled fish for the groups FishCreateManager picks, and replaces each fish that leaves. Init,
 * which runs after Awake, sets the camera, resets the layers, makes sure the pool prefab exists
 * and builds a fresh FishCreateManager whose starting fish it spawns. Fish report back through
 * callbacks passed at spawn; being destroyed and reaching the end both free the fish's layer and
 * counts and request a replacement of the same kind. Update times the dian mu batches, and a guide
 * fish is inserted once per user id during the guide.
 */
using System;
using PathologicalGames;
using System.Collections.Generic;
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// <para>小鱼管理器</para>
    ///
    /// @file 'FishManager.cs'
    /// @date 2022/5/18 11:54
    /// </summary>
    public class FishManager : MonoBehaviour
    {
        public BoxCollider[] areas;

        [SerializeField] private BoxCollider initBornArea;

        [SerializeField] private Transform fishGrid;
        
        public BoxCollider[] fishMoveAreas;


        /// <summary>
        /// Fallback values; Awake overwrites all three from configuration, and both
        /// FishCreateManager's caps and the layer table are sized from them.
        /// </summary>
        private int maxFishNum = 12;
        private int dianMuMaxFishNum = 7;
        private int targetMaxFishNum = 10;


        /// <summary>
        /// All spawned fish, including the guide fish; entries leave only through OnFishRemoved or
        /// PoolDespawn.
        /// </summary>
        private List<FishBase> fishList = new List<FishBase>();
        private List<FishBase> beCatchedFishList = new List<FishBase>();


        // 品种创建
        private FishCreateManager createManager;
        /// <summary>
        /// True means a new dian mu batch may start; it turns false when a batch spawns and true
        /// again when the last fish of that batch is removed.
        /// </summary>
        private bool dianMuExist = true;
        // 品种创建
        private int dianMuLifeTime;
        /// <summary>
        /// Groups of the live dian mu batch; emptying it reopens dianMuExist.
        /// </summary>
        private List<FishGroupData> dianMuList = new List<FishGroupData>();

        /// <summary>
        /// Maps a layer value to an occupied flag; normal layers begin at 50 and crawling layers
        /// stop at 45, so the two key sets never overlap.
        /// </summary>
        private Dictionary<int, bool> normalFishLayerDic = new Dictionary<int, bool>();
        private Dictionary<int, bool> crawlFishLayerDic = new Dictionary<int, bool>();//爬行动物层级方式

        private float fishMinScale;
        private float fishMaxScale;
        
        public int MaxFishNum
        {
            get { return maxFishNum; }
        }

        public int DianMuMaxFishNum
        {
            get { return dianMuMaxFishNum; }
        }

        [SerializeField] private GameObject fishPoolPref;
        private SpawnPool pool;
        public Transform fishEmojiGrid;
        public Transform fishHudGrid;
        
        public int TargetMaxFishNum
        {
            get { return targetMaxFishNum; }
        }

        public List<FishBase> GetFishList()
        {
            return fishList;
        }

        /// <summary>
        /// Looks the pool up by the name "FishGame" on every access; the result can be null, in
        /// which case the spawning methods do nothing.
        /// </summary>
        public SpawnPool Pool
        {
            get
            {
                PoolManager.Pools.TryGetValue("FishGame", out pool);
                return pool;
            }
        }

        public float LayerMaxDistance
        {
            get { return layerMaxDistance; }
        }

        public System.Action<FishBase> FishCatched;

        public System.Action<FishBase> FishBeEaten;

        private void Awake()
        {
            maxFishNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>
                .Instance.GetConfigueData(77).configure);
            dianMuMaxFishNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>
                .Instance.GetConfigueData(78).configure);
            targetMaxFishNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>
                .Instance.GetConfigueData(113).configure);
            dianMuLifeTime = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>
                .Instance.GetConfigueData(79).configure);
            targetGuideFishGroupId = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>
                .Instance.GetConfigueData(161).configure);
            // Depth span for all layers plus headroom: with caps 12, 7 and 10, (12 + 7 + 10 + 10)
            // * 5 + 1 = 196. Init places the camera at 150 plus this distance.
            layerMaxDistance = (maxFishNum + dianMuMaxFishNum + targetMaxFishNum+10) *5+1;
            
            // Configuration gives a minimum and a maximum scale, which are passed to each fish's
            // SetScale.
            float[] scale = StringUtility.GetFloatValue1(DataManagerBase<ConfigueDataManager, ConfigureVO>
                .Instance.GetConfigueData(80).configure);
            fishMinScale = scale[0];
            fishMaxScale = scale[1];

            // The guide trigger listens to energy progress from here until OnGameEnd unsubscribes
            // it.
            SingleTonBase<CatchFishDataManager>.Instance.CurWaveWorkOutProcessChange += CurWaveWorkOutProcessChange;
        }

        private float layerMaxDistance;

        private int targetGuideFishGroupId;
        private bool onFishGuide;
        public bool OnFishGuide
        {
            get { return onFishGuide; }
        }

        public System.Action OnFishGuideBegin;
        public System.Action OnFishGuideEnd;

        private FishBehaviourForGuide fishGuideBase;

        private void CurWaveWorkOutProcessChange()
        {
            // Nothing here runs once the guide is complete.
            if (SingleTonBase<GuideManager>.Instance.IsComplete == true)
            {
                return;
            }

            // Triggers when the remaining energy is at most 0.75 and this user id's PlayerPrefs
            // flag is still "false"; the flag is set at once, so later progress events skip it.
            if (SingleTonBase<CatchFishDataManager>.Instance.EnergyRemainProcess <= 0.75f && PlayerPrefs.GetString(AquariumMainGame.Instance.UUId  + "NewPlayerCatchFishGuide", "false") == "false")
            {
                onFishGuide = true;
                CatchFishScenesController.Instance.GuidePause = true;
                PlayerPrefs.SetString(AquariumMainGame.Instance.UUId  + "NewPlayerCatchFishGuide", "true");
                AddGuideFish();
                // Every fish except the guide fish is halted while GuidePause is set.
                for (int i = 0; i < fishList.Count; i++)
                {
                    if (!fishList[i].IsGuideFish)
                    {
                        fishList[i].StopMove();
                    }
                }
            }

        }


        //生成鱼
        private void AddGuideFish()
        {
            // The group id comes from configuration entry 161, read in Awake.
            FishGroupData fishGroup = DataManagerBase<FishGroupDataManager, FishGroupVO>.Instance.GetFishGroupData(targetGuideFishGroupId);
            FishItemData fishData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(fishGroup.fishId);
            GameObject prefab = Utility.LoadFromResource<GameObject>(fishData.model);
            if (this.Pool != null)
            {
                OnFishGuideBegin?.Invoke();
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(215).sound);
                Transform spawnTransform = this.Pool.Spawn(prefab);
                FishBase fish = spawnTransform.GetComponent<FishBase>();

                // The spawned prefab's FishBase is swapped out: FishBehaviourForGuide is added and
                // takes over its hud and emoji transforms, and the original component is destroyed
                // immediately, before the new one is set up.
                fishGuideBase = spawnTransform.gameObject.AddComponent<FishBehaviourForGuide>();
                if (fish.TransHud != null)
                {
                    fishGuideBase.SetHudAndEmojiGrid(fish.TransHud, fish.TransEmoji);
                }
                GameObject.DestroyImmediate(fish);
                fishGuideBase.SetLayer(this.GetLayer(fishData));
                fishGuideBase.SetGuideFish(true);
                fishGuideBase.Init(this, fishGroup, FishBeCatched, FishBeDestroy, MovedOnFinalPos);
                fishGuideBase.SetScale(fishMinScale,fishMaxScale);
                // Listed in fishList, so removal, the end check and OnGameEnd's despawn treat it
                // like any other fish.
                fishList.Add( fishGuideBase);
            }
        }

        //销毁所有鱼
        public void ReMoveAllFish()
        {
            // Ends the guide state and asks each uncaught fish to remove itself; fish already
            // caught are left to their own flow.
            OnFishGuideEnd?.Invoke();
            onFishGuide = false;
            for (int i = 0; i < fishList.Count; i++)
            {
                if (!fishList[i].BeCatched)
                {
                    fishList[i].ReMove();
                }
            }
        }

        private void OnEnable()
        {
        }
        
        public void Init()
        {
            //设置相机位置
   
            CatchFishScenesController.Instance.SetCamara(150f+ layerMaxDistance);
            // The layers are reset here because PoolDespawn at game end clears fishList without
            // freeing them.
            this.InitLayerDic();
            // The pool prefab is instantiated under fishGrid only when fishGrid has no child, so a
            // repeated Init reuses it; UnloadFishPool destroys it.
            if (this.fishGrid.childCount <= 0)
            {
                Instantiate(this.fishPoolPref, this.fishGrid);
            }


            // 生成数据
            if (this.createManager == null)
            {
                // A new manager is created because OnGameEnd sets the field to null, so spawn
                // counters start fresh each game.
                this.createManager = new FishCreateManager();
            }

            // InitFishData may already spawn target fish through CreatFishTarget, which needs
            // createManager to be assigned above.
            this.createManager.InitFishData();
            this.InitFishs();
        }

        //初始化鱼种类
        private void InitFishs()
        {
            // Only normal groups are fetched afterwards, so the targets spawned during
            // InitFishData are not added twice.
            this.createManager.CreateInitFish();
            List<FishGroupData> fishGroupDatas = this.createManager.GetCurFishGroupList();
            for (int i = 0; i < fishGroupDatas.Count; i++)
            {
                this.AddFish(fishGroupDatas[i]);
            }
        }

        //生成d普通鱼
        public void AddFish()
        {
            FishGroupData fishGroup = this.createManager.CreatFish();
            if (fishGroup != null)
            {
                this.AddFish(fishGroup);
            }
        }

        //生成鱼
        private void AddFish(FishGroupData fishGroup)
        {
            // Resolves the group's fish id to its item data and loads the model prefab by path
            // before spawning it from the pool.
            FishItemData fishData = DataManagerBase<FishItemDataManager, FishItemVO>
                .Instance.GetFishByID(fishGroup.fishId);
            GameObject prefab = Utility.LoadFromResource<GameObject>(fishData.model);
            if (this.Pool != null)
            {
                Transform spawnTransform = this.Pool.Spawn(prefab);
                FishBase fish = spawnTransform.GetComponent<FishBase>();
                
                // The layer is allocated before Init; a failed allocation passes -1.
                fish.SetLayer(GetLayer(fishData));
                
                fish.Init(this, fishGroup, FishBeCatched, FishBeDestroy, MovedOnFinalPos);
                fish.SetScale(fishMinScale,fishMaxScale);
                
                fishList.Add(fish);
            }
        }

        //被抓到方法
        private void FishBeCatched(FishBase fishBase)
        {
            FishCatched?.Invoke(fishBase);
        }

        //小鱼被销毁
        private void FishBeDestroy(FishBase fish)
        {
            // A destroyed fish is replaced first and the end check runs afterwards; a fish that
            // reaches its final position skips the check.
            this.OnFishRemoved(fish);
            this.CheckGameEnd();
        }

        /// <summary>
        /// 检测游戏结束
        /// </summary>
        private void CheckGameEnd()
        {
            //如果存在所有目标鱼全部被捕获
            if (fishList.FindAll(a => a.FishGroupData.fishType == 3).Count <= 0
                && SingleTonBase<CatchFishDataManager>.Instance.TargetFishData.composes.Count > 0)
            {
                // Reached only when no target fish is left in fishList and the target data has
                // entries. Because OnFishRemoved has just tried to spawn a replacement target,
                // this holds only when none could be created.
                SingleTonBase<CatchFishDataManager>.Instance.AllFinishHadCatched = true;
                CatchFishScenesController.Instance.IsGamePause = true;
                SingleTonBase<CatchFishDataManager>.Instance.OnGameEnd?.Invoke();
            }
        }

        //小鱼到达终点
        private void MovedOnFinalPos(FishBase fishBase)
        {
            this.OnFishRemoved(fishBase);
        }

        private void OnFishRemoved(FishBase fishBase)
        {
            // A fish that is not in fishList is logged and ignored, so a second report for the
            // same fish changes nothing.
            if (!fishList.Contains(fishBase))
            {
                DebugUtil.LogError("列表中不存在，不能销毁：" + fishBase.gameObject.name);
                return;
            }

            // Despawn, list removal, layer release and the count decrement all happen before the
            // replacement below, so the new fish can reuse the freed layer and fits under the cap.
            this.Pool.Despawn(fishBase.transform);
            fishList.Remove(fishBase);
            this.RemoveLayer(fishBase.GetLayer());
            this.createManager.RemoveFish(fishBase.FishGroupData);
            // Replacement by kind: a dian mu fish only updates the batch state, a target asks for
            // another target, and any other fish asks for a normal fish, which keeps the normal
            // count at its cap while the groups allow it.
            switch (fishBase.FishGroupData.fishType)
            {
                case 2:
                    DianMuRemove(fishBase);
                    break;
                case 3:
                    this.CreatFishTarget();
                    break;
                default:
                    this.AddFish();
                    break;
            }
        }

        private void DianMuRemove(FishBase fishBase)
        {
            dianMuList.Remove(fishBase.FishGroupData);
            if (dianMuList.Count <= 0)
            {
                // The cool-down restarts from zero once the whole batch is gone, so the next batch
                // comes at least dianMuLifeTime seconds later.
                dianMuCoolTime = 0;
                dianMuExist = true;
            }
        }

        private void PoolDespawn()
        {
            // Despawns without freeing layers or manager counts; Init resets the layers and
            // OnGameEnd resets the manager.
            for (int i = 0; i < this.fishList.Count; i++)
            {
                if (fishList[i] != null)
                {
                    this.Pool.Despawn(fishList[i].transform);
                }
            }
            fishList.Clear();
        }

        public void UnloadFishPool()
        {
            if (this.fishGrid.childCount <= 0)
            {
                return;
            }
            DestroyImmediate(this.fishGrid.GetChild(0).gameObject);
        }

        private void Update()
        {
            if (createManager == null)
            {
                return;
            }

            // The timer runs only once a dian mu group has unlocked, and a batch starts only when
            // dianMuExist is true and at least dianMuLifeTime seconds have accumulated.
            if (this.createManager.canCreateDianmu)
            {
                this.dianMuCoolTime += Time.deltaTime;
                
                // 达到时间生产鱼
                if (this.dianMuCoolTime >= this.dianMuLifeTime && dianMuExist)
                {
                    List<FishGroupData> fishGroupDatas = this.createManager.CreatFishDianMu();
                    // Closed before spawning, so later frames do not start another batch while
                    // this one lives.
                    dianMuExist = false;
                    for (int i = 0; i < fishGroupDatas.Count; i++)
                    {
                        dianMuList.Add(fishGroupDatas[i]);
                        this.AddFish(fishGroupDatas[i]);
                    }
                }
            }
        }

        private float dianMuCoolTime = 0f;
        
        //生成目标鱼
        public void CreatFishTarget()
        {
            if (createManager == null)
            {
                return;
            }
            // Returns null when no target group is unlocked or a limit stops the spawn; listeners
            // hear only about targets that were actually spawned.
            FishGroupData fishGroup = createManager.CreatFishTarget();

            //生成成功
            if (fishGroup != null)
            {
                AddFish(fishGroup);
                CreatedFishTarget?.Invoke(fishGroup);
            }
        }

        public System.Action<FishGroupData> CreatedFishTarget;

        /// <summary>
        /// 初始化层级规则
        /// </summary>
        private void InitLayerDic()
        {
            int order = 50;//从50开始是为了防止后续本体Sort小于50仍被遮挡的情况
            // Ten crawl layers: 0, 5, ..., 45.
            for (int i = 0; i < 10; i++)
            {
                int index = i * 5;
                if (!crawlFishLayerDic.ContainsKey(index))
                {
                    crawlFishLayerDic.Add(index, false);
                }
                else
                {
                    crawlFishLayerDic[index] = false;
                }
            }

            // One normal layer for each fish the three caps allow: with 12, 7 and 10 that is 29
            // layers, from 50 to 190 in steps of 5. Existing keys are reset to free.
            for (int i = 0; i < maxFishNum + dianMuMaxFishNum + targetMaxFishNum; i++)
            {
                int index = i * 5 + order;
                if (!normalFishLayerDic.ContainsKey(index))
                {
                    normalFishLayerDic.Add(index,false);
                }
                else
                {
                    normalFishLayerDic[index] = false;
                }
            }
        }

        /// <summary>
        ///  生成时获得层级数据
        /// </summary>
        /// <param name="fishData"></param>
        /// <returns></returns>
        private int GetLayer(FishItemData fishData)
        {
            // Type 0 takes a crawl layer, and any other type takes a normal layer.
            if (fishData.type == 0) //生成一条爬行动物
            {
                int tryCount = 0;
                int layer = -1;
                do
                {
                    tryCount++;
                    if (tryCount > 100)
                    {
                        Debug.LogError("循环次数过多，获得爬行动物层级失败");
                        break;
                    }

                    // A random crawl layer is tried up to 100 times; a taken slot just causes
                    // another try.
                    int tryLayer = UnityEngine.Random.Range(0, 10) * 5;//爬行动物层级
                    if (!crawlFishLayerDic.ContainsKey(tryLayer) || crawlFishLayerDic[tryLayer])
                    {
                        continue;
                    }

                    crawlFishLayerDic[tryLayer] = true;
                    layer = tryLayer;
                    break;
                } while (true);

                // After the random tries fail, the first free crawl layer found by enumeration is
                // taken; when all ten are taken, the fish shares layer 0 without marking it.
                if (layer == -1)
                {
                    foreach (var item in crawlFishLayerDic)
                    {
                        if (!item.Value)
                        {
                            crawlFishLayerDic[item.Key] = true;
                            return item.Key;
                        }
                    }
                }

                if (layer == -1)
                {
                    layer = 0;
                }

                return layer;
            }
            else
            {
                // Normal fish take the first free layer found; when none is free, an error is
                // logged and -1 is returned.
                foreach (var item in normalFishLayerDic)
                {
                    if (!item.Value)
                    {
                        normalFishLayerDic[item.Key] = true;
                        return item.Key;
                    }
                }
            }

            Debug.LogError("无层级可用");
            return -1;
        }

        /// <summary>
        /// 获得所有层级以及层级状态
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, bool> GetAllLayerAndLayerStateDic()
        {
            // Only occupied layers are copied, each with the value true; the two key sets are
            // disjoint, so Add never meets a duplicate.
            Dictionary<int, bool> tempDic = new Dictionary<int, bool>();
            foreach (var item in normalFishLayerDic)
            {
                if (item.Value)
                {
                    tempDic.Add(item.Key, item.Value);
                }
            }

            foreach (var item in crawlFishLayerDic)
            {
                if (item.Value)
                {
                    tempDic.Add(item.Key, item.Value);
                }
            }

            return tempDic;
        }
        
        private void RemoveLayer(int layer)
        {
            // Layer values are unique across both tables, so the key alone tells which table to
            // free; -1 matches neither.
            if (normalFishLayerDic.ContainsKey(layer))
            {
                normalFishLayerDic[layer] = false;
            }
            else if (crawlFishLayerDic.ContainsKey(layer))
            {
                crawlFishLayerDic[layer] = false;
            }
        }

        public void DestroyAllNewFishHud(int id)
        {
            for (int i = 0; i < fishList.Count; i++)
            {
                if (fishList[i].HudType == FishHudType.NewFish && fishList[i].FishGroupData.id == id)
                {
                    fishList[i].DestroyHud();
                }
            }
        }

        public void DestroyAllTargetFishHud(int id)
        {
            for (int i = 0; i < fishList.Count; i++)
            {
                if (fishList[i].HudType == FishHudType.TargetFish && fishList[i].FishGroupData.id == id)
                {
                    fishList[i].DestroyHud();
                }
            }
        }

        //游戏结束
        public void OnGameEnd()
        {
            // The guide behaviour is unloaded and destroyed before the pool despawn.
            if (fishGuideBase != null)
            {
                fishGuideBase.Unload();
                DestroyImmediate(fishGuideBase);
            }
            this.PoolDespawn();
            this.createManager.OnGameEnd();
            // Nulling createManager makes Update stop dian mu timing and makes the next Init build
            // a new manager.
            dianMuExist = true;
            createManager = null;
            dianMuList.Clear();
            
            SingleTonBase<CatchFishDataManager>.Instance.CurWaveWorkOutProcessChange -= CurWaveWorkOutProcessChange;
        }
    }
}
