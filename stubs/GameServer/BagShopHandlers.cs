// Stand-in for the game server's bag and shop commands: the bags, diamond buys and recharge orders (never paid).
using System.Collections.Generic;
using System.Linq;
using Protobuf;

namespace GameServerStub
{
    public partial class GameServer
    {
        /// <summary>737 ReqBagInfo (also sent with no body: bag 0) -> ResBagInfo.</summary>
        Reply BagInfo(PlayerState p, ReqBagInfo req)
        {
            if (!p.Bags.ContainsKey(req.BagType))
                return Fail(Status.Invalid);
            ResBagInfo res = new ResBagInfo { BagType = req.BagType };
            foreach (BagItemData item in p.Bags[req.BagType])
                res.Items.Add(item.Clone());
            return Ok(res);
        }

        /// <summary>
        /// 739 ReqBagItemUpdate -> ResBagItemUpdate with the changed entry. With a uuid: that entry's count
        /// changes by ItemSum (0 only moves it to Exhibition/Hall); without: ItemSum of the item goes into the
        /// bag (a fish onto its entry, a decoration as a new entry), or out of it when negative.
        /// </summary>
        Reply BagItemUpdate(PlayerState p, ReqBagItemUpdate req)
        {
            if (!p.Bags.TryGetValue(req.BagType, out List<BagItemData> bag))
                return Fail(Status.Invalid);
            BagItemData entry;
            if (!string.IsNullOrEmpty(req.Uuid))
            {
                entry = p.BagItem(req.BagType, req.Uuid);
                if (entry == null)
                    return Fail(Status.Invalid);
                if (entry.ItemSum + req.ItemSum < 0)
                    return Fail(Status.NotEnough);
                entry.ItemSum += req.ItemSum;
                entry.AvailableNum += req.ItemSum;
                entry.Exhibition = req.Exhibition;
                entry.Hall = req.Hall;
            }
            else if (req.ItemSum < 0)
            {
                entry = bag.FirstOrDefault(b => b.ItemId == req.ItemId && b.ItemSum >= -req.ItemSum);
                if (entry == null)
                    return Fail(Status.NotEnough);
                entry.ItemSum += req.ItemSum;
                entry.AvailableNum += req.ItemSum;
            }
            else if (req.ItemSum > 0)
            {
                if (tables.Item(req.ItemId) == null && tables.FishById(req.ItemId) == null)
                    return Fail(Status.Invalid);
                entry = p.AddToBag(req.BagType, req.ItemId, req.ItemSum);
            }
            else
            {
                return Fail(Status.Invalid);
            }
            if (entry.ItemSum <= 0)
                bag.Remove(entry);
            return Ok(new ResBagItemUpdate { Items = entry.Clone(), BagType = req.BagType });
        }

        /// <summary>749 ReqItemBuy: pays the item's diamond price -> ResItemBuy. The game then puts the item in
        /// the bag itself with 739, so this does not.</summary>
        Reply ItemBuy(PlayerState p, ReqItemBuy req)
        {
            int price = tables.DiamondPrice(req.ItemId, req.ItemType);
            if (price < 0)
                return Fail(Status.Invalid);
            if (!p.AddCurrency(Tables.Diamond, -price))
                return Fail(Status.NotEnough);
            return Ok(new ResItemBuy { ItemId = req.ItemId, ItemType = req.ItemType });
        }

        static RechargeGood Good(GoodRow row)
        {
            RechargeGood good = new RechargeGood
            {
                RechargeGoodSn = row.Sn,
                Stock = -1,
                NextResetTime = -1,
                BuyTimes = 0,
                ProductCategory = row.Category,
                Visibility = true,
                Sort = row.Sort,
                Name = row.Name,
                Icon = row.Sn,
                ShowIconBg = 0,
                ShowDesc = "-1",
                CostShow = row.Price.ToString(),
                ItemDesc = row.Name,
                Google = "good" + row.Sn,
                Ios = "good" + row.Sn,
                Lock = false,
                MaxBuy = row.MaxBuy,
                TabGroup = row.TabGroup,
                SellInApple = true,
                SellInAndroid = true,
                Recoverable = false
            };
            if (row.Diamonds > 0)
                good.Content.Add(new MoneyShow { Type = PlayerState.CurrencyReward, Currency = Tables.Diamond, Amount = row.Diamonds, UniqueId = "" });
            good.Cost.Add(new MoneyShow { Type = 0, Currency = 0, Amount = row.Price, UniqueId = "" });
            return good;
        }

        /// <summary>711 (no body) -> ResRechargeList. Nothing is ever paid, so nothing was bought or is waiting
        /// to be delivered.</summary>
        Reply RechargeList(PlayerState p)
        {
            ResRechargeList res = new ResRechargeList { TotalRecharge = 0 };
            foreach (GoodRow row in Tables.Goods)
            {
                res.Goods.Add(Good(row));
            }
            return Ok(res);
        }

        /// <summary>713 ReqRechargeBuy: opens an order for the payment SDK (its amount in cents, as JTSDKManager reads it) -> ResRechargeBuy.</summary>
        Reply RechargeBuy(PlayerState p, ReqRechargeBuy req)
        {
            GoodRow row = Tables.Goods.FirstOrDefault(g => g.Sn == req.ItemSn);
            if (row == null)
                return Fail(Status.Invalid);
            lastOrder++;
            string orderId = p.AccountId + "-" + lastOrder;
            p.Orders[orderId] = row.Sn;
            OrderParam order = new OrderParam
            {
                Amount = row.Price * 100,
                GameOrderId = orderId,
                PlatAccountId = p.AccountId,
                ProductId = "good" + row.Sn,
                PlatProductId = "good" + row.Sn,
                GameServerId = ServerId,
                ProductName = row.Name,
                OrderTime = NowMs(),
                GoldNum = row.Diamonds
            };
            return Ok(new ResRechargeBuy { ItemSn = row.Sn, OrderId = orderId, ExtraParam = order });
        }

        /// <summary>717 ReqRechargeBuyNotice: the server has no payment to confirm, so the order is closed as
        /// unpaid -> ResRechargeBuyNotice (Success false).</summary>
        Reply RechargeBuyNotice(PlayerState p, ReqRechargeBuyNotice req)
        {
            if (!p.Orders.Remove(req.OrderId))
                return Fail(Status.Invalid);
            return Ok(new ResRechargeBuyNotice { OrderId = req.OrderId, Success = false });
        }

        /// <summary>715 ReqRechargeBuyResult: an unpaid order delivers nothing -> ResRechargeBuyResult with no
        /// good and no prizes.</summary>
        Reply RechargeBuyResult(PlayerState p, ReqRechargeBuyResult req)
        {
            if (!p.Orders.TryGetValue(req.OrderId, out int sn))
                return Fail(Status.Invalid);
            return Ok(new ResRechargeBuyResult { ItemSn = sn, OrderId = req.OrderId, PlatOrderId = "" });
        }
    }
}
