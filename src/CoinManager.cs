/*
 * Holds the coins that exhibitions drop, grouped per exhibition id in coinNumDic, and turns them
 * into player gold or fish gold. CreateCoin does one of three things with an amount: it credits it
 * at once, merges it into an existing coin when the per-currency limit is reached, or spawns a
 * pooled coin and records it. Update lets a press-and-drag over coins collect them, and the
 * AutoCollect setter flushes every pending coin. Pending amounts are saved to PlayerPrefs under
 * per-user keys every five seconds and on focus changes, and InitCollectGold respawns them one
 * frame after Start. Awake must run before any coin is created, since it fetches the pool and
 * builds the dictionary.
 */
using PathologicalGames;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : SingleTonBase<CoinManager>
{
    [SerializeField]
    private Camera coinCamera;
    [SerializeField]
    private Camera uiCamera;
    SpawnPool pool;
	[SerializeField]
    private GameObject gold, diamond;

    public Transform goldTarget;
    public Transform fishTarget;
    public Transform keepTarget;

    public bool SyncCurrency = true;

    /// <summary>
    /// Running total and live coin objects for one exhibition; roomId is looked up once at
    /// construction from the exhibition data.
    /// </summary>
    public class ExhibitionCoin
    {
        public int roomId;
        public int exhibitionId;
        public int totalNum;

        public List<Coin> coinList;
        public ExhibitionCoin(int exhibitionId)
        {
            this.exhibitionId = exhibitionId;
            roomId = ExhibitionDataManager.Instance.GetExhibitionData(exhibitionId).room;
            totalNum = 0;
            coinList = new List<Coin>();
        }

        public void AddCoin(Coin coin)
        {
            totalNum += coin.CurrencyNum;
            coinList.Add(coin);
            // Every change notifies OnCoinChanged with the room id, not the exhibition id.
            if (SingleTonBase<CoinManager>.Instance.OnCoinChanged != null)
                SingleTonBase<CoinManager>.Instance.OnCoinChanged(roomId);
        }

        /// <summary>
        /// Adds value without a new coin object; CreateCoin uses it when the value was merged into
        /// a coin already in coinList, so totalNum still equals the sum of the coins' CurrencyNum.
        /// </summary>
        public void AddCoin(int coin)
        {
            totalNum += coin;
            if (SingleTonBase<CoinManager>.Instance.OnCoinChanged != null)
                SingleTonBase<CoinManager>.Instance.OnCoinChanged(roomId);
        }

        public void RemoveCoin(Coin coin)
        {
            totalNum -= coin.CurrencyNum;
            coinList.Remove(coin);
            if (SingleTonBase<CoinManager>.Instance.OnCoinChanged != null)
                SingleTonBase<CoinManager>.Instance.OnCoinChanged(roomId);
        }
    }

    /// <summary>
    /// Keyed by exhibition id; entries are created lazily in CreateCoin and never removed, so an
    /// emptied exhibition keeps a zero-total entry.
    /// </summary>
    Dictionary<int, ExhibitionCoin> coinNumDic;
    /// <summary>
    /// Looks up by the dictionary key, which CreateCoin fills with exhibition ids; returns null
    /// when that id has produced no coins yet.
    /// </summary>
    public ExhibitionCoin GetCoins(int sceneId)
    {
        if (coinNumDic.ContainsKey(sceneId))        
            return coinNumDic[sceneId];
        return null;
    }

    /// <summary>
    /// Collects every exhibition entry whose roomId equals the argument; returns an empty list,
    /// never null, when none match.
    /// </summary>
    public List<ExhibitionCoin> GetCoinsBySceneId(int sceneId)
    {
        List<ExhibitionCoin> list = new List<ExhibitionCoin>();
        foreach (var item in coinNumDic)
        {
            if (item.Value.roomId == sceneId)
                list.Add(item.Value);
        }
        return list;
    }
   
    public Action<int> OnCoinChanged;
    public Action OnTotalFishNumChanged;

    /// <summary>
    /// Runs on each OnExhibitionChanged event (subscribed in Awake) and adds up GetTicket's fish
    /// value over the current exhibition list into a local.
    /// </summary>
    void CalFishGoldLimmit()
    {
        float fish = 0;
        for (int i = 0; i < AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions.Count; i++)
        {
            var exData = AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions[i];
            var commodity = GetTicket(exData);
            fish += commodity.fish;
        }
    }

    bool autoCollect;

    /// <summary>
    /// Unix time until which CreateCoin doubles amounts passed with multi set; compared against
    /// TimeManager's current time.
    /// </summary>
    public long MultiRewardTime { get; set; }

    public bool AutoCollect
    {
        get { return autoCollect; }
        // Only a change to true acts: every pending coin is collected and removed, while setting
        // false leaves coins in place. Coins in the shown scene with no catch-fish game running
        // play the collect animation and one sound; all others are credited immediately through
        // Collect.
        set
        {
            autoCollect = value;
            if (autoCollect)
            {
                bool sound = false;
                foreach (var item in coinNumDic)
                {
                    List<Coin> coins = item.Value.coinList;                    
                    if (coins.Count > 0)
                    {
                        if (ExhibitionDataManager.Instance.GetExhibitionData(item.Key).room == D3SceneManager.Instance.ShowScene.SceneID && !CatchFish.CatchFishScenesController.Instance.IsGameRun)
                        {
                            // Walks backward because RemoveCoin deletes from this same list.
                            for (int i = coins.Count - 1; i >= 0; i--)
                            {
                                if (!sound)
                                {
                                    sound = true;
                                    AudioController.Instance.SoundPlay("Audio/jinbi", 0.5f);
                                }
                                coins[i].Collect(Collect);
                                item.Value.RemoveCoin(coins[i]);
                            }
                        }
                        else
                        {
                            for (int i = coins.Count - 1; i >= 0; i--)
                            {
                                Collect(coins[i]);
                                item.Value.RemoveCoin(coins[i]);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// While true, CreateCoin drops every new amount without crediting it.
    /// </summary>
    public bool Disconnect
    {
        get;
        set;
    }

    protected override void Awake()
    {
        base.Awake();
        // TryGetValue leaves pool null if no pool named poolManager exists.
        PoolManager.Pools.TryGetValue("poolManager", out pool);
        coinNumDic = new Dictionary<int, ExhibitionCoin>();

        AquariumMainGame.Instance.OnExhibitionChanged += CalFishGoldLimmit;
    }

    private void Start()
    {
        StartCoroutine(InitCollectGoldAsync());        
    }

    IEnumerator InitCollectGoldAsync()
    {
        // Waits one frame so the restore runs after this frame's Start calls.
        yield return null;
        InitCollectGold();
    }

    void InitCollectGold()
    {
        // Reads the amounts left pending at the last save, then resets the keys to 0 and sets
        // coinsRestored so RecordCoinNum may write again; until then periodic saves cannot
        // overwrite the stored totals.
        int gold = PlayerPrefs.GetInt("totalGoldNum" + AquariumMainGame.Instance.UUId, 0);
        int fish = PlayerPrefs.GetInt("totalFishNum" + AquariumMainGame.Instance.UUId, 0);
        PlayerPrefs.SetInt("totalGoldNum" + AquariumMainGame.Instance.UUId, 0);
        PlayerPrefs.SetInt("totalFishNum" + AquariumMainGame.Instance.UUId, 0);
        coinsRestored = true;

        // Gathers every visit position of every listed exhibition, used only to size the per-drop
        // amount.
        List<Transform> posTrans = new List<Transform>();
        for (int i = 0; i < AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions.Count; i++)
        {
            var exData = AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions[i];
            int id = exData.ExhibitionId ;
            ExhibitionData data = ExhibitionDataManager.Instance.GetExhibitionData(id);
            Transform[] pos = (D3SceneManager.Instance.GetD3Scene(data.room) as D3Scene).VisitPos[id];
            posTrans.AddRange(pos);
        }

        // With no positions nothing is spawned, and the saved keys were already reset to 0.
        if (posTrans.Count > 0)
        {
            // Each drop carries the total divided by the position count, at least 1, so gold 3
            // over 4 positions still drops 1 at a time. The loop then takes one drop per
            // exhibition per pass until both totals are spent. Example: gold 10, 4 positions and 2
            // exhibitions give goldDelta 2; three passes drop 2+2, 2+2, then 2 and a skipped 0,
            // leaving gold at -2 to end the loop.
            var goldDelta = Mathf.Max(1, gold / posTrans.Count);
            var fishDelta = Mathf.Max(1, fish / posTrans.Count);

            while (gold > 0 || fish > 0)
            {
                for (int i = 0; i < AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions.Count; i++)
                {
                    var exData = AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions[i];
                    int id = exData.ExhibitionId;
                    ExhibitionData data = ExhibitionDataManager.Instance.GetExhibitionData(id);
                    Transform[] pos = (D3SceneManager.Instance.GetD3Scene(data.room) as D3Scene).VisitPos[id];

                    // One random visit position of the exhibition, nudged along Vector3.forward;
                    // each coin is further jittered up to one unit sideways.
                    Vector3 tempPos = pos[UnityEngine.Random.Range(0, pos.Length)].position + Vector3.forward;

                    int curGold = Mathf.Min(gold, goldDelta);
                    gold -= goldDelta;
                    int curFish = Mathf.Min(fish, fishDelta);
                    fish -= fishDelta;

                    if (curGold > 0)
                    {
                        // multi is false so restored amounts are not doubled again; data.goldMax
                        // caps coins of either currency.
                        CreateCoin(tempPos + Vector3.left * UnityEngine.Random.Range(-1f, 1f), curGold, id, data.goldMax, Coin.CurrencyType.Gold, false);
                    }

                    if (curFish > 0)
                    {
                        CreateCoin(tempPos + Vector3.left * UnityEngine.Random.Range(-1f, 1f), curFish, id, data.goldMax, Coin.CurrencyType.FishGold, false);
                    }
                }
            }
        }       
    }

    /// <summary>
    /// 计算展区产出的金币与鱼币
    /// </summary>
    public Commodity GetTicket(Protobuf.ResExhibitionInfo exhibitionInfo)
    {
        float fish = 0;
        float gold = 0;
        // Null info, or null Items and ExtraItems, yields a commodity of 0 gold and 0 fish. Each
        // fish and extra item adds its moneyRevenue to gold and its moneyRevenue3 to fish.
        if (exhibitionInfo != null)
        {
            if (exhibitionInfo.Items != null)
            {
                for (int i = 0; i < exhibitionInfo.Items.Count; i++)
                {
                    var fishData = FishItemDataManager.Instance.GetFishByID(exhibitionInfo.Items[i].Id);
                    fish += fishData.moneyRevenue3;
                    gold += fishData.moneyRevenue;
                }
            }

            if (exhibitionInfo.ExtraItems != null)
            {
                for (int i = 0; i < exhibitionInfo.ExtraItems.Count; i++)
                {
                    var item = ItemDataManager.Instance.GetItemData(exhibitionInfo.ExtraItems[i].Id);
                    fish += item.moneyRevenue3;
                    gold += item.moneyRevenue;
                }
            }
        }
        var commodity = new Commodity(){gold=gold, fish=fish, icon=0 };
        return commodity;
    }

    public bool UILocked { get; set; }

    void Update()
    {
        // While UILocked, neither coin collection nor the five-second save runs.
        if (UILocked) return;

        if (Input.GetMouseButtonDown(0))
        {
            if (uiCamera != null && coinCamera != null)
            {
                //如果检测到UI，就不分发事件了
                if (Physics.Raycast(uiCamera.ScreenPointToRay(Input.mousePosition), out RaycastHit uiHit))
                {
                    // Returning here also skips this frame's save timer.
                    return;
                }
                else if(Physics.Raycast(coinCamera.ScreenPointToRay(Input.mousePosition), out RaycastHit h))
                {
                    // A press must start on a coin to arm drag collection; the camera is locked so
                    // the drag does not pan it.
                    if (h.collider.gameObject.tag == "coin")
                    {
                        collectCoin = true;
                        SingleTonBase<CameraMove>.Instance.Locked = true;
                    }
                }
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            collectCoin = false;
            SingleTonBase<CameraMove>.Instance.Locked = false;
        }

        // While the button stays down after a press on a coin, any coin under the pointer pulls in
        // every coin of the same exhibition within one unit of it, itself included at distance 0,
        // with one sound per exhibition list.
        if (Input.GetMouseButton(0) && collectCoin)
        {
            if (Physics.Raycast(coinCamera.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
            {
                if (hit.collider.gameObject.tag == "coin")
                {
                    Coin coin = hit.collider.gameObject.GetComponent<Coin>();
                    foreach (var item in coinNumDic)
                    {
                        List<Coin> coins = item.Value.coinList;
                        if (coins.Contains(coin))
                        {
                            bool sound = false;
                            // Backward iteration because RemoveCoin shrinks coins during the loop.
                            for (int i = coins.Count - 1; i >= 0; i--)
                            {
                                if (Vector3.Distance(coins[i].transform.position, coin.transform.position) < 1f)
                                {
                                    SingleTonBase<CameraMove>.Instance.Locked = true;
                                    coins[i].Collect(Collect);
                                    item.Value.RemoveCoin(coins[i]);
                                    if (!sound)
                                    {
                                        sound = true;
                                        AudioController.Instance.SoundPlay("Audio/jinbi", 0.5f);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Accumulates frame time and saves every five seconds.
        timeCount += Time.deltaTime;
        if(timeCount > 5)
        {
            timeCount = 0;
            RecordCoinNum();
        }
    }

    float timeCount = 0;

    bool coinsRestored = false;

    bool collectCoin = false;

    /// <summary>
    /// Callback for coin animations and direct flushes: credits by currency, returns the object to
    /// the pool and bumps the collect-coin condition.
    /// </summary>
    void Collect(Coin coin)
    {
        if(coin.currencyType == Coin.CurrencyType.Gold)
            AquariumMainGame.Instance.ProductGold += coin.CurrencyNum;
        else
            AquariumMainGame.Instance.ProductFishGold += coin.CurrencyNum;
        pool.Despawn(coin.transform);

        UpdateGameCondition();
    }

    void UpdateGameCondition()
    {
        var data = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.CollectCoin, 0);
        // Requests an increment of 1 only while no data exists or its value is below 100, so
        // requests stop once the stored count reaches 100.
        if (data == null || data.Value < 100)
        {
            AquariumMainGame.Instance.GameConditionManager.RequestGameConditionUpdate(GameConditionType.CollectCoin, 0, 1, null);   
        }
    }

    /// <summary>
    /// Returns the coin to the pool without crediting anything.
    /// </summary>
    public void DestroyCoin(Coin coin)
    {
        pool.Despawn(coin.transform);
    }

    /// <summary>
    /// Spawns a pooled coin that ImmCollect collects at once; it is never recorded in coinNumDic
    /// and does not update the game condition.
    /// </summary>
    public void CollectCoin(Vector3 position, int num, Coin.CurrencyType currencyType) 
    {
        Coin coin = pool.Spawn( currencyType == Coin.CurrencyType.Gold? gold : diamond, transform).GetComponent<Coin>();
        coin.transform.localScale = Vector3.one;
        coin.SetPosition(position);
        // Local Y is pinned to 421 after SetPosition, keeping coins on one plane under this
        // transform.
        coin.transform.localPosition = new Vector3(coin.transform.localPosition.x, 421, coin.transform.localPosition.z);
        coin.CurrencyNum = num;
        coin.GetComponent<BoxCollider>().enabled = true;
        coin.ImmCollect((c) =>
        {
            if(c.currencyType == Coin.CurrencyType.Gold)
                AquariumMainGame.Instance.ProductGold += c.CurrencyNum;
            else
                AquariumMainGame.Instance.ProductFishGold += c.CurrencyNum;
            pool.Despawn(c.transform);
        });
    }

	public void CreateCoin(Vector3 position, int num, int exhibitionId, int coinNumLimmit, Coin.CurrencyType currencyType, bool multi = true) //position本地坐标
    {
        if (Disconnect) return;
        // Example: num 5 with MultiRewardTime still ahead of now becomes 10.
        if (multi)
            num = MultiRewardTime > TimeManager.Instance.CurUnixTime ? num * 2 : num;
        if (AutoCollect)
        {
            // With auto collect on, coins for a room not on screen, or while the catch-fish game
            // runs, are credited directly and no object is spawned.
            if (ExhibitionDataManager.Instance.GetExhibitionData(exhibitionId).room != D3SceneManager.Instance.ShowScene.SceneID || CatchFish.CatchFishScenesController.Instance.IsGameRun)
            {
                if(currencyType == Coin.CurrencyType.Gold)
                {
                    AquariumMainGame.Instance.ProductGold += num;
                    UpdateGameCondition();
                }                   
                else
                {
                    AquariumMainGame.Instance.ProductFishGold += num;
                    UpdateGameCondition();
                }                   
                return;
            }
        }
           
        ExhibitionCoin ec;
        if (coinNumDic.TryGetValue(exhibitionId, out ec))
        {
            // Once an exhibition holds coinNumLimmit coins of this currency, the amount is added
            // to one of them at random instead of spawning another; for example, limit 3 with
            // three gold coins puts a new 4 onto one of them and raises totalNum by 4.
            List<Coin> ecc = ec.coinList.FindAll((a) =>
            {
                return a.currencyType == currencyType;
            });

            if (ecc.Count >= coinNumLimmit)
            {
                ecc[UnityEngine.Random.Range(0, ecc.Count)].CurrencyNum += 
                    num;
                ec.AddCoin(num);
                return;
            }
        }
        else
        {
            // A new entry always spawns a coin, whatever the limit.
            ec = new ExhibitionCoin(exhibitionId);
            coinNumDic.Add(exhibitionId, ec);
        }
        

        Coin coin = pool.Spawn(currencyType == Coin.CurrencyType.Gold ? gold : diamond, transform).GetComponent<Coin>();
        coin.transform.localScale = Vector3.one;
        coin.SetPosition(position);
        coin.transform.localPosition = new Vector3(coin.transform.localPosition.x, 421, coin.transform.localPosition.z);
        coin.CurrencyNum = num;
        coin.ExhibitionId = exhibitionId;
        coin.GetComponent<BoxCollider>().enabled = true;
        // Reaching here with AutoCollect set means the room is on screen, so the coin animates and
        // is collected instead of being recorded.
        if (AutoCollect)
        {
            AudioController.Instance.SoundPlay("Audio/jinbi", 0.5f);
            coin.Collect(Collect);
            UpdateGameCondition();
        }   
        else
            ec.AddCoin(coin);       
    }

    /// <summary>
    /// Saves on both gaining and losing focus.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        RecordCoinNum();
    }

    /// <summary>
    /// Persists pending gold and fish amounts into their own keys once the stored totals have been
    /// restored.
    /// </summary>
    void RecordCoinNum()
    {
        int goldNum = 0;
        int fishNum = 0;
        // Sums the live coins' CurrencyNum rather than totalNum; merged amounts live in a coin's
        // CurrencyNum, so they are counted too.
        foreach (var item in coinNumDic)
        {
            foreach (var c in item.Value.coinList)
            {
                if (c.currencyType == Coin.CurrencyType.Gold)
                    goldNum += c.CurrencyNum;
                else
                    fishNum += c.CurrencyNum;
            }
        }
        // Before InitCollectGold has read the saved keys, writing here would overwrite them with
        // the totals of an empty dictionary.
        if (coinsRestored)
        {
            PlayerPrefs.SetInt("totalGoldNum" + AquariumMainGame.Instance.UUId, goldNum);
            PlayerPrefs.SetInt("totalFishNum" + AquariumMainGame.Instance.UUId, fishNum);
        }

        if (SyncCurrency)
            AquariumMainGame.Instance.TrySyncProductCurrency();
    }
}
