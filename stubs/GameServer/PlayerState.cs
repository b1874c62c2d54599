// Stand-in for the game server's player record: everything one account owns, kept in memory.
using System.Collections.Generic;
using System.Linq;
using Protobuf;

namespace GameServerStub
{
    public class PlayerState
    {
        /// <summary>Bag types of ReqBagInfo/ReqBagItemUpdate: 0 decorations, 1 fish.</summary>
        public const int DecorationBag = 0;
        public const int FishBag = 1;

        /// <summary>RoleAsset.category and MoneyShow.type of a reward: 1 currency, 2 decoration (bag 0),
        /// 3 fish (bag 1).</summary>
        public const int CurrencyReward = 1;
        public const int DecorationReward = 2;
        public const int FishReward = 3;

        /// <summary>Condition types counted per day (all but the fish book 5, the current stage 11 and the
        /// dragon fragments 14), set back to 0 when a day begins.</summary>
        static readonly int[] lastingConditions = { 5, 11, 14 };

        public string AccountId;
        public string Token;
        public string Uuid;
        public string Name;
        public readonly List<string> Binds = new List<string>();

        /// <summary>What a new player starts with.</summary>
        public readonly Currency Currency = new Currency { Gold = 1000, Diamond = 50 };
        public int Vitality = 20;
        /// <summary>The tutorial step reached (ReqFinishGuide): a new player starts at step 1, 0 would skip it.</summary>
        public int GuideId = 1;
        /// <summary>Rooms unlocked; 0 until the first ReqExhibitionRoomUnlock.</summary>
        public int Room;
        public readonly Dictionary<int, int> SkillLevels = new Dictionary<int, int>();

        public int NewestExhibitionId;
        public readonly List<ResExhibitionInfo> Exhibitions = new List<ResExhibitionInfo>();
        public readonly List<int> RoomRewardCollected = new List<int>();

        public readonly Dictionary<int, List<BagItemData>> Bags = new Dictionary<int, List<BagItemData>>
        {
            { DecorationBag, new List<BagItemData>() },
            { FishBag, new List<BagItemData>() }
        };

        public readonly List<GameConditionData> Conditions = new List<GameConditionData>();

        public readonly Dictionary<int, LotteryData> Lotteries = new Dictionary<int, LotteryData>();
        public readonly Dictionary<int, ResLotteryTurntable> Turntables = new Dictionary<int, ResLotteryTurntable>();

        public int SignCount;
        public int LastSignDay = -1;
        public readonly List<int> CharmRewardsCollected = new List<int>();
        public int DailyStarCollectedDay = -1;
        public int MissionRewardCollectedDay = -1;
        public int BestCharm;

        public long LastSeenMs;
        public long OfflineMinutes;
        public int OfflineGold;

        /// <summary>Open recharge orders: order id to good sn.</summary>
        public readonly Dictionary<string, int> Orders = new Dictionary<string, int>();

        /// <summary>The day (GameServer.Day) the daily counters belong to.</summary>
        public int Day = -1;
        int lastUid;

        public string NewUid()
        {
            lastUid++;
            return AccountId + "-" + lastUid;
        }

        /// <summary>Adds <paramref name="amount"/> (negative takes) of currency <paramref name="id"/>: the ids
        /// 100 to 116 in the field order of Currency, diamond (109) after fish gold. False for an unknown id or
        /// when the balance would drop below 0; nothing changes then.</summary>
        public bool AddCurrency(int id, long amount)
        {
            long now;
            switch (id)
            {
                case 100: now = Currency.Gold; break;
                case 101: now = Currency.Bus; break;
                case 102: now = Currency.Concert; break;
                case 103: now = Currency.Shears; break;
                case 104: now = Currency.OilDrum; break;
                case 105: now = Currency.WaterTank; break;
                case 106: now = Currency.TimePause; break;
                case 107: now = Currency.DeepWaterBomb; break;
                case 108: now = Currency.FishGold; break;
                case 109: now = Currency.Diamond; break;
                case 110: now = Currency.Bait; break;
                case 111: now = Currency.Fishnet; break;
                case 112: now = Currency.ElectricBomb; break;
                case 113: now = Currency.AdFreeCoupons; break;
                case 114: now = Currency.Flyer; break;
                case 115: now = Currency.ExchangeCoupons; break;
                case 116: now = Currency.Points; break;
                default: return false;
            }
            long value = now + amount;
            if (value < 0)
                return false;
            switch (id)
            {
                case 100: Currency.Gold = value; break;
                case 101: Currency.Bus = (int)value; break;
                case 102: Currency.Concert = (int)value; break;
                case 103: Currency.Shears = (int)value; break;
                case 104: Currency.OilDrum = (int)value; break;
                case 105: Currency.WaterTank = (int)value; break;
                case 106: Currency.TimePause = (int)value; break;
                case 107: Currency.DeepWaterBomb = (int)value; break;
                case 108: Currency.FishGold = value; break;
                case 109: Currency.Diamond = value; break;
                case 110: Currency.Bait = (int)value; break;
                case 111: Currency.Fishnet = (int)value; break;
                case 112: Currency.ElectricBomb = (int)value; break;
                case 113: Currency.AdFreeCoupons = (int)value; break;
                case 114: Currency.Flyer = (int)value; break;
                case 115: Currency.ExchangeCoupons = (int)value; break;
                case 116: Currency.Points = (int)value; break;
            }
            return true;
        }

        public static bool IsCurrency(int id) => id >= 100 && id <= 116;

        public ResHumanInfo HumanInfo()
        {
            ResHumanInfo info = new ResHumanInfo
            {
                Uuid = Uuid,
                AccountId = AccountId,
                Name = Name,
                Avatar = "",
                Currency = Currency.Clone(),
                GuideId = GuideId,
                Room = Room,
                Vitality = Vitality,
                OfflineMinutes = OfflineMinutes,
                OfflineGold = OfflineGold
            };
            foreach (KeyValuePair<int, int> skill in SkillLevels)
                info.Skills.Add(new SkillData { SkillType = skill.Key, SkillLevel = skill.Value });
            info.Binds.AddRange(Binds);
            return info;
        }

        public BagItemData BagItem(int bagType, string uuid)
        {
            return Bags.TryGetValue(bagType, out List<BagItemData> bag) ? bag.FirstOrDefault(b => b.Uuid == uuid) : null;
        }

        /// <summary>Puts <paramref name="count"/> of an item in a bag: fish go onto the fish's one entry,
        /// every decoration gets an entry (and uuid) of its own. Returns the entry.</summary>
        public BagItemData AddToBag(int bagType, int itemId, int count)
        {
            List<BagItemData> bag = Bags[bagType];
            BagItemData entry = bagType == FishBag ? bag.FirstOrDefault(b => b.ItemId == itemId) : null;
            if (entry == null)
            {
                entry = new BagItemData { ItemId = itemId, Uuid = NewUid() };
                bag.Add(entry);
            }
            entry.ItemSum += count;
            entry.AvailableNum += count;
            return entry;
        }

        /// <summary>The counter of a condition, made (at 0) when new.</summary>
        public GameConditionData Condition(int type, int param)
        {
            GameConditionData data = Conditions.FirstOrDefault(c => c.ConditionType == type && c.ConditionParam == param);
            if (data == null)
            {
                data = new GameConditionData { ConditionType = type, ConditionParam = param };
                Conditions.Add(data);
            }
            return data;
        }

        public void Count(int type, int param, int increase, long nowMs)
        {
            GameConditionData data = Condition(type, param);
            data.Value += increase;
            data.UpdateTime = nowMs;
        }

        /// <summary>Sets the daily counters back when <paramref name="day"/> is not the day they belong to.</summary>
        public void BeginDay(int day)
        {
            if (Day == day)
                return;
            Day = day;
            foreach (GameConditionData data in Conditions)
            {
                if (!lastingConditions.Contains(data.ConditionType))
                    data.Value = 0;
            }
            foreach (LotteryData lottery in Lotteries.Values)
            {
                lottery.CurrentTimes = 0;
                lottery.CoolDownTime = 0;
            }
        }

        /// <summary>Charm: the charm value of every fish and decoration owned.</summary>
        public int Charm(Tables tables)
        {
            int charm = 0;
            foreach (BagItemData fish in Bags[FishBag])
            {
                FishRow row = tables.FishById(fish.ItemId);
                if (row != null)
                    charm += row.charmValue * fish.ItemSum;
            }
            foreach (BagItemData item in Bags[DecorationBag])
            {
                ItemRow row = tables.Item(item.ItemId);
                if (row != null)
                    charm += row.charmValue * item.ItemSum;
            }
            if (charm > BestCharm)
                BestCharm = charm;
            return charm;
        }
    }
}
