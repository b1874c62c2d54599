// Stand-in for the game server's exhibition commands: unlock, fill, list, rooms and the room reward.
using System.Linq;
using Protobuf;

namespace GameServerStub
{
    public partial class GameServer
    {
        /// <summary>The exhibition's stored info (null if the player has none), with the room rewards the
        /// replies carry.</summary>
        static ResExhibitionInfo FindExhibition(PlayerState p, int id)
        {
            ResExhibitionInfo info = p.Exhibitions.FirstOrDefault(e => e.ExhibitionId == id);
            if (info != null)
            {
                info.RoomRewardCollected.Clear();
                info.RoomRewardCollected.AddRange(p.RoomRewardCollected);
            }
            return info;
        }

        /// <summary>609 ReqExhibitionUnlock: the exhibition after the newest one, paid with its unlockPrice in gold
        /// -> ResExhibitionUnlock; status 1 if it is unlocked already.</summary>
        Reply ExhibitionUnlock(PlayerState p, ReqExhibitionUnlock req)
        {
            ExhibitionRow row = tables.Exhibition(req.ExhibitionId);
            if (row == null)
                return Fail(Status.Invalid);
            ResExhibitionInfo info = FindExhibition(p, req.ExhibitionId);
            if ((info != null && info.Unlock) || req.ExhibitionId < p.NewestExhibitionId)
                return Fail(Status.AlreadyDone);
            if (req.ExhibitionId != tables.NextExhibitionId(p.NewestExhibitionId))
                return Fail(Status.Invalid);
            if (!p.AddCurrency(Tables.Gold, -row.unlockPrice))
                return Fail(Status.NotEnough);
            if (info == null)
            {
                info = new ResExhibitionInfo { ExhibitionId = req.ExhibitionId };
                p.Exhibitions.Add(info);
            }
            info.Unlock = true;
            p.NewestExhibitionId = req.ExhibitionId;
            return Ok(new ResExhibitionUnlock { Info = FindExhibition(p, req.ExhibitionId).Clone(), Currency = p.Currency.Clone() });
        }

        /// <summary>
        /// 619 ReqExhibitionUpdate -> ResExhibitionInfo. ItemNum puts fish into (or takes them out of, when
        /// negative) slot ItemIndex; ExhibitionId 0 (the catch game) means the newest exhibition and counts the
        /// catch (GameConditionType.CatchFishCount), otherwise the fish come from the fish bag where it holds them
        /// free, else they are bought in the exhibition's shop (whose gold goes in the 705 sent beside it). Extras
        /// place (+1) or take back (-1) decorations of the decoration bag by uuid. Status 2 when a decoration put in
        /// is not free in the bag, 4 when the exhibition is not unlocked.
        /// </summary>
        Reply ExhibitionUpdate(PlayerState p, ReqExhibitionUpdate req)
        {
            int id = req.ExhibitionId != 0 ? req.ExhibitionId : p.NewestExhibitionId;
            if (tables.Exhibition(id) == null)
                return Fail(Status.Invalid);
            ResExhibitionInfo info = p.Exhibitions.FirstOrDefault(e => e.ExhibitionId == id && e.Unlock);
            if (info == null)
                return Fail(Status.Invalid);
            foreach (ExhibitionExtraUpdate extra in req.Extras.Where(x => x.ItemNum > 0))
            {
                BagItemData owned = p.BagItem(PlayerState.DecorationBag, extra.Uuid);
                if (owned == null || owned.ItemId != extra.ItemId || owned.AvailableNum <= 0)
                    return Fail(Status.NotEnough);
            }
            if (req.ItemId != 0 && req.ItemNum != 0)
            {
                ExhibitionItem item = info.Items.FirstOrDefault(i => i.Id == req.ItemId && i.Index == req.ItemIndex);
                if (item == null)
                {
                    if (req.ItemNum < 0)
                        return Fail(Status.Invalid);
                    item = new ExhibitionItem { Id = req.ItemId, Index = req.ItemIndex };
                    info.Items.Add(item);
                }
                item.Num += req.ItemNum;
                if (item.Num <= 0)
                    info.Items.Remove(item);
                if (req.ExhibitionId != 0)
                {
                    BagItemData fish = p.Bags[PlayerState.FishBag].FirstOrDefault(b => b.ItemId == req.ItemId);
                    if (fish != null && fish.AvailableNum >= req.ItemNum)
                        fish.AvailableNum -= req.ItemNum;
                }
                else if (req.ItemNum > 0)
                {
                    p.Count(4, 0, req.ItemNum, NowMs());
                }
            }
            int hall = tables.Exhibition(id).room;
            foreach (ExhibitionExtraUpdate extra in req.Extras)
            {
                BagItemData bagItem = p.BagItem(PlayerState.DecorationBag, extra.Uuid);
                if (extra.ItemNum > 0)
                {
                    info.ExtraItems.Add(new ExhibitionExtraItem { Id = extra.ItemId, Num = extra.ItemNum, Index = extra.ItemIndex, Uuid = extra.Uuid });
                    if (bagItem != null)
                    {
                        bagItem.Exhibition = id;
                        bagItem.Hall = hall;
                        bagItem.AvailableNum = 0;
                    }
                }
                else if (extra.ItemNum < 0)
                {
                    ExhibitionExtraItem placed = info.ExtraItems.FirstOrDefault(x => x.Uuid == extra.Uuid && x.Id == extra.ItemId);
                    if (placed != null)
                        info.ExtraItems.Remove(placed);
                    if (bagItem != null)
                    {
                        bagItem.Exhibition = 0;
                        bagItem.Hall = 0;
                        bagItem.AvailableNum = bagItem.ItemSum;
                    }
                }
            }
            return Ok(FindExhibition(p, id).Clone());
        }

        /// <summary>735 ReqExhibitionInfoList -> ResExhibitionInfoList.</summary>
        Reply ExhibitionInfoList(PlayerState p)
        {
            ResExhibitionInfoList res = new ResExhibitionInfoList { NewestExhibitionId = p.NewestExhibitionId };
            foreach (ResExhibitionInfo info in p.Exhibitions)
                res.Exhibitions.Add(FindExhibition(p, info.ExhibitionId).Clone());
            res.RoomRewardCollected.AddRange(p.RoomRewardCollected);
            return Ok(res);
        }

        /// <summary>747 (no body): unlocks the next room when the player meets its table row (gold unlockPrice,
        /// charm unlockRoom1, fish, ornaments and dinosaur bones owned) and pays its price -> ResExhibitionRoomUnlock.
        /// Status 1 when no room is left.</summary>
        Reply RoomUnlock(PlayerState p)
        {
            RoomRow row = tables.Room(p.Room + 1);
            if (row == null)
                return Fail(Status.AlreadyDone);
            int fish = p.Bags[PlayerState.FishBag].Sum(b => b.ItemSum);
            int ornaments = 0;
            int dinosaurs = 0;
            foreach (BagItemData item in p.Bags[PlayerState.DecorationBag])
            {
                ItemRow itemRow = tables.Item(item.ItemId);
                if (itemRow != null && itemRow.groupId == Tables.DinosaurGroup)
                    dinosaurs += item.ItemSum;
                else
                    ornaments += item.ItemSum;
            }
            p.Charm(tables);
            if (p.BestCharm < row.unlockRoom1 || fish < row.unlockFIshesNum || ornaments < row.unlockOrnamentsNum || dinosaurs < row.unlockDinosaursNum)
                return Fail(Status.NotEnough);
            if (!p.AddCurrency(Tables.Gold, -row.unlockPrice))
                return Fail(Status.NotEnough);
            p.Room = row.id;
            return Ok(new ResExhibitionRoomUnlock { Room = p.Room });
        }

        /// <summary>757 ReqExhibitionRewardCollect (RewardType 1): a room's reward, its rewardFish and
        /// rewardZhuangshi, once per room and at most for the room after the last one unlocked
        /// -> ResExhibitionRewardCollect; status 1 if taken already. Any other RewardType: the exhibition's reward
        /// (ExhibitionCollect).</summary>
        Reply ExhibitionRewardCollect(PlayerState p, ReqExhibitionRewardCollect req)
        {
            if (req.RewardType != 1)
                return ExhibitionCollect(p, req);
            RoomRow row = tables.Room(req.RoomId);
            if (req.RewardType != 1 || row == null || req.RoomId > p.Room + 1)
                return Fail(Status.Invalid);
            if (p.RoomRewardCollected.Contains(req.RoomId))
                return Fail(Status.AlreadyDone);
            p.RoomRewardCollected.Add(req.RoomId);
            ResExhibitionRewardCollect res = new ResExhibitionRewardCollect
            {
                RewardType = req.RewardType,
                ExhibitionId = req.ExhibitionId,
                RoomId = req.RoomId
            };
            if (row.rewardFish > 0)
                res.Rewards.Add(Grant(p, PlayerState.FishReward, row.rewardFish, 1));
            if (row.rewardZhuangshi > 0)
                res.Rewards.Add(Grant(p, PlayerState.DecorationReward, row.rewardZhuangshi, 1));
            return Ok(res);
        }

        /// <summary>757 for an exhibition (the goal list's row): once every fish of its compose is placed, its reward
        /// once, the one the row shows (rewardJinbi gold, else rewardZuanshi diamonds, else the decoration
        /// rewardZhuangshi) -> ResExhibitionRewardCollect; status 2 while a fish is missing, 1 if taken already.</summary>
        Reply ExhibitionCollect(PlayerState p, ReqExhibitionRewardCollect req)
        {
            ExhibitionRow row = tables.Exhibition(req.ExhibitionId);
            ResExhibitionInfo info = FindExhibition(p, req.ExhibitionId);
            if (row == null)
                return Fail(Status.Invalid);
            if (info == null || row.compose.Any(f => info.Items.Where(i => i.Id == f.sn).Sum(i => i.Num) < f.value))
                return Fail(Status.NotEnough);
            if (info.RewardCollected)
                return Fail(Status.AlreadyDone);
            info.RewardCollected = true;
            ResExhibitionRewardCollect res = new ResExhibitionRewardCollect { RewardType = req.RewardType, ExhibitionId = req.ExhibitionId };
            if (row.rewardJinbi > 0)
                res.Rewards.Add(Grant(p, PlayerState.CurrencyReward, Tables.Gold, row.rewardJinbi));
            else if (row.rewardZuanshi > 0)
                res.Rewards.Add(Grant(p, PlayerState.CurrencyReward, Tables.Diamond, row.rewardZuanshi));
            else if (row.rewardZhuangshi > 0)
                res.Rewards.Add(Grant(p, PlayerState.DecorationReward, row.rewardZhuangshi, 1));
            return Ok(res);
        }
    }
}
