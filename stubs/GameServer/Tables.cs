// Stand-in for the game server's data: the game's own tables (Resources/Data/*.json) plus the few rules the game never ships.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GameServerStub
{
    public class Drop
    {
        public int sn;
        public int value;
    }

    public class ItemRow
    {
        public int id;
        public int groupId;
        public int whetherShow;
        public int buyPrice2;
        public int charmValue;
    }

    public class FishRow
    {
        public int id;
        public int buyPrice2;
        public int charmValue;
    }

    public class FishShopRow
    {
        public int itemId;
        public int type;
        public Drop[] sell;
    }

    public class ExhibitionRow
    {
        public int id;
        public int unlockPrice;
        public int room;
        public Drop[] compose;
        public int[] ticketPrice;
        public int goldMax;
        public int rewardJinbi;
        public int rewardZuanshi;
        public int rewardZhuangshi;
    }

    public class RoomRow
    {
        public int id;
        public int unlockPrice;
        public int unlockRoom1;
        public int unlockFIshesNum;
        public int unlockOrnamentsNum;
        public int unlockDinosaursNum;
        public int rewardFish;
        public int rewardZhuangshi;
    }

    public class SkillRow
    {
        public int skillType;
        public int level;
        public int needMoney;
        public int needExhibition;
    }

    public class SignRow
    {
        public int id;
        public int jinbi;
        public int zuanshi;
        public int zhuangshipin;
        public int yuer;
        public int yuwang;
        public int diandan;
        public int yubi;
        public Drop[] fish;
    }

    public class MissionRow
    {
        public int id;
        public int group;
        public int sort;
        public int whetherShow;
        public int missionFunction;
        public int functionVariable;
        public int functionNum;
    }

    public class MissionRewardRow
    {
        public int id;
        public Drop[] reward;
    }

    public class MeiliRow
    {
        public int id;
        public int meilizhi;
        public Drop[] reward;
    }

    public class ActivityRow
    {
        public int id;
        public int playNum;
    }

    public class ConfigRow
    {
        public int id;
        public string configure;
    }

    /// <summary>Where a lottery's slots come from.</summary>
    public enum LotterySlots
    {
        /// <summary>The currency wheel of config 33 that LuckyWheelUI shows for the shop.</summary>
        Config33,
        /// <summary>The currency wheel of config 34 that LuckyWheelUI shows for sharing.</summary>
        Config34,
        /// <summary>Ten capsules, decorations and fish taken from the item and fish tables.</summary>
        Capsules
    }

    /// <summary>One lottery type: how often a day, the wait between draws and its slots.</summary>
    public class LotteryKind
    {
        public int TypeId;
        public int MaxTimes;
        public int CooldownSeconds;
        public LotterySlots Slots;

        public LotteryKind(int typeId, int maxTimes, int cooldownSeconds, LotterySlots slots)
        {
            TypeId = typeId;
            MaxTimes = maxTimes;
            CooldownSeconds = cooldownSeconds;
            Slots = slots;
        }
    }

    /// <summary>One recharge good; none is ever paid for, so none is ever delivered.</summary>
    public class GoodRow
    {
        public int Sn;
        public int Category;
        public int TabGroup;
        public int Sort;
        public string Name;
        public int Price;
        public int Diamonds;
        public int MaxBuy;

        public GoodRow(int sn, int category, int tabGroup, int sort, string name, int price, int diamonds, int maxBuy)
        {
            Sn = sn;
            Category = category;
            TabGroup = tabGroup;
            Sort = sort;
            Name = name;
            Price = price;
            Diamonds = diamonds;
            MaxBuy = maxBuy;
        }
    }

    public class Tables
    {
        public const int Gold = 100;
        public const int FishGold = 108;
        public const int Diamond = 109;

        /// <summary>Item group of the dinosaur bones that a room may ask for.</summary>
        public const int DinosaurGroup = 9;

        /// <summary>Lottery types the game asks for: 0 is LotteryUI (its type is never set), 1 the shop wheel,
        /// 2 the share wheel (ActivityType.Share), 4 the ad reward, 6 to 8 the capsule machines.</summary>
        public static readonly LotteryKind[] Lotteries =
        {
            new LotteryKind(0, 10, 0, LotterySlots.Config33),
            new LotteryKind(1, 5, 300, LotterySlots.Config33),
            new LotteryKind(2, 1, 0, LotterySlots.Config34),
            new LotteryKind(4, 5, 600, LotterySlots.Config34),
            new LotteryKind(6, 3, 0, LotterySlots.Capsules),
            new LotteryKind(7, 50, 0, LotterySlots.Capsules),
            new LotteryKind(8, 50, 0, LotterySlots.Capsules)
        };

        /// <summary>Recharge goods, all on DiamondShop's first tab (its second tab holds only gifts, category 2,
        /// which it never lists): diamonds (category 3), and the ad removals 100 and 101 that ShopUIDataManager
        /// looks for (category 1).</summary>
        public static readonly GoodRow[] Goods =
        {
            new GoodRow(1, 3, 1, 1, "60 diamonds", 6, 60, -1),
            new GoodRow(2, 3, 1, 2, "300 diamonds", 30, 300, -1),
            new GoodRow(3, 3, 1, 3, "680 diamonds", 68, 680, -1),
            new GoodRow(100, 1, 1, 4, "No ads for a month", 18, 0, 1),
            new GoodRow(101, 1, 1, 5, "No ads", 68, 0, 1)
        };

        /// <summary>Server settings asked for by ReqConfigQuery that the game's config table lacks
        /// (168: seconds between two ads).</summary>
        static readonly Dictionary<string, string> ServerConfigs = new Dictionary<string, string>
        {
            { "168", "30" }
        };

        public ItemRow[] Items;
        public FishRow[] Fish;
        public FishShopRow[] FishShop;
        public ExhibitionRow[] Exhibitions;
        public RoomRow[] Rooms;
        public SkillRow[] Skills;
        public SignRow[] Sign;
        public MissionRow[] Missions;
        public MissionRewardRow[] MissionRewards;
        public MeiliRow[] Meili;
        public ActivityRow[] Activities;
        public ConfigRow[] Configs;

        public Tables(string folder)
        {
            Items = Load<ItemRow>(folder, "ItemData", "item");
            Fish = Load<FishRow>(folder, "FishItemData", "fishItem");
            FishShop = Load<FishShopRow>(folder, "FishShopData", "fishShop");
            Exhibitions = Load<ExhibitionRow>(folder, "ExhibitionData", "exhibition").OrderBy(e => e.id).ToArray();
            Rooms = Load<RoomRow>(folder, "RoomData", "room");
            Skills = Load<SkillRow>(folder, "SkillData", "skill");
            Sign = Load<SignRow>(folder, "SignActivityData", "signActivity").OrderBy(s => s.id).ToArray();
            Missions = Load<MissionRow>(folder, "MissionData", "mission");
            MissionRewards = Load<MissionRewardRow>(folder, "MissionRewardData", "missionReward");
            Meili = Load<MeiliRow>(folder, "MeiliData", "meili");
            Activities = Load<ActivityRow>(folder, "ActivityData", "activity");
            Configs = Load<ConfigRow>(folder, "ConfigureData", "configure");
        }

        static T[] Load<T>(string folder, string name, string key)
        {
            string path = Path.Combine(folder, name + ".json");
            if (!File.Exists(path))
            {
                Console.Error.WriteLine("table not found: " + path);
                return new T[0];
            }
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
                return doc.RootElement.GetProperty(key).Deserialize<T[]>(options);
            }
        }

        public ItemRow Item(int id) => Items.FirstOrDefault(i => i.id == id);
        public FishRow FishById(int id) => Fish.FirstOrDefault(f => f.id == id);
        public ExhibitionRow Exhibition(int id) => Exhibitions.FirstOrDefault(e => e.id == id);
        public RoomRow Room(int id) => Rooms.FirstOrDefault(r => r.id == id);
        public MeiliRow MeiliById(int id) => Meili.FirstOrDefault(m => m.id == id);
        public LotteryKind Lottery(int typeId) => Lotteries.FirstOrDefault(l => l.TypeId == typeId);

        /// <summary>The exhibition that comes after <paramref name="id"/> in the table, or 0.</summary>
        public int NextExhibitionId(int id)
        {
            ExhibitionRow next = Exhibitions.FirstOrDefault(e => e.id > id);
            return next == null ? 0 : next.id;
        }

        /// <summary>The level a skill type starts at: the lowest level the table has for it, or -1.</summary>
        public int MinSkillLevel(int skillType)
        {
            SkillRow[] rows = Skills.Where(s => s.skillType == skillType).ToArray();
            return rows.Length == 0 ? -1 : rows.Min(s => s.level);
        }

        public SkillRow Skill(int skillType, int level) => Skills.FirstOrDefault(s => s.skillType == skillType && s.level == level);

        /// <summary>The diamond price of an item: its fish-shop row when that sells it for diamonds, else the
        /// item's (itemType 1: the fish's) buyPrice2. -1 for an item no table knows.</summary>
        public int DiamondPrice(int itemId, int itemType)
        {
            foreach (FishShopRow row in FishShop.Where(r => r.itemId == itemId && r.sell != null))
            {
                Drop price = row.sell.FirstOrDefault(d => d.sn == Diamond);
                if (price != null)
                    return price.value;
            }
            if (itemType == 1)
            {
                FishRow fish = FishById(itemId);
                return fish == null ? -1 : fish.buyPrice2;
            }
            ItemRow item = Item(itemId);
            return item == null ? -1 : item.buyPrice2;
        }

        public string Config(string key)
        {
            if (int.TryParse(key, out int id))
            {
                ConfigRow row = Configs.FirstOrDefault(c => c.id == id);
                if (row != null)
                    return row.configure;
            }
            return ServerConfigs.TryGetValue(key, out string value) ? value : null;
        }

        /// <summary>"sn,amount;sn,amount;" of a config row as drops.</summary>
        public List<Drop> ConfigDrops(int id)
        {
            List<Drop> drops = new List<Drop>();
            string text = Config(id.ToString());
            if (text == null)
                return drops;
            foreach (string part in text.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = part.Split(',');
                drops.Add(new Drop { sn = int.Parse(pair[0]), value = int.Parse(pair[1]) });
            }
            return drops;
        }

        /// <summary>Today's missions: the rows of one shown group, the groups taken in turn day by day.</summary>
        public List<MissionRow> MissionsOfDay(int day)
        {
            List<int> groups = Missions.Where(m => m.whetherShow != 0).Select(m => m.group).Distinct().OrderBy(g => g).ToList();
            if (groups.Count == 0)
                return new List<MissionRow>();
            int group = groups[day % groups.Count];
            return Missions.Where(m => m.whetherShow != 0 && m.group == group).OrderBy(m => m.sort).ToList();
        }

        /// <summary>Today's mission reward row, the rows taken in turn day by day.</summary>
        public MissionRewardRow MissionRewardOfDay(int day)
        {
            return MissionRewards.Length == 0 ? null : MissionRewards[day % MissionRewards.Length];
        }

        /// <summary>Things that can be won as one piece: the decorations (category 2) that the item table shows
        /// (whetherShow), other than dinosaur bones, then fish (category 3).</summary>
        public List<(int Category, int Sn)> Pieces()
        {
            List<(int Category, int Sn)> pieces = new List<(int Category, int Sn)>();
            foreach (ItemRow item in Items.Where(i => i.whetherShow != 0 && i.groupId != DinosaurGroup))
                pieces.Add((2, item.id));
            foreach (FishRow fish in Fish)
                pieces.Add((3, fish.id));
            return pieces;
        }
    }
}
