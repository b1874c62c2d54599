// Stand-in for the game server's lottery commands: the list of draws left, the turntables and the draw.
using System.Collections.Generic;
using Protobuf;

namespace GameServerStub
{
    public partial class GameServer
    {
        /// <summary>The turntables handed out and not drawn yet, by token (a token names its player); a player may
        /// hold several of one type, as each screen asks for its own.</summary>
        readonly Dictionary<string, (PlayerState Player, ResLotteryTurntable Table)> turntables = new Dictionary<string, (PlayerState Player, ResLotteryTurntable Table)>();

        /// <summary>The player's count for a lottery type, made when first asked for.</summary>
        static LotteryData LotteryOf(PlayerState p, LotteryKind kind)
        {
            if (!p.Lotteries.TryGetValue(kind.TypeId, out LotteryData data))
            {
                data = new LotteryData { TypeId = kind.TypeId, MaxTimes = kind.MaxTimes };
                p.Lotteries[kind.TypeId] = data;
            }
            data.ResetTime = NextDayMs();
            return data;
        }

        /// <summary>The slots of a lottery type, group 1 upwards, one prize each.</summary>
        List<LotteryTurntableItem> Slots(LotteryKind kind)
        {
            List<LotteryTurntableItem> slots = new List<LotteryTurntableItem>();
            if (kind.Slots == LotterySlots.Capsules)
            {
                List<(int Category, int Sn)> pieces = tables.Pieces();
                for (int i = 0; i < 10 && pieces.Count > 0; i++)
                {
                    (int category, int sn) = pieces[(i + kind.TypeId) % pieces.Count];
                    slots.Add(Slot(i + 1, category, sn, 1));
                }
            }
            else
            {
                List<Drop> drops = tables.ConfigDrops(kind.Slots == LotterySlots.Config33 ? 33 : 34);
                for (int i = 0; i < drops.Count; i++)
                    slots.Add(Slot(i + 1, PlayerState.CurrencyReward, drops[i].sn, drops[i].value));
            }
            return slots;
        }

        static LotteryTurntableItem Slot(int group, int category, int sn, int amount)
        {
            LotteryTurntableItem slot = new LotteryTurntableItem { Group = group };
            slot.Prizes.Add(new RoleAsset { Category = category, Sn = sn, Quantity = amount, UniqueId = "" });
            return slot;
        }

        /// <summary>719 ReqLotteryList -> ResLotteryList: every lottery type with today's draws.</summary>
        Reply LotteryList(PlayerState p)
        {
            ResLotteryList res = new ResLotteryList();
            foreach (LotteryKind kind in Tables.Lotteries)
                res.Lotteries.Add(LotteryOf(p, kind).Clone());
            return Ok(res);
        }

        /// <summary>759 ReqLotteryTurntable -> ResLotteryTurntable: the slots and a new token for one draw.</summary>
        Reply LotteryTurntable(PlayerState p, ReqLotteryTurntable req)
        {
            LotteryKind kind = tables.Lottery(req.TypeId);
            if (kind == null)
                return Fail(Status.Invalid);
            ResLotteryTurntable table = new ResLotteryTurntable { TypeId = kind.TypeId, Token = p.NewUid() };
            table.TurntableItems.AddRange(Slots(kind));
            turntables[table.Token] = (p, table);
            return Ok(table.Clone());
        }

        /// <summary>
        /// 721 ReqLotteryDraw: picks one slot of the turntable that the token names (one handed out to this player
        /// for this type and not drawn yet) or, with no token, of the type's slots; gives its prize and counts the
        /// draw -> ResLotteryDraw. Status 2 when no draw is left today or the wait between draws is not over.
        /// </summary>
        Reply LotteryDraw(PlayerState p, ReqLotteryDraw req)
        {
            LotteryKind kind = tables.Lottery(req.TypeId);
            if (kind == null)
                return Fail(Status.Invalid);
            List<LotteryTurntableItem> slots;
            if (string.IsNullOrEmpty(req.TurntableToken))
            {
                slots = Slots(kind);
            }
            else
            {
                if (!turntables.TryGetValue(req.TurntableToken, out var issued) || issued.Player != p || issued.Table.TypeId != kind.TypeId)
                    return Fail(Status.Invalid);
                slots = new List<LotteryTurntableItem>(issued.Table.TurntableItems);
            }
            if (slots.Count == 0)
                return Fail(Status.Invalid);
            LotteryData lottery = LotteryOf(p, kind);
            long now = NowMs();
            if (lottery.CurrentTimes >= lottery.MaxTimes || lottery.CoolDownTime > now)
                return Fail(Status.NotEnough);
            LotteryTurntableItem won = slots[Random.Next(slots.Count)];
            if (!string.IsNullOrEmpty(req.TurntableToken))
                turntables.Remove(req.TurntableToken);
            lottery.CurrentTimes++;
            lottery.CoolDownTime = now + kind.CooldownSeconds * 1000L;
            ResLotteryDraw res = new ResLotteryDraw
            {
                TypeId = kind.TypeId,
                Lottery = lottery.Clone(),
                TurntableGroup = won.Group,
                Token = req.TurntableToken
            };
            foreach (RoleAsset prize in won.Prizes)
                res.Prizes.Add(Show(Grant(p, prize.Category, prize.Sn, (int)prize.Quantity)));
            return Ok(res);
        }
    }
}
