/*
 * Holds one player's client-side game state as a lazily built singleton. It keeps currencies,
 * tools, exhibition progress, bag contents, lottery, rank and reward data. Init seeds the state
 * from the login reply, then chains server requests that fill the rest and build the helper data
 * managers. Every Request* method sends a numbered protobuf message through
 * MessageSenderController. Its paired Response* handler parses the reply when status is 0, writes
 * the result into these fields, then runs the caller's callback and any change events. Gold and
 * fish gold are split into a server-confirmed part and a locally produced pending part. These are
 * merged by the getters and pushed to the server by the Sync and RequestMoneyChange paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Protobuf;
using Google.Protobuf.Collections;

/// <summary>
/// 游戏主数据类
/// </summary>
public class AquariumMainGame
{
    #region 单例和实例化管理
    /// <summary>
    /// Single shared instance; null until Instance is first read, and again after Dispose.
    /// </summary>
    private static AquariumMainGame _instance;
    public static AquariumMainGame Instance
    {
        get
        {
            // The first read builds the object, so its constructor reads the config tables at that
            // moment; the config data manager must be loaded before any code touches Instance.
            if (null == _instance)
            {
                _instance = new AquariumMainGame();
            }
            return _instance;
        }
    }

    public System.Action OnMissionListChanged;

    /// <summary>
    /// Reads four integer config entries for the cooldowns and daily limits used by the ad and bus
    /// counters below. int.Parse throws if an entry is not a plain integer, so a bad config fails
    /// the first Instance access.
    /// </summary>
    private AquariumMainGame()
    {
        bus_cd = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(41).configure);
        addGoldNumLimmit = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(116).configure);
        adAddDiamondCd = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(109).configure);
        adAddDiamondNumLimmit = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(108).configure);
    }

    /// <summary>
    /// Drops the singleton; the next Instance access builds a fresh object with all fields reset
    /// and config re-read, so every event subscription on the old object is lost.
    /// </summary>
    public static void Dispose()
    {
        _instance = null;
    }
    #endregion


    #region ------------货币管理----------------
    /// <summary>
    /// Lottery entries as last sent by the server; replaced whole by ResponseLotteryList and
    /// patched per TypeId by ResponseLotteryDraw.
    /// </summary>
    List<LotteryData> lotteryDataList = new List<LotteryData>();
    /// <summary>
    /// Prefix of the PlayerPrefs key for NextNiudanTime; UUId is appended so each account on the
    /// device keeps its own value.
    /// </summary>
    private readonly string timeCountKey = "timeCountLotteryKey";

    /// <summary>
    /// Checks cost against Gold, which includes unsynced ProductGold. The callback runs only when
    /// the check passes, and false is returned without running it.
    /// </summary>
    public bool IsGoldEnough(long cost,Action callback=null)
    {
        if (cost <= Gold)
        {
            // The cost fits only because of pending produced gold, so that amount is pushed to the
            // server first and the callback runs after the sync succeeds. Example: gold 100,
            // ProductGold 50, cost 120 syncs first; a cost of 80 calls back at once.
            if (cost > gold)
            {
                SyncGold(callback);
            }
            else
            {
                callback?.Invoke();
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Last mission list from message 783; null until that reply arrives, and replaced whole each
    /// time with OnMissionListChanged raised.
    /// </summary>
    public ResMissionList MissionList { get; set; }

    //=====VIP广告相关=====

    int adVitalityLimmitNum;
    /// <summary>
    /// Setting raises OnAdVitalityLimmitNumChanged and stores the value under a key suffixed with
    /// the current UUId. Nothing in this class reads that key back into the field.
    /// </summary>
    public int AdVitalityLimmitNum
    {
        get
        {
            return adVitalityLimmitNum;
        }
        set
        {
            adVitalityLimmitNum = value;
            OnAdVitalityLimmitNumChanged?.Invoke();
            PlayerPrefs.SetInt("adVitalityLimmitNum" + AquariumMainGame.Instance.UUId, adVitalityLimmitNum);
        }
    }


    public System.Action onLotteryListChange;
    public System.Action OnAdVitalityLimmitNumChanged;

    private int musicId;
    public int MusicId
    {
        get
        {
            // Zero marks "not loaded yet", so the PlayerPrefs value, with 21 as the default, is
            // read on first access. A stored value of 0 makes every later get read PlayerPrefs
            // again.
            if (musicId == 0)
            {
                musicId = PlayerPrefs.GetInt("musicId" + UUId, 21);
            }
            return musicId;
        }
        set
        {
            musicId = value;
            PlayerPrefs.SetInt("musicId" + UUId, value);
        }
    }

    /// <summary>
    /// Ids of rooms whose reward was collected; rebuilt from the exhibition list and exhibition
    /// update replies. It stays null until one of them succeeds, and
    /// ResponseExhibitionRewardCollect appends to it.
    /// </summary>
    public List<int> roomRewardCollected;

    /// <summary>
    /// Cooldown in seconds added to lastUseBusTime by LastUseBusTime; read from config in the
    /// constructor.
    /// </summary>
    private int bus_cd;
    private int addGoldNumLimmit;

    private int adAddDiamondCd;
    private int adAddDiamondNumLimmit;
    public System.Action OnGoldChange;
    long gold;
    public System.Action OnSceneLoadComplete;
    public System.Action OnFishBookItemChanged;
    public System.Action OnSceneUnlocked;
    bool sceneLoadComplete;
    public long NextNiudanTime
    {
        get
        {
            // Zero means not loaded. The stored string is parsed with long.Parse, and when no
            // value is stored the current unix time is used, so a first-time player gets "now".
            if (nextNiudanTime == 0)
            {
                nextNiudanTime = long.Parse(PlayerPrefs.GetString(timeCountKey + AquariumMainGame.Instance.UUId, Convert.ToString(TimeManager.Instance.CurUnixTime)));
            }
            return nextNiudanTime;
        }
        set
        {
            nextNiudanTime = value;
            PlayerPrefs.SetString(timeCountKey + AquariumMainGame.Instance.UUId, Convert.ToString(nextNiudanTime));
        }
    }

    public System.Action OnVitalityChange;
    long nextNiudanTime;
    private int vitality;
    public int Vitality
    {
        get { return vitality; }
        set
        {
            // OnVitalityChange fires only when the value actually changes; assigning the same
            // value is silent.
            if (vitality != value)
            {
                vitality = value;
                OnVitalityChange?.Invoke();
            }
            else
            {
                vitality = value;
            }
        }

    }

    public List<GameConditionData> FishBookItems { get; private set; }
    /// <summary>
    /// 场景加载完成
    /// </summary>
    public bool SceneLoadComplete
    {
        get
        {
            return sceneLoadComplete;
        }
        set
        {
            // Runs the subscribers and then clears them, so each handler runs at most once;
            // anything needing a later load must subscribe again. It fires on every assignment,
            // including false or a repeated value.
            sceneLoadComplete = value;
            OnSceneLoadComplete?.Invoke();
            OnSceneLoadComplete = null;
        }
    }

    /// <summary>
    /// 金币：游戏内基础货币
    /// </summary>
    public long Gold
    {
        // Shown gold is the server-confirmed gold plus locally produced ProductGold not yet
        // synced. Example: gold 500 and ProductGold 40 read as 540.
        get { return gold + ProductGold; }
        // Writes only the server-confirmed part and raises OnGoldChange only on a real change.
        // Pending ProductGold is never touched here.
        private set
        {
            if (gold != value)
            {
                gold = value;
                if (OnGoldChange != null)
                    OnGoldChange();
            }
            else
                gold = value;
        }

    }
    /// <summary>
    /// Adds to the confirmed part only, so pending produced gold stays pending. This is local only
    /// and sends nothing to the server.
    /// </summary>
    public void AddGold(long gold)
    {
        Gold = this.gold + gold;
    }
    /// <summary>
    /// Subtracts from the confirmed part only; there is no lower-bound check, so the confirmed part
    /// can go negative.
    /// </summary>
    public void ReduceGold(long gold)
    {
        Gold = this.gold - gold;
    }
    public System.Action OnDiamondChange;
    // 钻石：付费货币
    long zuan;
    /// <summary>
    /// Filled from Currency.Diamond by RefreshHumaninfo and used as the diamond balance by
    /// ConsumeMoney and IsBuyEnough; OnDiamondChange fires only on a real change.
    /// </summary>
    public long Zuan
    {
        get
        {
            return zuan;
        }
        set
        {
            if (zuan != value)
            {
                zuan = value;
                if (OnDiamondChange != null)
                    OnDiamondChange();
            }
            else
            {
                zuan = value;
            }
        }
    }
    /// <summary>
    /// 电池
    /// </summary>
    int diandan;
    /// <summary>
    /// Plain value with no change event, unlike most currencies here; UI must re-read it after
    /// RefreshHumaninfo or AddCurrency.
    /// </summary>
    public int DianDan
    {
        get { return diandan; }
        set
        {
            diandan = value;
        }
    }

    private int adTicket;
    /// <summary>
    /// 广告券 
    /// </summary>
    public int AdTicket
    {
        get
        {
            return adTicket;
        }
        // OnAdTicketChanged fires only when the count changes; RequestAdTicketChange relies on
        // RefreshHumaninfo to land here.
        set
        {
            if (adTicket != value)
            {
                adTicket = value;
                if (OnAdTicketChanged != null)
                {
                    OnAdTicketChanged();
                }
            }
            else
            {
                adTicket = value;
            }
        }
    }
    public System.Action OnAdTicketChanged;

    int chuandan;
    /// <summary>
    /// 传单
    /// </summary>
    public int ChuanDan
    {
        get
        {
            return chuandan;
        }
        set
        {
            if (chuandan != value)
            {
                chuandan = value;
                if (OnChuandanChanged != null)
                {
                    OnChuandanChanged?.Invoke();
                }
            }
            else
            {
                chuandan = value;
            }
        }
    }
    public System.Action OnChuandanChanged;

    int duihuanquan;
    /// <summary>
    /// 兑换券
    /// </summary>
    public int DuiHuanQuan
    {
        get
        {
            return duihuanquan;
        }
        set
        {
            if (duihuanquan != value)
            {
                duihuanquan = value;
                if (OnDuiHuanQuanChanged != null)
                {
                    OnDuiHuanQuanChanged?.Invoke();
                }
            }
            else
            {
                duihuanquan = value;
            }
        }
    }
    public System.Action OnDuiHuanQuanChanged;

    /// <summary>
    /// 渔网
    /// </summary>
    
    int yuwang;
    public int YuWang
    {
        get
        {
            return yuwang;
        }
        set
        {
            yuwang = value;
        }
    }

    int yuer;
    /// <summary>
    /// 鱼饵
    /// </summary>
    public int YuEr
    {
        get
        {
            return yuer;
        }
        set
        {
            yuer = value;
        }
    }

    /// <summary>
    /// Read-only pass-through to the static ShipUpgradeDataManager.CurPower; it does not depend on
    /// this instance's ShipUpgradeDataManager field.
    /// </summary>
    public PowerData CurPowerData
    {
        get
        {
            return ShipUpgradeDataManager.CurPower;
        }
    }
    public string AccountId { get; set; }
    public string UserName { get; set; }
    /// <summary>
    /// Player id from the login reply; it is appended to every PlayerPrefs key in this class, so
    /// those keys must not be read before InitHumaninfo sets it.
    /// </summary>
    public string UUId { get; set; }


    /// <summary>
    /// Gold produced locally and not yet sent to the server. It is added into Gold, reduced by
    /// SyncGold, and zeroed by a successful coin RequestMoneyChange.
    /// </summary>
    int productGold;
    public int ProductGold
    {
        get { return productGold; }
        set
        {
            productGold = value;
            // Fires OnGoldChange rather than a separate event because Gold includes this value, so
            // the displayed total moves with it.
            if (OnGoldChange != null)
            {
                OnGoldChange();
            }
        }
    }





    /// <summary>
    /// Fish gold produced locally and not yet synced; FishGold adds it in, and SyncFishGold or a
    /// fish-gold RequestMoneyChange clears it.
    /// </summary>
    int productFishGold;
    public int ProductFishGold
    {
        get { return productFishGold; }
        set
        {
            productFishGold = value;
            if (OnFishGoldChanged != null)
            {
                OnFishGoldChanged();
            }
        }
    }

    /// <summary>
    /// Pushes each pending produced amount to the server only when it is positive, so zero or
    /// negative pending values send no request.
    /// </summary>
    public void TrySyncProductCurrency()
    {
        if (ProductFishGold > 0)
            SyncFishGold();
        if (ProductGold > 0)
            SyncGold();
    }

    /// <summary>
    /// Sends message 707 with the skill type; the result, and the gold left after paying, arrive in
    /// UpSuccess.
    /// </summary>
    public void UpgradeSkill(int skillType, Action<bool> callback)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)707, new ResSkillUpgrade() { SkillType = skillType }, (ResponseMessage msg) =>
        {
            UpSuccess(msg, callback);
        });
    }


    /// <summary>
    /// On success the confirmed gold takes the server's Money value, the caller's callback gets
    /// true, and then OnSkillUpgrade fires. On failure the status is logged and the callback gets
    /// false.
    /// </summary>
    void UpSuccess(ResponseMessage msg, Action<bool> callback)
    {
        if (msg.status == 0)
        {
            var res = ResSkillUpgrade.Descriptor.Parser.ParseFrom(msg.data) as ResSkillUpgrade;
            Gold = res.Money;
            callback?.Invoke(true);
            OnSkillUpgrade?.Invoke();
        }
        else
        {
            DebugUtil.LogError("技能升级失败：" + msg.status);
            callback?.Invoke(false);
        }
    }
    /// <summary>
    /// 引导阶段
    /// </summary>
    public int GuideStep { get; set; }
    int addGolddNum;
    int day;
    /// <summary>
    /// Remaining bus uses today: the config limit minus the count used. Example: limit 5 and 2 used
    /// returns 3. CheckAdNum runs first, so the first read on a new day sees the full limit.
    /// </summary>
    public int AddGolddNum
    {
        get
        {
            CheckAdNum();
            return addGoldNumLimmit - addGolddNum;
        }
    }
    /// <summary>
    /// Resets both daily ad counters when the stored day differs from today's day of the month, and
    /// writes the zeroed counters to PlayerPrefs. day is loaded in InitHumaninfo.
    /// </summary>
    void CheckAdNum()
    {
        if (day != TimeManager.Instance.CurDateTime.Day)
        {
            day = TimeManager.Instance.CurDateTime.Day;

            addGolddNum = 0;
            PlayerPrefs.SetInt(strlastUseBusNum + UUId, addGolddNum);

            addDiamondNum = 0;
            PlayerPrefs.SetInt("lastDiamondNum" + UUId, addDiamondNum);
        }
    }


    /// <summary>
    /// PlayerPrefs key prefixes for the bus time and count; UUId is appended at every use.
    /// </summary>
    const string strlastUseBusTime = "strlastUseBusTime";
    const string strlastUseBusNum = "strlastUseBusNum";
    long lastUseBusTime;
    public long LastUseBusTime
    {
        get
        {
            // Returns when the cooldown ends, not when the bus was used. Example: used at 1000
            // with bus_cd 300 reads 1300.
            return lastUseBusTime + bus_cd;
        }
        set
        {
            // Each assignment counts one use: after a possible day reset, the counter goes up and
            // both the time and count are saved. The time is stored as an int.
            lastUseBusTime = value;

            CheckAdNum();
            addGolddNum++;
            PlayerPrefs.SetInt(AquariumMainGame.strlastUseBusNum + AquariumMainGame.Instance.UUId, addGolddNum);
            PlayerPrefs.SetInt(AquariumMainGame.strlastUseBusTime + AquariumMainGame.Instance.UUId, (int)lastUseBusTime);
        }


    }

    int addDiamondNum;
    /// <summary>
    /// Remaining diamond ad uses today: the config limit minus the count used, after the same daily
    /// reset check as AddGolddNum.
    /// </summary>
    public int AddDiamondNum
    {
        get
        {
            CheckAdNum();
            return adAddDiamondNumLimmit - addDiamondNum;
        }

    }

    long lastAddDiamondTime;
    public long LastAddDiamondTime
    {
        get
        {
            // Returns the moment the diamond ad cooldown ends: last use plus adAddDiamondCd.
            return lastAddDiamondTime + adAddDiamondCd;
        }
        set
        {
            // Each assignment records one use, bumps the daily diamond counter and persists both
            // values, mirroring LastUseBusTime with separate keys.
            lastAddDiamondTime = value;

            CheckAdNum();
            addDiamondNum++;
            PlayerPrefs.SetInt("lastDiamondNum" + AquariumMainGame.Instance.UUId, addDiamondNum);
            PlayerPrefs.SetInt("lastDiamondTime" + AquariumMainGame.Instance.UUId, (int)lastAddDiamondTime);
        }
    }
    /// <summary>
    /// Current room level; IsSceneUnlock treats every id below it as unlocked, and 0 at login
    /// triggers RequestRoomUnlock.
    /// </summary>
    public int RoomID { get; set; }

    float visitPriceRange;
    public float VisitPriceRange
    {
        get
        {
            // Zero is the not-loaded marker. The config text is parsed with the invariant culture
            // so a '.' decimal separator works on any device locale; a configured 0 is parsed
            // again on each read.
            if (visitPriceRange == 0f)
            {
                visitPriceRange = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(25).configure, System.Globalization.CultureInfo.InvariantCulture);
            }
            return visitPriceRange;
        }
    }
    long diamond;
    /// <summary>
    /// Separate from Zuan: ResponseExhibitionUnlock writes here from the unlock reply, while
    /// RefreshHumaninfo feeds Zuan.
    /// </summary>
    public long Diamond
    {
        get
        {
            return diamond;
        }

        set
        {
            diamond = value;
        }
    }
    long offlineTime;
    /// <summary>
    /// Set by RefreshHumaninfo from OfflineMinutes, so it holds minutes, and zeroed when the
    /// offline reward is collected.
    /// </summary>
    public long OfflineTime
    {
        get
        {
            return offlineTime;
        }

        set
        {
            offlineTime = value;
        }
    }
    RepeatedField<Protobuf.SkillData> skills;
    public RepeatedField<Protobuf.SkillData> Skills
    {
        get
        {
            return skills;
        }

        set
        {
            skills = value;
        }
    }

    public long OfflineMinutes { get; set; }
    int offlineReward;
    public int OfflineReward
    {
        get
        {
            return offlineReward;
        }

        set
        {
            offlineReward = value;
        }
    }
    int offlineFishReward;
    /// <summary>
    /// Backed by the field named offlineFishReward; it is filled from OfflineDiamond in the login
    /// reply.
    /// </summary>
    public int OfflineDiamond
    {
        get
        {
            return offlineFishReward;
        }

        set
        {
            offlineFishReward = value;
        }
    }

    UpgradeDataManager _upgradeDataManager;
    /// <summary>
    /// Data managers built in sequence by InitDataClass; each is null until its step of that chain
    /// has run.
    /// </summary>
    public UpgradeDataManager UpgradeManager
    {
        get
        {
            return _upgradeDataManager;
        }

        set
        {
            _upgradeDataManager = value;
        }
    }

    ShopUIDataManager _shopUIDataManager;
    public ShopUIDataManager ShopUIDataManager
    {
        get
        {
            return _shopUIDataManager;
        }

        set
        {
            _shopUIDataManager = value;
        }
    }

    public GameConditionDataManager GameConditionManager { get; set; }

    ShipUpgradeDataManager _shipUpgradeDataManager;
    public ShipUpgradeDataManager ShipUpgradeDataManager
    {
        get
        {
            return _shipUpgradeDataManager;
        }

        set
        {
            _shipUpgradeDataManager = value;
        }
    }
    #endregion

    #region --------------展览馆数据----------------
    public System.Action OnSkillUpgrade;
    public System.Action OnExhibitionChanged;
    public System.Action OnExhibitionUnlocked;
    /// <summary>
    /// Backing field for the exhibition currently being filled. It is set straight from the newest
    /// entry after the list loads, and replaced on unlock or on an update for the same id.
    /// </summary>
    ResExhibitionInfo exhibitionInfo;
    /// <summary>
    /// 记录当前展柜的数据
    /// </summary>
    public ResExhibitionInfo CurExhibitionInfo
    {
        get
        {
            // Lazily creates an empty message so reads never see null; an empty info has
            // ExhibitionId 0, which the completion checks treat as complete.
            if (exhibitionInfo == null)
            {
                exhibitionInfo = new ResExhibitionInfo();
            }
            return exhibitionInfo;
        }
        set
        {
            exhibitionInfo = value;
        }
    }


    ResExhibitionInfoList exhibitionInfoList;

    public ResExhibitionInfoList ExhibitionInfoList
    {
        get
        {
            // Never returns null. An empty list has no exhibitions and NewestExhibitionId 0 until
            // message 735 answers.
            if (exhibitionInfoList == null)
            {
                exhibitionInfoList = new ResExhibitionInfoList();

            }
            return exhibitionInfoList;
        }
        set
        {
            // Only this setter raises OnExhibitionListChanged; ResponseExhibitionInfoList writes
            // the backing field directly, so loading the list does not fire it.
            exhibitionInfoList = value;
            OnExhibitionListChanged?.Invoke();
        }
    }

    public Action OnExhibitionListChanged;//已解锁展柜列表数据变更
    public Action<bool> OnExhibitionReward;//展台、展柜奖励领取

    ResBagInfo bagInfo;
    /// <summary>
    /// Decoration bag from message 737 with no body; every assignment raises OnBagInfoChanged. It
    /// is null until that reply, and the bag helpers below index it directly.
    /// </summary>
    public ResBagInfo BagInfo
    {
        get
        {
            return bagInfo;
        }
        set
        {
            bagInfo = value;
            OnBagInfoChanged?.Invoke();
        }
    }
    public Action OnBagInfoChanged;

    ResRankList rankInfo;
    /// <summary>
    /// Read-only outside; only ResponseRankList replaces it, and it is null until the first rank
    /// reply, which CalcCharmCollect needs.
    /// </summary>
    public ResRankList RankInfo
    {
        get
        {
            return rankInfo;
        }
    }

    public Action OnRankInfoChanged;
    public Action<bool> OnRankCollect;
    /// <summary>
    /// Charm-rank reward ids already collected; it starts empty, is replaced by reward status type
    /// 1 and extended by ResponseRewardCollect.
    /// </summary>
    RepeatedField<int> rankCollected = new RepeatedField<int>();
    /// <summary>
    /// Activity reward ids collected; it stays null until a reward status reply of type 2 arrives.
    /// </summary>
    RepeatedField<int> activityCollected;
    /// <summary>
    /// Cache of the last exhibition id seen complete by IsExhibitionComplete; GetExhibitionProgress
    /// returns 1 while it has reached the current id.
    /// </summary>
    int exhibitionId;

    /// <summary>
    /// Linear scan of the decoration bag for any entry with the item id; the count and placement of
    /// the entry are ignored.
    /// </summary>
    public bool IsHaveDecorate(int id)
    {
        for (int i = 0; i < BagInfo.Items.Count; i++)
        {
            if (BagInfo.Items[i].ItemId == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Joins each bag entry with its ItemData from the item table, then sorts a fresh list. sort 0
    /// orders by item id ascending. sort 1 puts entries with exhibitionId 0 first, each group by
    /// ascending item id.
    /// </summary>
    public List<D3BagItemData> GetBagItemDatas(int sort = 0)
    {
        List<D3BagItemData> bagItems = new List<D3BagItemData>();
        for (int i = 0; i < BagInfo.Items.Count; i++)
        {
            ItemData data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(BagInfo.Items[i].ItemId);
            bagItems.Add(new D3BagItemData
            {
                uuid = BagInfo.Items[i].Uuid,
                exhibitionId = BagInfo.Items[i].Exhibition,
                sceneId = BagInfo.Items[i].Hall,
                itemData = data
            });
        }
        bagItems.Sort((D3BagItemData a, D3BagItemData b) =>
        {
            // Example with sort 1: a placed (exhibition 3) and b unplaced gives 1, so b sorts
            // before a. When both are placed, the id comparison below decides.
            if (sort == 1)
            {
                if (b.exhibitionId == 0 && a.exhibitionId == 0)
                {
                    return a.itemData.id - b.itemData.id;
                }
                else if (b.exhibitionId == 0 && a.exhibitionId != 0)
                {
                    return 1;
                }
                else if (b.exhibitionId != 0 && a.exhibitionId == 0)
                {
                    return -1;
                }
            }
            // Item ids ascending; equal ids return -1 either way, so their relative order is left
            // to the sort.
            if (b.itemData.id < a.itemData.id)
                return 1;
            return -1;
        });
        return bagItems;
    }

    /// <summary>
    /// The exhibition now being worked on is taken as the opened level; it reads 0 before the list
    /// loads, because CurExhibitionInfo is created empty.
    /// </summary>
    public int OpenedExhibitionLevel
    {
        get
        {
            if (CurExhibitionInfo == null)
            {
                return -1;
            }
            return CurExhibitionInfo.ExhibitionId;
        }
    }
    /// <summary>
    /// Id 0 counts as complete. Other ids compare the table's compose requirements with the stored
    /// progress, and an exhibition missing from the list is checked as an empty info, so it is
    /// incomplete when it has any requirement.
    /// </summary>
    public bool IsComplete(int id)
    {
        if (id == 0)
        {
            return true;
        }
        ExhibitionData data = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(id);
        ResExhibitionInfo info = GetExhibitionInfo(id);
        return IsComposeReached(data, info);
    }

    /// <summary>
    /// Fewer entries than required compose parts means the exhibition is incomplete. After that,
    /// every part's entries together must reach its required count.
    /// </summary>
    bool IsComposeReached(ExhibitionData data, ResExhibitionInfo info)
    {
        if (info.Items.Count < data.compose.Length) return false;
        // Example: part sn 7 needs 3, and the info holds two id-7 entries with Num 2 and 1; they
        // sum to 3, so the part is met.
        for (int j = 0; j < data.compose.Length; j++)
        {
            int num = 0;
            for (int i = 0; i < info.Items.Count; i++)
            {
                if (info.Items[i].Id == data.compose[j].sn)
                {
                    num += info.Items[i].Num;
                }
            }
            if (num < data.compose[j].value)
            {
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// 判断场景是否解锁
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsSceneUnlock(int id)
    {
        // Strictly below RoomID: with RoomID 3, rooms 0 to 2 are unlocked and 3 is not.
        if (id < RoomID)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 按ID查找展柜数据
    /// </summary>
    public ResExhibitionInfo GetExhibitionInfo(int id)
    {
        for (int i = 0; i < ExhibitionInfoList.Exhibitions.Count; i++)
        {
            if (ExhibitionInfoList.Exhibitions[i].ExhibitionId == id)
            {
                return ExhibitionInfoList.Exhibitions[i];
            }
        }
        // Absent ids return a new empty info rather than null, so callers can read Items safely;
        // the empty object is not added to the list.
        return new ResExhibitionInfo();
    }

    /// <summary>
    /// Takes the Num of the first entry with the item id and stops, so it does not sum duplicates
    /// the way IsComposeReached does; 0 when absent.
    /// </summary>
    public int GetExhibitionItemNum(int ehibitionID, int itemID)
    {
        int num = 0;

        ResExhibitionInfo data = GetExhibitionInfo(ehibitionID);
        for (int i = 0; i < data.Items.Count; i++)
        {
            if (data.Items[i].Id == itemID)
            {
                num = (int)data.Items[i].Num;
                break;
            }
        }

        return num;
    }


    /// <summary>
    /// Same first-match lookup as GetExhibitionItemNum, but over ExtraItems.
    /// </summary>
    public int GetExhibitionExtraItemNum(int ehibitionID, int itemID)
    {
        int num = 0;
        ResExhibitionInfo data = GetExhibitionInfo(ehibitionID);
        for (int i = 0; i < data.ExtraItems.Count; i++)
        {
            if (data.ExtraItems[i].Id == itemID)
            {
                num = (int)data.ExtraItems[i].Num;
                break;
            }
        }
        return num;
    }

    /// <summary>
    /// 解锁区域或展柜
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsUnlock(int id)
    {
        if (ExhibitionInfoList == null)
        {
            return false;
        }

        // Everything before the newest exhibition is unlocked. The newest one reads the Unlock
        // flag of CurExhibitionInfo, and later ids are locked. Example: newest 5 gives id 4 true,
        // id 6 false.
        if (id < ExhibitionInfoList.NewestExhibitionId)
        {
            return true;
        }
        if (id == ExhibitionInfoList.NewestExhibitionId)
        {
            return CurExhibitionInfo.Unlock;
        }

        return false;
    }

    /// <summary>
    /// 获取当前符合条件的最后一个解锁的展柜的ID
    /// </summary>
    /// 
    public int GetCurMaxCompleteExhibitionId()
    {
        // Example: current exhibition 4 gives 4 when complete and 3 when still in progress.
        if (IsExhibitionComplete)
        {
            return OpenedExhibitionLevel;
        }
        return OpenedExhibitionLevel - 1;
    }


    /// <summary>
    /// 判断当前展柜是否完成
    /// </summary>
    public bool IsExhibitionComplete
    {
        get
        {
            // True without a table lookup when no exhibition is current (id 0) or when this id was
            // already seen complete and cached.
            bool temp = (CurExhibitionInfo.ExhibitionId == 0 || exhibitionId == CurExhibitionInfo.ExhibitionId);
            if (temp)
                return true;

            ExhibitionData data = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(CurExhibitionInfo.ExhibitionId);
            if (!IsComposeReached(data, CurExhibitionInfo)) return false;
            // Remembers the completed id so later reads skip the compose check; the cache only
            // moves forward when a newly current exhibition completes.
            exhibitionId = data.id;
            return true;
        }
    }


    public int GetCatchPrice
    {
        get
        {
            return 0;
        }
    }

    /// 判断该鱼是否已收集
    public bool IsTheFishComplete(int exhibitionId, int fishId, out int needNum)
    {
        needNum = 0;
        // Exhibitions before the current one count as fully collected with needNum 0.
        if (exhibitionId < CurExhibitionInfo.ExhibitionId)
        {
            return true;
        }
        // Requirements come from the current exhibition's table row rather than the passed
        // exhibitionId once that id is at or past the current one.
        ExhibitionData data = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(CurExhibitionInfo.ExhibitionId);
        int hasValue = 0, value = 0;
        for (int i = 0; i < CurExhibitionInfo.Items.Count; i++)
        {
            if (CurExhibitionInfo.Items[i].Id == fishId)
            {
                hasValue = (int)CurExhibitionInfo.Items[i].Num;
            }
        }
        for (int i = 0; i < data.compose.Length; i++)
        {
            if (data.compose[i].sn == fishId)
            {
                value = data.compose[i].value;
            }
        }
        // needNum is the requirement minus the amount held. Example: need 5, hold 3 gives 2 and
        // false. Once enough are held it is 0 or negative, and a fish missing from compose gives 0
        // needed and true.
        needNum = value - hasValue;
        return hasValue >= value;
    }


    /// <summary>
    /// 当前展柜进度
    /// </summary>
    /// <returns></returns>
    public float CurExhibitionProgress
    {
        get
        {
            // Total held across all items divided by the total required across all parts. Example:
            // requirements 3 and 2 (5), holdings 2 and 1 (3) gives 0.6. Extra holdings can push it
            // above 1.
            int hasValue = 0, allValue = 0;
            ExhibitionData data = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(CurExhibitionInfo.ExhibitionId);
            for (int i = 0; i < data.compose.Length; i++)
            {
                allValue += data.compose[i].value;
            }
            for (int i = 0; i < CurExhibitionInfo.Items.Count; i++)
            {
                hasValue += (int)CurExhibitionInfo.Items[i].Num;
            }
            return (float)hasValue / allValue;
        }
    }

    /// <summary>
    /// 获取当前的展柜的进度
    /// </summary>
    /// <returns></returns>
    public float GetExhibitionProgress()
    {
        // Returns 1 once the cached completed exhibitionId has reached the current one; otherwise it
        // behaves like CurExhibitionProgress.
        if (exhibitionId >= CurExhibitionInfo.ExhibitionId)
        {
            return 1;
        }
        int hasValue = 0, allValue = 0;
        ExhibitionData data = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(CurExhibitionInfo.ExhibitionId);
        for (int i = 0; i < data.compose.Length; i++)
        {
            allValue += data.compose[i].value;
        }
        for (int i = 0; i < CurExhibitionInfo.Items.Count; i++)
        {
            hasValue += (int)CurExhibitionInfo.Items[i].Num;
        }
        return (float)hasValue / allValue;
    }

    public bool CouldUpgradeSkill(int needExhibition)
    {
        // Allowed past the required exhibition, or at it once complete. Example with need 3: level
        // 4 true, level 3 complete true, level 3 incomplete false, level 2 false.
        if (OpenedExhibitionLevel >= needExhibition)
        {
            if (OpenedExhibitionLevel == needExhibition && !IsExhibitionComplete)
            {
                return false;
            }
            return true;
        }
        return false;
    }
    #endregion

    #region  ---------------道具数据------------------
    int dabache;
    public int DaBaChe
    {
        get
        {
            return dabache;
        }
        set
        {
            // Tool counters like this one fire their change event on every assignment, even when
            // the value is unchanged, unlike Gold and Zuan.
            dabache = value;
            OnDaBaCheChange?.Invoke();
        }
    }
    public Action OnDaBaCheChange;

    int yanchenghui;
    public int YanChangHui
    {
        get
        {
            return yanchenghui;
        }
        set
        {
            yanchenghui = value;
            OnYanChangHuiChange?.Invoke();
        }
    }
    public Action OnYanChangHuiChange;

    int jianDao;
    public int JianDao
    {
        get
        {
            return jianDao;
        }
        set
        {
            jianDao = value;
            OnJianDaoChange?.Invoke();
        }
    }
    public Action OnJianDaoChange;

    int shuiXiang;
    public int ShuiXiang
    {
        get
        {
            return shuiXiang;
        }
        set
        {
            shuiXiang = value;
            OnShuiXiangChange?.Invoke();
        }
    }
    public Action OnShuiXiangChange;

    int youtong;
    public int YouTong
    {
        get
        {
            return youtong;
        }
        set
        {
            youtong = value;
            OnYouTongChange?.Invoke();
        }
    }
    public Action OnYouTongChange;

    int fishStop;
    public int FishStop
    {
        get
        {
            return fishStop;
        }
        set
        {
            fishStop = value;
            OnFishStopChange?.Invoke();
        }
    }
    public Action OnFishStopChange;

    int bomb;
    public int Bomb
    {
        get
        {
            return bomb;
        }
        set
        {
            bomb = value;
            OnBombChange?.Invoke();
        }
    }
    public Action OnBombChange;

    long fishGold;
    public long FishGold
    {
        get
        {
            // Shown fish gold includes pending produced fish gold, just as Gold does.
            return fishGold + ProductFishGold;
        }
        set
        {
            // Writes the confirmed part only; the setter fires OnFishGoldChanged even when the
            // value is unchanged.
            fishGold = value;
            OnFishGoldChanged?.Invoke();
        }
    }
    public System.Action OnFishGoldChanged;

    #endregion

    #region 数据层
    bool openShopTipsUI;
    public bool OpenShopTipsUI
    {
        get
        {
            return openShopTipsUI;
        }
        set
        {
            // Turning the tip off stores 1 under a per-player key. InitHumaninfo reads that key so
            // the tip stays off on later logins, unless the login day changes.
            if (!value)
            {
                PlayerPrefs.SetInt("OpenShopTipsUI" + UUId, 1);
            }
            openShopTipsUI = value;
        }
    }


    public ServerList serverList;
    public LoginInfo LoginInfo { get; set; }

    /// <summary>
    /// Login bootstrap. It stores the login data and applies the human info, which must run first
    /// because it sets the UUId used in the PlayerPrefs keys. It then fires the config query and ad
    /// setup, and chains lottery list, then exhibition list, then the follow-up requests. The
    /// callback depends only on the lottery, exhibition and manager steps, and a failed lottery or
    /// exhibition request stops the chain without calling it.
    /// </summary>
    public void Init(ResHumanInfo humanInfo, LoginInfo loginInfo, ServerList serverList, Action callback)
    {
        LoginInfo = loginInfo;
        this.serverList = serverList;
        InitHumaninfo(humanInfo);



        RequestAdLimmitTime();
        AdManager.Instance.Init();
        RequestLotteryList(() =>
         {
             RequestExhibitionInfoList(() =>
              {
                  // The caller's callback runs once the manager chain finishes. The reward, bag,
                  // rank and mission requests below run alongside and may answer later, so their
                  // data can still be null when the callback runs.
                  InitDataClass(() =>
                  {
                      callback?.Invoke();

                  });

                  // Bag and decoration requests wait until the charm reward status (type 1) has
                  // arrived.
                  RequestRewardStatus(1, () =>
                  {
                      DebugUtil.Log("魅力奖励领取数据OK");

                      RequestBagInfo(0, () =>
                      {
                          DebugUtil.Log("背包鱼数据OK");
                      });
                      RequestBagInfo(1, () =>
                      {
                          DebugUtil.Log("背包装饰数据OK");
                      });
                      RequestDecorateData(null);
                  });

                  // Fills FishBookItems; there is no callback, so users listen to
                  // OnFishBookItemChanged instead.
                  RequestFishBook();//调用图鉴数据

                  RequestRewardStatus(2, () =>
                  {
                      DebugUtil.Log("魅力奖励领取数据OK");
                  });
                  RequestRankList(1, () =>
                  {
                      DebugUtil.Log("排行榜数据OK");
                      DataManagerBase<RoomDataManager, RoomVO>.Instance.GetLastSceneID();
                  });
                  RequestMissionList();
              });
         });
    }

    void InitHumaninfo(ResHumanInfo humanInfo)
    {

        // A reply without a Currency block leaves every field and PlayerPrefs value untouched,
        // UUId included.
        if (humanInfo.Currency != null)
        {

            this.UUId = humanInfo.Uuid;
            this.UserName = humanInfo.Name;
            this.AccountId = humanInfo.AccountId;
            RoomID = humanInfo.Room;
            // Room 0 means no room yet, so an unlock request goes out at once and RoomID is
            // replaced when it answers.
            if (RoomID == 0)
            {
                RequestRoomUnlock();
            }

            // When nothing is stored, the last-use times default to now minus the cooldown, so the
            // cooldown-end getters return "now" and a new player can use both at once.
            this.lastAddDiamondTime = PlayerPrefs.GetInt("lastDiamondTime" + UUId, (int)TimeManager.Instance.CurUnixTime - adAddDiamondCd);
            this.addGolddNum = PlayerPrefs.GetInt(strlastUseBusNum + UUId, 0);
            this.addDiamondNum = PlayerPrefs.GetInt("lastDiamondNum" + UUId, 0);
            this.lastUseBusTime = PlayerPrefs.GetInt(strlastUseBusTime + UUId, (int)TimeManager.Instance.CurUnixTime - bus_cd);

            Vitality = humanInfo.Vitality;
            this.GuideStep = humanInfo.GuideId;

            RefreshHumaninfo(humanInfo);

            // A stored 0, or no value, shows the shop tip; the OpenShopTipsUI setter stores 1 when
            // the tip is turned off.
            OpenShopTipsUI = PlayerPrefs.GetInt("OpenShopTipsUI" + UUId, 0) == 0;
            // Loads the last login day of the month, defaulting to today. A different day reopens
            // the shop tip, and CheckAdNum then resets the daily ad counters before today is
            // saved.
            day = PlayerPrefs.GetInt("lastloginday" + UUId, TimeManager.Instance.CurDateTime.Day);
            if (day != TimeManager.Instance.CurDateTime.Day)
            {
                OpenShopTipsUI = true;
            }

            CheckAdNum();
            PlayerPrefs.SetInt("lastloginday" + UUId, TimeManager.Instance.CurDateTime.Day);
            DebugUtil.LogError(GetType() + "/InitHumaninfo()  " + humanInfo.Binds);
        }
    }

    /// <summary>
    /// Copies every currency and offline field from a server human-info message. Used at login and
    /// after each 705 reply, it makes the server the source of the confirmed balances; pending
    /// produced amounts are kept.
    /// </summary>
    void RefreshHumaninfo(ResHumanInfo humanInfo)
    {
        if (humanInfo.Currency != null)
        {
            // Goes through the private Gold setter, so only the confirmed part changes and
            // OnGoldChange fires only on a real difference.
            Gold = humanInfo.Currency.Gold;
            this.DaBaChe = humanInfo.Currency.Bus;
            this.YanChangHui = humanInfo.Currency.Concert;
            this.JianDao = humanInfo.Currency.Shears;
            this.ShuiXiang = humanInfo.Currency.WaterTank;
            this.YouTong = humanInfo.Currency.OilDrum;
            this.FishStop = humanInfo.Currency.TimePause;
            this.Bomb = humanInfo.Currency.DeepWaterBomb;
            this.FishGold = humanInfo.Currency.FishGold;
            this.Zuan = humanInfo.Currency.Diamond;
            this.DianDan = humanInfo.Currency.ElectricBomb;
            this.AdTicket = humanInfo.Currency.AdFreeCoupons;
            this.ChuanDan = humanInfo.Currency.Flyer;
            this.DuiHuanQuan = humanInfo.Currency.ExchangeCoupons;
            this.YuWang = humanInfo.Currency.Fishnet;
            this.YuEr = humanInfo.Currency.Bait;

            this.OfflineReward = humanInfo.OfflineGold;
            this.OfflineMinutes = humanInfo.OfflineMinutes;
            this.OfflineDiamond = humanInfo.OfflineDiamond;
            // OfflineTime is filled from OfflineMinutes too, so it holds minutes like
            // OfflineMinutes.
            this.offlineTime = humanInfo.OfflineMinutes;
            this.Skills = humanInfo.Skills;

        }
    }

    /// <summary>
    /// Applies a reward locally, without a server call, by adding the amount to the property
    /// matched by the currency id. Ids outside the listed cases are ignored; most amounts are cast
    /// to int first.
    /// </summary>
    public void AddCurrency(MoneyShow moneyShow)
    {
        switch ((CurrencyType)moneyShow.Currency)
        {
            case CurrencyType.ShelvesNum:
                DaBaChe += (int)moneyShow.Amount;
                break;
            case CurrencyType.CoinNum:
                // Coin rewards go through AddGold, so they raise the confirmed gold rather than
                // the pending produced gold.
                AddGold((int)moneyShow.Amount);
                break;
            case CurrencyType.DangerNum:
                FishStop += (int)moneyShow.Amount;
                break;
            case CurrencyType.TicketNum:
                JianDao += (int)moneyShow.Amount;
                break;
            case CurrencyType.FeedReceptionNum:
                ShuiXiang += (int)moneyShow.Amount;
                break;
            case CurrencyType.PartyReceptionNum:
                YanChangHui += (int)moneyShow.Amount;
                break;
            case CurrencyType.YogaNum:
                YouTong += (int)moneyShow.Amount;
                break;
            case CurrencyType.BombNum:
                Bomb += (int)moneyShow.Amount;
                break;
            case CurrencyType.FishGoldNum:
                FishGold += moneyShow.Amount;
                break;
            case CurrencyType.DiamondNum:
                Zuan += moneyShow.Amount;
                break;
            case CurrencyType.BaitNum:
                YuEr += (int)moneyShow.Amount;
                break;
            case CurrencyType.FishnetNum:
                YuWang += (int)moneyShow.Amount;
                break;
            case CurrencyType.ElectricBombNum:
                DianDan += (int)moneyShow.Amount;
                break;
            case CurrencyType.AdFreeCouponsNum:
                AdTicket += moneyShow.Amount;
                break;
            case CurrencyType.FlyerNum:
                ChuanDan += moneyShow.Amount;
                break;
            case CurrencyType.ExchangeCouponsNum:
                DuiHuanQuan += (int)moneyShow.Amount;
                break;
            default:
                break;
        }
    }

    #endregion

    #region 网络层
    /// <summary>
    /// 账户体力变化更新;value:751
    /// </summary>
    /// <param name="vitality">正数为增加 负数为减少</param>
    /// <param name="callback"></param>
    public void RequestVitalityUpdate(int vitality, System.Action<bool> callback = null)
    {
        // Sends message 751 with a signed change; the server returns the new vitality total, which
        // replaces the local value.
        ReqVitalityUpdate data = new ReqVitalityUpdate()
        {
            VitalityChangeValue = vitality
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)751, data, (ResponseMessage msg) =>
        {
            ResponseExhibitionInfo(msg, callback);
        });
    }


    /// <summary>
    /// Despite its name, this parses the vitality reply. On success it sets Vitality and passes
    /// true; on failure it passes false to the callback and logs the status.
    /// </summary>
    void ResponseExhibitionInfo(ResponseMessage msg, System.Action<bool> callback)
    {
        if (msg.status == 0)
        {
            ResVitalityUpdate response = ResVitalityUpdate.Descriptor.Parser.ParseFrom(msg.data) as ResVitalityUpdate;
            this.Vitality = response.Vitality;
            if (callback != null)
            {
                callback(true);
            }
        }
        else
        {
            if (callback != null)
            {
                callback(false);
            }
            DebugUtil.LogError("请求体力数据：" + msg.status);
        }
    }

    /// <summary>
    /// 请求任务列表数据 783
    /// </summary>
    public void RequestMissionList()
    {
        // Message 783 with an empty request; the reply lands in MissionList.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)783, new ReqMissionList(), (ResponseMessage msg) =>
        {
            ResponseMissionList(msg);
        });
    }

    void ResponseMissionList(ResponseMessage msg)
    {
        if (msg.status == 0)
        {
            MissionList = ResMissionList.Descriptor.Parser.ParseFrom(msg.data) as ResMissionList;
            OnMissionListChanged?.Invoke();
        }
        else
        {
            DebugUtil.LogError("请求任务列表：" + msg.status);
        }
    }

    /// <summary>
    /// Builds the managers in order: UpgradeDataManager at once, then ShopUIDataManager, whose
    /// callback creates ShipUpgradeDataManager, whose callback creates GameConditionDataManager
    /// with the final callback. GameConditionManager stays null until the whole chain has run.
    /// </summary>
    void InitDataClass(System.Action callback)
    {
        UpgradeManager = new UpgradeDataManager();
        ShopUIDataManager = new ShopUIDataManager(() =>
        {
            ShipUpgradeDataManager = new ShipUpgradeDataManager(() =>
               {
                   GameConditionManager = new GameConditionDataManager(callback);
               });
        });
    }

    void SyncFishGold(Action callback = null)
    {
        // Takes a snapshot of the pending amount before sending it.
        int _productFishGold = productFishGold;
        RequestFishGoldChange(_productFishGold, () =>
        {
            // Only the amount that was sent is removed. Example: 30 pending is sent, 10 more is
            // produced meanwhile, and 10 stays pending after success.
            productFishGold -= _productFishGold;
            callback?.Invoke();
        });
    }

    void SyncGold(Action callback = null)
    {
        // Same snapshot-and-subtract pattern as SyncFishGold, for gold. On failure nothing is
        // subtracted, so the amount stays pending for a later sync.
        int gold = ProductGold;
        RequestGoldChange(gold, () =>
        {
            productGold -= gold;
            callback?.Invoke();
        });
    }

    /// <summary>
    /// 货币发生变化请求 705
    /// </summary>
    /// <param name="type"></param>
    /// <param name="num"></param>
    /// <param name="callback"></param>
    public void RequestMoneyChange(int type, long num, Action callback = null)
    {
        // For gold and fish gold the pending produced amount joins the change, so one request both
        // applies it and syncs. Example: spending -50 with 30 pending sends -20.
        switch (type)
        {
            case (int)CurrencyType.CoinNum:
                num += productGold;
                break;
            case (int)CurrencyType.FishGoldNum:
                num += productFishGold;
                break;
        }
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)705, new ReqMoneyChange() { Currency = type, Amount = num }, (ResponseMessage msg) =>
        {
            ResponseMoneyChange(msg, () =>
            {
                // After success the pending amount is zeroed instead of reduced by a snapshot, so
                // anything produced during the round trip is also cleared.
                switch (type)
                {
                    case (int)CurrencyType.CoinNum:
                        productGold = 0;
                        break;
                    case (int)CurrencyType.FishGoldNum:
                        productFishGold = 0;
                        break;
                }
                callback?.Invoke();
            });
        });
    }

    /// <summary>
    /// Applies the server totals and then runs the callback. A failed status does nothing: no log,
    /// no callback, and the pending amounts are not zeroed.
    /// </summary>
    void ResponseMoneyChange(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            ResHumanInfo response = ResHumanInfo.Descriptor.Parser.ParseFrom(msg.data) as ResHumanInfo;
            RefreshHumaninfo(response);
            if (callback != null)
            {
                callback();
            }
        }
    }
    /// <summary>
    /// 设置金币,705
    /// </summary>
    /// <param name="gold"></param>
    void RequestGoldChange(int gold, Action callBack = null)
    {
        // Sends a gold change of 705 for the given amount; SyncGold uses it with the pending
        // produced gold.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)705, new ReqMoneyChange()
        {
            Currency = (int)CurrencyType.CoinNum,
            Amount = gold
        }, (ResponseMessage msg) =>
        {
            ResponseSyncGold(msg, callBack);
        });
    }

    void ResponseSyncGold(ResponseMessage msg, Action callBack)
    {
        // The callback runs before the server totals are applied. For SyncGold, that clears the
        // sent pending amount first, so Gold is not briefly counted twice when the new confirmed
        // total arrives.
        if (msg.status == 0)
        {
            if (callBack != null)
            {
                callBack();
            }
            ResHumanInfo response = ResHumanInfo.Descriptor.Parser.ParseFrom(msg.data) as ResHumanInfo;
            RefreshHumaninfo(response);
        }
        else
        {
            DebugUtil.LogError("货币发生变化：" + msg.status);
        }
    }
    //705
    void RequestFishGoldChange(long fishGold, Action callback = null)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)705, new ReqMoneyChange()
        {
            Currency = (int)CurrencyType.FishGoldNum,
            Amount = fishGold
        }, (ResponseMessage msg) =>
        {
            ResponseFishGold(msg, callback);
        });
    }


    void ResponseFishGold(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            ResHumanInfo response = ResHumanInfo.Descriptor.Parser.ParseFrom(msg.data) as ResHumanInfo;
            RefreshHumaninfo(response);
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("鱼币同步出错：" + msg.status);
        }
    }

    /// <summary>
    /// Always sends a change of -1, so each call spends one ad-free coupon; the new count comes
    /// back through RefreshHumaninfo.
    /// </summary>
    public void RequestAdTicketChange(Action callback = null)
    {
        ReqMoneyChange data = new ReqMoneyChange()
        {
            Currency = (int)CurrencyType.AdFreeCouponsNum,
            Amount = -1
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)705, data, (ResponseMessage msg) =>
        {
            ResponseAdTicket(msg, callback);
        });
    }

    void ResponseAdTicket(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            ResHumanInfo response = ResHumanInfo.Descriptor.Parser.ParseFrom(msg.data) as ResHumanInfo;
            RefreshHumaninfo(response);
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("广告券同步出错：" + msg.status);
        }
    }

    public void ReqOfflineReward(Action callback)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)709, new ReqOfflineRewardCollect(), (ResponseMessage msg) =>
        {
            ResOfflineRewardCollectHandler(msg, callback);
        });
    }

    /// <summary>
    /// Success zeroes the offline gold, diamond and time values, then runs the callback. A failed
    /// status is ignored silently.
    /// </summary>
    private void ResOfflineRewardCollectHandler(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            this.OfflineReward = 0;
            this.OfflineDiamond = 0;
            this.OfflineTime = 0;
            if (callback != null)
            {
                callback();
            }
        }
    }
    /// <summary>
    /// 领取奖励更改条件计数
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callback"></param>
    public void RequestReceivedAward(int id, Action callback = null)
    {
        // Bumps game condition type 5 for the given id by exactly 1 through message 731. The reply
        // only gates the callback, and no local data changes.
        ReqGameConditionUpdate conditionUpdate = new ReqGameConditionUpdate()
        {
            Condition = new GameConditionId()
            {
                ConditionParam = id,
                ConditionType = 5
            },
            Increasement = 1
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)731, conditionUpdate, (ResponseMessage msg) =>
        {
            ResponseFishBookCondition(msg, callback);
        });
    }

    /// <summary>
    /// 获取新的鱼
    /// </summary>
    /// <param name="id"></param>
    /// <param name="num"></param>
    public void RequestAddNewFish(int id, int num = 1, Action callback = null)
    {
        // Unknown fish ids, and fish whose yupuShow is 0, return early without a request, and the
        // callback never runs.
        FishItemData data = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(id);
        if (data == null || data.yupuShow == 0)
        {
            return;
        }
        ReqGameConditionUpdate conditionUpdate = new ReqGameConditionUpdate()
        {
            Condition = new GameConditionId()
            {
                ConditionParam = id,
                ConditionType = 5
            },
            Increasement = num
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)731, conditionUpdate, (ResponseMessage msg) =>
        {
            ResponseFishBookCondition(msg, callback);
        });
    }

    /// <summary>
    /// A failed status logs and returns without calling the callback.
    /// </summary>
    void ResponseFishBookCondition(ResponseMessage msg, Action callback = null)
    {
        if (msg.status != 0)
        {
            DebugUtil.LogError(GetType() + "/ResponseGameCondition() 请求更改游戏条件计数器：" + msg.status);
            return;
        }
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// 查询游戏条件 729
    /// </summary>
    public void RequestFishBook(System.Action callBack = null)
    {
        // Queries condition type 5 with parameter -1 through message 729; the reply fills
        // FishBookItems.
        ReqGameConditionQuery conditionQuery = new ReqGameConditionQuery();
        conditionQuery.Conditions.Add(new GameConditionId() { ConditionType = 5, ConditionParam = -1 });
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)729, conditionQuery, (ResponseMessage msg) =>
        {
            ResponseGameCondition(msg, callBack);
        });
    }



    /// <summary>
    /// 游戏条件查询返回
    /// </summary>
    /// <param name="msg"></param>
    void ResponseGameCondition(ResponseMessage msg, System.Action callBack)
    {
        if (msg.status == 0)
        {
            ResGameConditionQuery response = ResGameConditionQuery.Descriptor.Parser.ParseFrom(msg.data) as ResGameConditionQuery;
            // A new list is built on each reply, so callers that kept the old list keep stale
            // data; the callback runs before OnFishBookItemChanged.
            FishBookItems = new List<GameConditionData>();
            for (int i = 0; i < response.ConditionDatas.Count; i++)
            {
                FishBookItems.Add(response.ConditionDatas[i]);
            }
            if (callBack != null)
            {
                callBack();
            }
            OnFishBookItemChanged?.Invoke();
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseGameCondition() 请求查询游戏条件计数器：" + msg.status);
        }
    }

    /// <summary>
    /// 请求更改展柜数据信息 619
    /// </summary>
    /// <param name="moneyChange"></param>
    /// <param name="callback"></param>
    public void RequestExhibitionUpdate(ReqExhibitionUpdate moneyChange, System.Action callback)
    {
        // Sends message 619. When the reply arrives, whatever its status, it first reports an
        // exhibition-operation condition, and then the reply is handled.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)619, moneyChange, (ResponseMessage msg) =>
        {
            // Main items with a positive count report parameter 0. Otherwise, if any extra has a
            // positive count, parameter 1 is reported once. Example: extras with counts 0, 2 and 3
            // report one condition.
            if (moneyChange.ItemNum > 0)
            {
                GameConditionManager.RequestGameConditionUpdate(GameConditionType.ExhibitionOperation, 0, 1);
            }
            else
            {
                if (moneyChange.Extras.Count > 0)
                {
                    for (int i = 0; i < moneyChange.Extras.Count; i++)
                    {
                        if (moneyChange.Extras[i].ItemNum > 0)
                        {
                            GameConditionManager.RequestGameConditionUpdate(GameConditionType.ExhibitionOperation, 1, 1);
                            break;
                        }
                    }
                }
            }
            ResponseExhibitionUpdate(msg, callback);
        });
    }

    void ResponseExhibitionUpdate(ResponseMessage msg, System.Action callback)
    {
        // Reopens the UI window before the status check, so it happens for failed replies too.
        UIWindowManager.Instance.Open();
        if (msg.status == 0)
        {
            ResExhibitionInfo response = ResExhibitionInfo.Descriptor.Parser.ParseFrom(msg.data) as ResExhibitionInfo;
            roomRewardCollected = new List<int>();
            for (int i = 0; i < response.RoomRewardCollected.Count; i++)
            {
                roomRewardCollected.Add((int)response.RoomRewardCollected[i]);
            }


            // Replaces the list entry with the same exhibition id, or appends a new one, so the
            // list never holds duplicates for an id.
            bool isAdd = true;
            for (int i = 0; i < ExhibitionInfoList.Exhibitions.Count; i++)
            {
                if (ExhibitionInfoList.Exhibitions[i].ExhibitionId == response.ExhibitionId)
                {
                    ExhibitionInfoList.Exhibitions[i] = response;
                    isAdd = false;
                    break;
                }
            }
            if (isAdd)
            {
                ExhibitionInfoList.Exhibitions.Add(response);
            }

            // The current exhibition is replaced only when the reply is for it; updates to other
            // exhibitions change just the list.
            if (CurExhibitionInfo.ExhibitionId == response.ExhibitionId)
            {
                CurExhibitionInfo = response;
            }
            OnExhibitionChanged?.Invoke();
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("ResponseExhibitionUpdate：" + msg.status);
        }
    }
    /// <summary>
    /// 请求展柜解锁 609
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callback"></param>
    public void RequestExhibitionUnlock(int id, Action callback)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)609, new ReqExhibitionUnlock()
        {
            ExhibitionId = id
        }, (ResponseMessage msg) =>
        {
            ResponseExhibitionUnlock(msg, callback);
        });
    }

    /// <summary>
    /// On success the reply is upserted into the list and becomes both the current and the newest
    /// exhibition; confirmed gold and Diamond take the returned currency values. Status 1 means
    /// already unlocked and is only logged, and the callback runs only on success.
    /// </summary>
    void ResponseExhibitionUnlock(ResponseMessage msg, System.Action callback)
    {
        if (msg.status == 0)
        {
            ResExhibitionUnlock response = ResExhibitionUnlock.Descriptor.Parser.ParseFrom(msg.data) as ResExhibitionUnlock;

            bool isAdd = true;
            for (int i = 0; i < ExhibitionInfoList.Exhibitions.Count; i++)
            {
                if (ExhibitionInfoList.Exhibitions[i].ExhibitionId == response.Info.ExhibitionId)
                {
                    ExhibitionInfoList.Exhibitions[i] = response.Info;
                    isAdd = false;
                    break;
                }
            }
            if (isAdd)
            {
                ExhibitionInfoList.Exhibitions.Add(response.Info);
            }

            // IsUnlock depends on NewestExhibitionId and the Unlock flag of CurExhibitionInfo,
            // which are both set here.
            CurExhibitionInfo = response.Info;
            ExhibitionInfoList.NewestExhibitionId = response.Info.ExhibitionId;
            OnExhibitionChanged?.Invoke();
            // Gold takes only the confirmed gold, so any pending produced gold is kept on top of
            // the new total.
            Gold = response.Currency.Gold;
            Diamond = response.Currency.Diamond;
            OnExhibitionUnlocked?.Invoke();
            if (callback != null)
            {
                callback();
            }
            TalkingDataGameAnalyticsSDK.FinishBoothPoint(response.Info.ExhibitionId);
            TalkingDataAdTrackingSDk.OnLevelPass(UUId, response.Info.ExhibitionId.ToString());
            return;
        }
        else if (msg.status == 1)
        {
            DebugUtil.LogError("请求解锁展柜：已经解锁过了！");
        }
        else
        {
            DebugUtil.LogError("请求解锁展柜：" + msg.status);
        }
    }

    /// <summary>
    ///请求抽奖信息列表 719
    /// </summary>
    /// <param name="callback"></param>
    public void RequestLotteryList(System.Action callback)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)719, new ReqLotteryList(), (ResponseMessage msg) =>
        {
            ResponseLotteryList(msg, callback);
        });
    }

    void ResponseLotteryList(ResponseMessage msg, System.Action callback)
    {
        if (msg.status == 0)
        {
            ResLotteryList response = ResLotteryList.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryList;
            // The reply's repeated field is copied into a new List; on failure the old list and
            // callback are left alone.
            lotteryDataList = response.Lotteries.ToList();

            if (callback != null)
            {
                callback();
            }
            onLotteryListChange?.Invoke();
        }
    }

    /// <summary>
    /// 抽奖  721
    /// </summary>
    /// <param name="type"></param>
    /// <param name="callback"></param>
    public void RequestLotteryDraw(int type, System.Action<ResLotteryDraw> callback)
    {
        ReqLotteryDraw data = new ReqLotteryDraw()
        {
            TypeId = type
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)721, data, (ResponseMessage msg) =>
        {
            ResponseLotteryDraw(msg, callback);
        });

    }

    void ResponseLotteryDraw(ResponseMessage msg, System.Action<ResLotteryDraw> callback)
    {
        if (msg.status == 0)
        {
            ResLotteryDraw response = ResLotteryDraw.Descriptor.Parser.ParseFrom(msg.data) as ResLotteryDraw;

            // Prizes are applied locally through AddCurrency; the server does not send a fresh
            // human-info message here.
            for (int i = 0; i < response.Prizes.Count; i++)
            {
                AddCurrency(response.Prizes[i]);
            }
            // Every local entry with the same TypeId is swapped for the updated lottery state; a
            // TypeId not in the list is not added.
            for (int i = 0; i < lotteryDataList.Count; i++)
            {
                if (response.Lottery.TypeId == lotteryDataList[i].TypeId)
                {
                    lotteryDataList[i] = response.Lottery;
                }
            }
            if (callback != null)
            {
                callback(response);
            }
        }
        else
        {
            if (callback != null)
            {
                callback(null);
            }
        }
    }

    /// <summary>
    /// 获取对应抽奖的数据
    /// </summary>
    /// <param name="typeId"></param>
    /// <returns></returns>
    public LotteryData GetLotteryData(int typeId)
    {
        // First entry with the type id; when none exists it logs and returns null, so callers must
        // check the result.
        for (int i = 0; i < lotteryDataList.Count; i++)
        {
            if (typeId == lotteryDataList[i].TypeId)
            {
                return lotteryDataList[i];
            }
        }
        DebugUtil.LogError(GetType() + "/GetLotteryData()/ 未找到指定类型的抽奖数据：" + typeId);
        return null;
    }
    /// <summary>
    /// 获取全部抽奖的数据
    /// </summary>
    /// <returns></returns>
    public List<LotteryData> GetLotteryDatas()
    {
        // Returns the live list, not a copy; changes made by callers affect this object's data.
        return lotteryDataList;
    }

    /// <summary>
    /// 请求绑定 503
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="token"></param>
    /// <param name="agent"></param>
    /// <param name="callBack"></param>
    public void RequestPlayerBind(string uid, string token, string agent, System.Action callBack)
    {
        // The bind request carries a fixed client version and a platform JSON built from
        // GamePlatform("an").
        ReqPlayerBind playerBind = new ReqPlayerBind()
        {
            Account = uid,
            Password = token,
            Agent = agent,
            ClientVersion = "1.0",
            ExtraJson = JsonUtility.ToJson(new GamePlatform("an"))
        };

        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)503, playerBind, (ResponseMessage msg) =>
        {
            ResponsePlayerBind(msg, callBack);
        });
    }

    void ResponsePlayerBind(ResponseMessage msg, System.Action callBack)
    {
        if (msg.status == 0)
        {
            Protobuf.ResPlayerBind response = Protobuf.ResPlayerBind.Descriptor.Parser.ParseFrom(msg.data) as Protobuf.ResPlayerBind;
            DebugUtil.LogError(GetType() + "/ResponsePlayerBind()/ ：绑定成功：" + response.UniqueId);
            // A successful bind switches the login type to SDK and saves the new id, token and
            // expiry, so the next login uses the bound account.
            LoginManager.CurrentloginType = LoginType.SDK;
            LanmerixWebLogin.LoginInfo.id = response.UniqueId;
            LanmerixWebLogin.LoginInfo.token = response.Token;
            LanmerixWebLogin.LoginInfo.tokenExpired = response.TokenExpired.ToString();
            LanmerixWebLogin.SaveLoginInfo();
            if (callBack != null)
            {
                callBack();
            }
            return;
        }
        else if (msg.status == 1)
        {
            DebugUtil.LogError(GetType() + "/ResponsePlayerBind()/ ：已绑定其他角色");
        }
        else if (msg.status == 2)
        {
            DebugUtil.LogError(GetType() + "/ResponsePlayerBind()/ ：当前角色已绑定");
        }
        else if (msg.status == 3)
        {
            DebugUtil.LogError(GetType() + "/ResponsePlayerBind()/ ：其他错误");
        }
    }
    /// <summary>
    /// 展柜列表请求 735
    /// </summary>
    /// <param name="callback"></param>
    public void RequestExhibitionInfoList(Action callback)
    {
        ReqExhibitionInfoList data = new ReqExhibitionInfoList();
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(735, data, (ResponseMessage msg) =>
        {
            ResponseExhibitionInfoList(msg, callback);
        });
    }

    void ResponseExhibitionInfoList(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            ResExhibitionInfoList list = ResExhibitionInfoList.Descriptor.Parser.ParseFrom(msg.data) as ResExhibitionInfoList;
            // Stored in the backing field, so OnExhibitionListChanged is not raised for this load.
            exhibitionInfoList = list;

            roomRewardCollected = new List<int>();
            for (int i = 0; i < list.RoomRewardCollected.Count; i++)
            {
                roomRewardCollected.Add((int)list.RoomRewardCollected[i]);
            }

            // The current exhibition becomes the newest one. If it is not in the list,
            // GetExhibitionInfo returns an empty info, which the completion checks treat as
            // complete.
            exhibitionInfo = GetExhibitionInfo(list.NewestExhibitionId);
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("请求展柜数据：" + msg.status);
        }
    }
    #endregion

    #region 分享
    public void Share(string eventStr = "share")
    {
        string title = "";
        string desc = "";
        string image = "";
        // serverList is set in Init, so sharing before Init throws.
        var shareMsg = Instance.serverList._lanmerixShare;
        for (int i = 0; i < shareMsg.Count; i++)
        {
            if (shareMsg[i]._event == eventStr)
            {
                title = shareMsg[i]._title;
                desc = shareMsg[i]._desc;
                image = Instance.serverList._lanmerixShareUrl;
                // The share URL is a format string with the UUId placed into its first slot. When
                // no entry matches eventStr, title, description and image stay empty and are
                // shared that way.
                image = string.Format(image, Instance.UUId);
                break;
            }
        }
        JTSDKManager.Instance.Share(title, desc, image);
        DebugUtil.LogError(GetType() + "/OnBtnShareClick()  聚焦游戏1：" + Application.isFocused.ToString());

    }

    #endregion

    #region 装饰相关
    public System.Action OnBagDataChanged;

    /// <summary>
    /// 装饰建筑发生变化 739
    /// </summary>
    /// <param name="item"></param>
    /// <param name="callback"></param>
    public void RequestBagItemUpdate(ReqBagItemUpdate item, System.Action callback = null)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(739, item, (ResponseMessage msg) =>
        {
            ResponseBagItemUpdate(msg, callback);
        });
    }

    void ResponseBagItemUpdate(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            ResBagItemUpdate data = ResBagItemUpdate.Descriptor.Parser.ParseFrom(msg.data) as ResBagItemUpdate;
            // The reply's items go into the local bag data under the returned bag type.
            gameBagData.BagItemUpdate(data.BagType, data.Items);
            // The exhibition's bag lists the decorations of BagInfo, so it takes them again.
            if (data.BagType == (int)BackType.BACK_ITEM)
            {
                RequestDecorateData(null);
            }
            OnBagDataChanged?.Invoke();
            OnBagInfoChanged?.Invoke();
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("装饰建筑发生变化：" + msg.status);
        }
    }
    /// <summary>
    /// 手动转移接口
    /// </summary>
    /// <param name="datas"></param>
    public void BagItemUpdate(List<ReqBagItemUpdate> datas)
    {
        // Local-only merge into BagInfo with no server call. Entries matched by Uuid take the
        // request's hall and exhibition; an unmatched Uuid is appended with ItemSum 1.
        for (int i = 0; i < datas.Count; i++)
        {
            ReqBagItemUpdate bag = null;
            for (int j = 0; j < BagInfo.Items.Count; j++)
            {
                if (BagInfo.Items[j].Uuid == datas[i].Uuid)
                {
                    BagInfo.Items[j].Hall = datas[i].Hall;
                    // Existing items take Hall and Exhibition from the request, as new items do.
                    BagInfo.Items[j].Exhibition = datas[i].Exhibition;
                    bag = datas[i];
                    break;
                }
            }
            if (bag == null)
            {
                BagInfo.Items.Add(new Protobuf.BagItemData
                {
                    ItemId = datas[i].ItemId,
                    ItemSum = 1,
                    Uuid = datas[i].Uuid,
                    Exhibition = datas[i].Exhibition,
                    Hall = datas[i].Hall
                });
            }
        }
        OnBagInfoChanged?.Invoke();
    }

    /// <summary>
    /// 获取装饰数据 737
    /// </summary>
    /// <param name="callback"></param>
    public void RequestDecorateData(System.Action callback)
    {
        // Message 737 with no body; the reply replaces BagInfo. RequestBagInfo uses the same code
        // with a typed body and fills GameBaginfo.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(737, null, (ResponseMessage msg) =>
        {
            ResponseDecorateData(msg, callback);
        });
    }

    void ResponseDecorateData(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            ResBagInfo data = ResBagInfo.Descriptor.Parser.ParseFrom(msg.data) as ResBagInfo;
            BagInfo = data;
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("装饰建筑发生变化：" + msg.status);
        }
    }

    public void RequestRoomUnlock(System.Action callback = null)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(747, null, (ResponseMessage msg) =>
        {
            ResponseRoomUnlock(msg, callback);
        });
    }

    void ResponseRoomUnlock(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            // RoomID becomes the server's room value and OnSceneUnlocked fires; IsSceneUnlock
            // reads it from then on.
            ResExhibitionRoomUnlock data = ResExhibitionRoomUnlock.Descriptor.Parser.ParseFrom(msg.data) as ResExhibitionRoomUnlock;
            RoomID = data.Room;
            OnSceneUnlocked?.Invoke();
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("装饰建筑发生变化：" + msg.status);
        }
    }

    /// <summary>
    /// 装饰购买  749
    /// </summary>
    /// <param name="data"></param>
    /// <param name="callback"></param>
    public void RequestItemBuy(ReqItemBuy data, System.Action callback = null)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(749, data, (ResponseMessage msg) =>
        {
            ResponseItemBuy(msg, callback);
        });
    }

    /// <summary>
    /// Only the callback signals success; no balance or bag field is updated here, so callers
    /// refresh what they need.
    /// </summary>
    void ResponseItemBuy(ResponseMessage msg, Action callback)
    {
        if (msg.status == 0)
        {
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            DebugUtil.LogError("装饰建筑发生变化：" + msg.status);
        }
    }


    /// <summary>
    /// 领取展台奖励 757
    /// </summary>
    public void RequestExhibitionRewardCollect(System.Action callback = null)
    {

        // Exhibition id and reward type are fixed at 1, and the room sent is one past the current
        // RoomID.
        ReqExhibitionRewardCollect data = new ReqExhibitionRewardCollect
        {
            ExhibitionId = 1,
            RewardType = 1,            // 固定值：展台替换奖励
            RoomId = (RoomID + 1)
        };

        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)757, data, (ResponseMessage msg) =>
        {
            ResponseExhibitionRewardCollect(msg,callback);

        });
    }

    void ResponseExhibitionRewardCollect(ResponseMessage msg,Action callback)
    {
        if (msg.status == 0)
        {
            ResExhibitionRewardCollect responseData = ResExhibitionRewardCollect.Descriptor.Parser.ParseFrom(msg.data) as ResExhibitionRewardCollect;
            // Records the room sent in the request as collected. roomRewardCollected must already
            // have been built by an exhibition list or update reply.
            roomRewardCollected.Add(RoomID + 1);
            if (responseData.Rewards != null && responseData.Rewards.Count > 0)
            {

                for (int i = 0; i < responseData.Rewards.Count; i++)
                {
                    // Reward category 3 goes to bag type 1 and category 2 to bag type 0, each with
                    // the server's unique id; category 1 is a currency applied through
                    // AddCurrency. Other categories are skipped.
                    if (responseData.Rewards[i].Category == 3)
                    {
                        GameBaginfo.AddBagItem(1, responseData.Rewards[i].UniqueId, new RandomDrop { sn = responseData.Rewards[i].Sn, value = (int)responseData.Rewards[i].Quantity });
                    }
                    else if (responseData.Rewards[i].Category == 2)
                    {
                        GameBaginfo.AddBagItem(0, responseData.Rewards[i].UniqueId, new RandomDrop { sn = responseData.Rewards[i].Sn, value = (int)responseData.Rewards[i].Quantity });
                    }
                    else if (responseData.Rewards[i].Category == 1)
                    {
                        AddCurrency(new MoneyShow { Currency = responseData.Rewards[i].Sn, Amount = (int)responseData.Rewards[i].Quantity });
                    }
                }
            }
        }
        else
        {
            //展台奖励领取失败
            DebugUtil.LogError("领取展台奖励：" + msg.status);
        }
        // Runs for both success and failure, unlike most handlers here, so the caller cannot tell
        // the outcome from the callback alone.
        callback?.Invoke();
    }

    /// <summary>
    /// 计算魅力奖励的可领取数量
    /// </summary>
    public void CalcCharmCollect()
    {
        // Needs RankInfo loaded. It reports true when any charm tier at or below the player's best
        // score is still uncollected. Example: score 120, tiers at 50, 100 and 150, with 50
        // collected, gives true for tier 100.
        float charmValue = RankInfo.MyBest.Score;
        bool isCouldReward = false;
        MeiliData[] datas = DataManagerBase<MeiLiDataManager, MeiliVO>.Instance.GetMeiLiDatas();
        for (int i = 0; i < datas.Length; i++)
        {
            if (charmValue >= datas[i].meilizhi)
            {
                if (!IsCharmRankingCollect(datas[i].id))
                {
                    isCouldReward = true;
                    break;
                }
            }
        }
        OnRankCollect?.Invoke(isCouldReward);
    }
    #endregion

    #region 商城
    /// <summary>
    /// Returns whether the balance covers the price; only coin, fish gold, diamond (Zuan) and
    /// exchange coupons are checked, and any other id returns false.
    /// </summary>
    public bool ConsumeMoney(RandomDrop data, System.Action callback, bool consume)
    {
        bool isEnough = false;
        switch (data.sn)
        {
            case (int)CurrencyType.CoinNum:
                if (data.value <= Gold)
                {
                    isEnough = true;
                }
                break;
            case (int)CurrencyType.FishGoldNum:
                if (data.value <= FishGold)
                {
                    isEnough = true;
                }
                break;
            case (int)CurrencyType.DiamondNum:
                if (Zuan >= data.value)
                {
                    isEnough = true;
                }
                break;
            case (int)CurrencyType.ExchangeCouponsNum:
                if (data.value <= DuiHuanQuan)
                {
                    isEnough = true;
                }
                break;
        }
        if (isEnough)
        {
            if (consume)
            {
                // Non-diamond costs lock the UI and send a negative change. The UI reopens and the
                // callback runs only after the server agrees, while the true result is returned
                // before that. A diamond cost runs the callback at once with no server call.
                if (data.sn != (int)CurrencyType.DiamondNum)
                {
                    UIWindowManager.Instance.Lock();
                    RequestMoneyChange(data.sn, -(data.value), () =>
                    {
                        UIWindowManager.Instance.Open();
                        callback?.Invoke();
                    });
                }
                else
                {
                    callback?.Invoke();
                }
            }
            else
            {
                callback?.Invoke();
            }
        }
        return isEnough;
    }
    /// <summary>
    /// 判断是否足够购买
    /// </summary>
    /// <param name="sell"></param>
    /// <returns></returns>
    public bool IsBuyEnough(RandomDrop sell)
    {
        // Unlisted currency ids leave the balance at 0, so they pass only for prices of 0 or less.
        long moneyType = 0;
        switch (sell.sn)
        {
            case (int)CurrencyType.CoinNum:
                moneyType = Gold;
                break;
            case (int)CurrencyType.DiamondNum:
                moneyType = Zuan;
                break;
            case (int)CurrencyType.FishGoldNum:
                moneyType = FishGold;
                break;
            case (int)CurrencyType.ExchangeCouponsNum:
                moneyType = DuiHuanQuan;
                break;
        }
        if (moneyType >= sell.value)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 包裹
    /// <summary>
    /// Local bag store fed by RequestBagInfo, bag item updates and reward handlers; created once
    /// with the object and replaceable through GameBaginfo.
    /// </summary>
    GameBagData gameBagData = new GameBagData();
    public GameBagData GameBaginfo
    {
        get
        {
            return gameBagData;
        }
        set
        {
            gameBagData = value;
        }
    }

    /// <summary>
    ///  包裹查询 737
    /// </summary>
    /// <param name="type">0、鱼  1、装饰   2、管理</param>
    /// <param name="callBack"></param>
    public void RequestBagInfo(int type, System.Action callBack = null)
    {
        // Asks for one bag type with message 737; the reply is stored in GameBaginfo by
        // SetBagDatas, and BagInfo is not changed.
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)737, new ReqBagInfo()
        {
            BagType = type
        }, (ResponseMessage msg) =>
        {
            ResponseBagInfo(msg, callBack);
        });
    }

    /// <summary>
    /// 包裹查询返回
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="callBack"></param>
    void ResponseBagInfo(ResponseMessage msg, System.Action callBack)
    {
        if (msg.status == 0)
        {
            ResBagInfo response = ResBagInfo.Descriptor.Parser.ParseFrom(msg.data) as ResBagInfo;
            GameBaginfo.SetBagDatas(response);
            if (callBack != null)
            {
                callBack();
            }
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseGameConditionUpdate() 请求升级装备：" + msg.status);
        }
    }
    #endregion

    #region 魅力排行
    public void RequestRankList(int type, System.Action callBack = null)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)761, new ReqRankList() { RankType = type }, (ResponseMessage msg) =>
        {
            ResponseRankList(msg, callBack);
        });
    }

    void ResponseRankList(ResponseMessage msg, System.Action callBack)
    {
        if (msg.status == 0)
        {
            ResRankList response = ResRankList.Descriptor.Parser.ParseFrom(msg.data) as ResRankList;
            // The callback runs before OnRankInfoChanged; a failed reply keeps the previous rank
            // data.
            rankInfo = response;
            if (callBack != null)
            {
                callBack();
            }
            OnRankInfoChanged?.Invoke();


        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseGameConditionUpdate() 请求升级装备：" + msg.status);
        }
    }
    #endregion

    #region 广告
    public void RequestAdLimmitTime(System.Action callBack = null)
    {
        // Asks message 781 for the config key "168"; the reply replaces configs whole, and no
        // callback is invoked.
        MessageSenderController.Instance.SendMessageToServer((short)781, new ReqConfigQuery()
        {
            Keys = { "168" }
        }, (ResponseMessage msg) =>
        {
            ResponseAdLimmitTime(msg, callBack);
        });
    }
    List<ConfigEntry> configs;
    #endregion

    #region  
    /// <summary>
    /// 获取服务器配置值
    /// </summary>
    /// <returns></returns>
    public string GetConfigFromServer(string id)
    {
        // Returns null both before the config reply arrives and for keys it does not contain.
        if (configs != null)
        {
            for (int i = 0; i < configs.Count; i++)
            {
                if (configs[i].Key == id)
                {
                    return configs[i].Value;
                }
            }
        }
        return null;
    }
    void ResponseAdLimmitTime(ResponseMessage msg, System.Action callBack)
    {
        if (msg.status == 0)
        {
            ResConfigQuery response = ResConfigQuery.Descriptor.Parser.ParseFrom(msg.data) as ResConfigQuery;
            configs = new List<ConfigEntry>();
            configs.AddRange(response.Entries);
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResConfigQuery() 请求配置信息：" + msg.status);
        }
    }

    /// <summary>
    /// 请求领取状态  763
    /// </summary>
    public void RequestRewardStatus(int type, System.Action callBack = null)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)763, new ReqMissionRewardStatus() { TypeId = type }, (ResponseMessage msg) =>
        {
            ResponseRewardStatus(msg, callBack);
        });
    }

    void ResponseRewardStatus(ResponseMessage msg, System.Action callBack)
    {
        if (msg.status == 0)
        {
            ResMissionRewardStatus response = ResMissionRewardStatus.Descriptor.Parser.ParseFrom(msg.data) as ResMissionRewardStatus;
            // Type 1 replaces the charm-rank list and type 2 the activity list; other types are
            // ignored except for the callback.
            switch (response.TypeId)
            {
                case 1:
                    rankCollected = response.Collected;
                    break;
                case 2:
                    activityCollected = response.Collected;
                    break;
            }

            if (callBack != null)
            {
                callBack();
            }
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseGameConditionUpdate() 请求升级装备：" + msg.status);
        }
    }
    /// <summary>
    /// 判断排行奖励是否领取过
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsCharmRankingCollect(int id)
    {
        // Linear scan of the collected charm-rank ids; the list starts empty, so this is false
        // until a status reply arrives.
        for (int i = 0; i < rankCollected.Count; i++)
        {
            if (rankCollected[i] == id)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否领取过
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsActivityCollect(int id)
    {
        for (int i = 0; i < activityCollected.Count; i++)
        {
            if (activityCollected[i] == id)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 领取奖励 765
    /// </summary>
    /// <param name="data"></param>
    /// <param name="callBack"></param>
    public void RequestRewardCollect(ReqMissionRewardCollect data, System.Action callBack = null)
    {
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer((short)765, data, (ResponseMessage msg) =>
        {
            ResponseRewardCollect(msg, callBack);
        });
    }

    void ResponseRewardCollect(ResponseMessage msg, System.Action callBack)
    {
        if (msg.status == 0)
        {
            ResMissionRewardCollect response = ResMissionRewardCollect.Descriptor.Parser.ParseFrom(msg.data) as ResMissionRewardCollect;

            // Rewards are applied the same way as in ResponseExhibitionRewardCollect, by category.
            if (response.Rewards != null && response.Rewards.Count > 0)
            {
                for (int i = 0; i < response.Rewards.Count; i++)
                {
                    if (response.Rewards[i].Category == 3)
                    {
                        GameBaginfo.AddBagItem(1, response.Rewards[i].UniqueId, new RandomDrop { sn = response.Rewards[i].Sn, value = (int)response.Rewards[i].Quantity });
                    }
                    else if (response.Rewards[i].Category == 2)
                    {
                        GameBaginfo.AddBagItem(0, response.Rewards[i].UniqueId, new RandomDrop { sn = response.Rewards[i].Sn, value = (int)response.Rewards[i].Quantity });
                    }
                    else if (response.Rewards[i].Category == 1)
                    {
                        AddCurrency(new MoneyShow { Currency = response.Rewards[i].Sn, Amount = (int)response.Rewards[i].Quantity });
                    }
                }
            }

            // Only rank rewards (type 1) are recorded as collected locally; other types add
            // nothing.
            switch (response.TypeId)
            {
                case 1:
                    rankCollected.Add(response.MissionId);
                    break;
            }
            // Recomputes whether more charm rewards can be claimed now that one is recorded; this
            // raises OnRankCollect before the caller's callback runs.
            CalcCharmCollect();
            if (callBack != null)
            {
                callBack();
            }
        }
        else
        {
            DebugUtil.LogError(GetType() + "/ResponseGameConditionUpdate() 请求升级装备：" + msg.status);
        }
    }
    #endregion
}
