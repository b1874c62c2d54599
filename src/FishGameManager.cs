/*
 * Runs one round of a fish-shooting mini game as a singleton scene component. Init switches the
 * active flag, then a coroutine waits a frame to rebuild the stage model, restart the spawn timer,
 * and reload the per-group collection counters from exhibition data and the current server info.
 * While running, the timer calls FishUpdateTime, which spawns fish groups chosen by weight; OnFire
 * turns two screen points into ground points and launches a bullet. CreateItemHUD adds each item
 * either to its group's count or to the surplus table. OnPause and OnPlay forward to every live
 * fish school and bullet, and GameEnd clears them all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using PathologicalGames;
using Protobuf;

/// <summary>
/// 玩法管理类
/// </summary>
public class FishGameManager : SingleTonBase<FishGameManager>
{
    [SerializeField]
    int exhibitionID = 1;//应看具体哪个场所
    [SerializeField]
    int wangID = 1;//应看具体哪个场所
    [SerializeField]
    private Camera camera;
    [SerializeField]
    private GameObject gameGo;
    public Transform FishGrid { get { return fishGrid; } }
    public GameObject FishPool { get { return fishPool; } }

    [SerializeField]
    private BoxCollider[] areas;
    [SerializeField]
    private Transform stageGrid;
    [SerializeField]
    private Transform fishGrid;
    [SerializeField]
    private GameObject fishPool;
    [SerializeField]
    private Transform bulletGrid;
    [SerializeField]
    FishGameUI fishGameUI;
    List<FishSchool> fishSchools = new List<FishSchool>();
    List<BulletController> bullets = new List<BulletController>();

    /// <summary>
    /// Collected count per compose group key, set to zero in WaitInit and then overwritten by
    /// server values.
    /// </summary>
    Dictionary<int, int> composes = new Dictionary<int, int>();
    /// <summary>
    /// Target count per group key. CreateItemHUD stops adding to composes once a group reaches this
    /// value.
    /// </summary>
    Dictionary<int, int> composesMax = new Dictionary<int, int>();
    /// <summary>
    /// Items beyond a group's target, or from a group outside the exhibition's compose list,
    /// counted per group key.
    /// </summary>
    Dictionary<int, int> surplus = new Dictionary<int, int>();

    private PowerData shipData;
    private PowerData bombData;

    public PowerData ShipData { get { return shipData; } }
    public PowerData BombData { get { return bombData; } }

    SpawnPool pool;
    /// <summary>
    /// Looks up the pool named "FishGame" on every access, so the value is null whenever no pool of
    /// that name is registered.
    /// </summary>
    public SpawnPool Pool
    {
        get
        {
            PoolManager.Pools.TryGetValue("FishGame", out pool);
            return pool;
        }
    }

    private FishGroupData[] fishGroups;
    private int[] groupsRandom;
    private int groupMax = 0;        //记录总出现几率，方便计算，不用每次调用时重新求和

    /// <summary>
    /// The timer fires every fishTimeCD seconds, and each tick spawns fishNum groups.
    /// </summary>
    private float fishTimeCD = 1.0f;
    private Timer fishTimer;
    int fishNum = 3;

    //---------------------------------------------
    //Exhibition

    public ExhibitionData GetExhibitionData
    { get { return exhibitionData; } }

    public Dictionary<int, int> Composes { get { return composes; } }

    public Dictionary<int, int> ComposesMax { get { return composesMax; } }

    public Dictionary<int, int> Surplus { get { return surplus; } }

    int stageId;
    public bool isBomb = false;
    public bool isGameRun { get; set; }

    ExhibitionData exhibitionData;
    /// <summary>
    /// Pauses spawning only. isGameRun tracks whether a round exists at all.
    /// </summary>
    bool isPlay = false;
    private void Start()
    {
        // Only the test scene starts a round by itself, using the inspector exhibitionID. isCeShi
        // also stops CreateItemHUD from sending server updates.
        if (SceneManager.GetActiveScene().name == "gameCeshi")
        {
            isCeShi = true;
            Init(exhibitionID);
        }
    }

    int lastID = -1;
    public void Init(int id)
    {
        // A second Init during a running round is ignored until GameEnd clears isGameRun.
        if (isGameRun)
        {
            return;
        }
        isGameRun = true;
        isBomb = false;
        isPlay = true;
        stageId = id;
        // lastID starts at -1, so the first Init always removes child 0 of fishGrid, which must
        // therefore exist. The replacement is created a frame later in WaitInit.
        if (lastID != id)
        {
            GameObject.DestroyImmediate(fishGrid.GetChild(0).gameObject);
        }
        StartCoroutine(WaitInit());
    }

    IEnumerator WaitInit()
    {
        yield return null;

        if (lastID != stageId)
        {
            GameObject.Instantiate(fishPool, fishGrid);
        }
        lastID = stageId;

        gameGo.SetActive(true);

        Utility.DestoryAllChild(stageGrid);

        exhibitionData = ExhibitionDataManager.Instance.GetExhibitionData(stageId);
        StageData stageData = StageDataManager.Instance.GetStageData(exhibitionData.stageId);

        GameObject.Instantiate(Utility.LoadFromResource<GameObject>(stageData.stageModel), stageGrid);

        // Stops the previous timer so two timers never spawn fish at once.
        if (fishTimer != null)
        {
            fishTimer.Stop();
            fishTimer = null;
        }
        fishTimer = new Timer(fishTimeCD);
        fishTimer.Elapsed = new ElapsedEventHandler(FishUpdateTime);

        ResExhibitionInfo exInfo;

        composes.Clear();
        composesMax.Clear();
        surplus.Clear();

        for (int i = 0; i < exhibitionData.compose.Length; i++)
        {
            int key = exhibitionData.compose[i].sn;
            int value = exhibitionData.compose[i].value;
            // Add throws if two compose entries share the same sn.
            composes.Add(key, 0);
            composesMax.Add(key, value);
        }
       

        // Server item counts replace the zeros only for keys already in composes. Other ids are
        // ignored.
        exInfo = AquariumMainGame.Instance.CurExhibitionInfo;
        if (exInfo != null)
        {
            for (int i = 0; i < exInfo.Items.Count; i++)
            {
                Protobuf.ExhibitionItem item = exInfo.Items[i];
                if (composes.ContainsKey(item.Id))
                {
                    composes[item.Id] = item.Num;
                }
            }
        }


        fishGameUI.Init();

        SingleTonBase<AudioController>.Instance.BGMPlay(SoundDataManager.Instance.GetSoundData(stageData.sound).sound, 1f, true, null);
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void GameEnd()
    {
        if (isGameRun)
        {

            isGameRun = false;
            gameGo.SetActive(false);
            // Fish schools go back to the pool, while bullets are destroyed, because OnFire
            // instantiates bullets outside the pool.
            for (int i = 0; i < fishSchools.Count; i++)
            {
                Pool.Despawn(fishSchools[i].Trans);
            }
            fishSchools.Clear();

            for (int i = 0; i < bullets.Count; i++)
            {
                GameObject.DestroyImmediate(bullets[i].MyGo);
            }
            bullets.Clear();

            if (fishTimer != null)
            {
                fishTimer.Stop();
                fishTimer = null;
            }

                DebugUtil.Log("GameEnd() ============== 999999999999999");
        }


    }

    //每隔指定时间，
    void FishUpdateTime(Timer timer)
    {
        if (isPlay)
        {
            for (int i = 0; i < fishNum; i++)
            {
                Create(GetRandomFishGroup());
            }
        }
    }

    //随机得到一次鱼群组（由power决定概率比例）
    FishGroupData GetRandomFishGroup()
    {
        // Rolls a number below groupMax and takes the first index whose entry is above the roll.
        // For example, with entries {10, 30, 60}, groupMax 60 and a roll of 25, index 1 is chosen.
        // The last entry must equal groupMax for some index to always match.
        int result = 0;
        result = UnityEngine.Random.Range(0, groupMax);
        for (int i = 0; i < groupsRandom.Length; i++)
        {
            if (result < groupsRandom[i])
            {
                result = i;
                break;
            }
        }
        return fishGroups[result];
    }

    //根据得到的鱼群级Group产出一组鱼
    void Create(FishGroupData group)
    {
        int value = UnityEngine.Random.Range(0, 1000);//因宠物属性而产生的对各概率区间的影响

        FishGroupRefreshData data = null;
        FishGroupRefreshData[] datas = FishRefreshDataManager.Instance.GetAllFishRefreshDatas();
        for (int i = 0; i < datas.Length; i++)
        {
        }

        //在随机选一个鱼to点id
        int index = UnityEngine.Random.Range(0, data.born.Length);

        Vector3 to = GetPoint(data.born[index]);

        //随机选一个鱼from点id
        index = UnityEngine.Random.Range(0, data.destruction.Length);

        GetPoint(data.destruction[index]);
    }

    /// <summary>
    /// Callback that drops a school from the list once its movement ends, so pause and cleanup skip
    /// it.
    /// </summary>
    void FishSchoolMoveEnd(FishSchool school)
    {
        fishSchools.Remove(school);
    }

    /// <summary>
    /// Handed to each bullet in OnFire. It removes the bullet from the list when its flight ends,
    /// which keeps GetBulletCount accurate.
    /// </summary>
    void BulletMoveEnd(BulletController bullet)
    {
        bullets.Remove(bullet);
    }

    public int GetBulletCount()
    {
        return bullets.Count;
    }


    /// <summary>
    /// 获得某一个区域某一点
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    Vector3 GetPoint(int index)
    {
        // Picks a uniform point in the collider's local XZ footprint, centred on its transform
        // origin rather than col.center. For example, size.x 4 gives a local x between -2 and 2.
        // The point is then moved to world space and flattened to y 0.
        Vector3 result = Vector3.zero;

        BoxCollider col = areas[index];
        float xRange = col.size.x / 2;
        float yRange = col.size.z / 2;

        result.x = UnityEngine.Random.Range(-xRange, xRange);
        result.z = UnityEngine.Random.Range(-yRange, yRange);
        result = col.transform.TransformPoint(result);
        result.y = 0;

        return result;
    }

    /// <summary>
    /// 开火
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    public void OnFire(Vector2 from, Vector2 to)
    {
        //转换坐标
        Vector3 fromPos = GetMapPosForScreenPoint(from);
        Vector3 toPos = GetMapPosForScreenPoint(to);
        // The shared isBomb flag decides which PowerData the new bullet gets.
        PowerData data = isBomb ? bombData : shipData;

        BulletController bullet = GameObject.Instantiate(Utility.LoadFromResource<GameObject>(1), bulletGrid).GetComponent<BulletController>();
        bullet.Trans.position=fromPos;
        bullet.Init(data, toPos,isBomb,new System.Action<BulletController>(BulletMoveEnd));
        bullets.Add(bullet);

    }

    /// <summary>
    /// 创建道具反馈
    /// </summary>
    public void CreateItemHUD(ItemObject obj)
    {
        // The screen position is taken before the counters change and passed to the HUD popup
        // along with whether the item counted toward its group.
        Vector2 pos = RectTransformUtility.WorldToScreenPoint(camera, obj.Trans.position);
        bool isDone = false;
        int key = obj.ItemValue.groupId;
        if (composes.ContainsKey(key))
        {
            // For example, with composesMax[5] 3 and composes[5] 2, the item raises the count to 3
            // and is reported. The next item of group 5 goes to surplus instead.
            if (composes[key] < composesMax[key])
            {
                composes[key]++;
                //发送请求(如果不是测试的话)
                ReqExhibitionUpdate vo = new ReqExhibitionUpdate()
                {
                    ItemId = obj.ItemValue.id,
                    ItemNum = 1
                };
                if (!isCeShi)
                {
                    AquariumMainGame.Instance.RequestExhibitionUpdate(vo,null);
                }
                isDone = true;
            }
            else if (surplus.ContainsKey(key))
            {
                surplus[key]++;
            }
            else
            {
                surplus.Add(key, 1);
            }
        }
        else if (surplus.ContainsKey(key))//不计入组
        {
            surplus[key]++;
        }
        else
        {
            surplus.Add(key, 1);
        }
        fishGameUI.ShowItemHud(pos, obj.ItemValue, isDone);
    }

    /// <summary>
    /// 转换屏幕坐标到世界坐标
    /// </summary>
    /// <param name="screenPos"></param>
    /// <returns></returns>
    private Vector3 GetMapPosForScreenPoint(Vector2 screenPos)
    {
        Vector3 mapPos = Vector3.zero;
        // Only colliders on layer 13 within 200 units are hit. On a miss the result stays at the
        // origin.
        int layerMask = 1 << 13;
        RaycastHit rayCHit;
        if (Physics.Raycast(camera.ScreenPointToRay(screenPos), out rayCHit, 200, layerMask))
        {
            mapPos = rayCHit.point;
        }
        // Flattens the hit point to the y 0 plane that GetPoint also uses.
        mapPos.y = 0;

        return mapPos;
    }

    public void OnPause()
    {
        for (int i = 0; i < fishSchools.Count; i++)
        {
            fishSchools[i].OnPause();
        }

        for (int i = 0; i < bullets.Count; i++)
        {
            bullets[i].OnPause();
        }

        // Spawning stops only after every existing school and bullet has been paused.
        isPlay = false;
    }

    public void OnPlay()
    {
        for (int i = 0; i < fishSchools.Count; i++)
        {
            fishSchools[i].OnPlay();
        }

        for (int i = 0; i < bullets.Count; i++)
        {
            bullets[i].OnPlay();
        }

        isPlay = true;
    }

    /// <summary>
    /// Set in Start for the test scene. When true, collected items change only local counters and
    /// send no RequestExhibitionUpdate.
    /// </summary>
    public bool isCeShi = false;
}
