// Stand-in for the game server's account commands: login, bind, guide, money, skills, offline reward, vitality, config.
using System;
using System.Linq;
using Protobuf;

namespace GameServerStub
{
    public partial class GameServer
    {
        /// <summary>501 ReqPlayerLogin (account id and token from the login API) -> ResHumanInfo; status 3 for a
        /// client version below this server's.</summary>
        Reply PlayerLogin(ReqPlayerLogin req)
        {
            PlayerState p = players.FirstOrDefault(x => x.AccountId == req.Account);
            if (p == null || p.Token != req.Password)
                return Fail(Status.Invalid);
            if (!Version.TryParse(req.ClientVersion, out Version version) || version < Version.Parse(ClientVersion))
                return Fail(Status.VersionRefused);
            long now = NowMs();
            p.BeginDay(Today());
            if (p.LastSeenMs > 0)
            {
                long minutes = (now - p.LastSeenMs) / 60000;
                if (minutes >= 1)
                {
                    p.OfflineMinutes = minutes;
                    p.OfflineGold = OfflineGold(p, minutes);
                }
            }
            p.LastSeenMs = now;
            // GameConditionType.LoginCount
            p.Count(1, 0, 1, now);
            return Ok(p.HumanInfo());
        }

        /// <summary>Gold earned while away, as visitors pay online: a minute of each unlocked exhibition that holds
        /// fish or decorations brings the ticket price of its progress (the fish placed of those its compose asks
        /// for, in tenths), up to the exhibition's goldMax; an empty exhibition earns nothing.</summary>
        int OfflineGold(PlayerState p, long minutes)
        {
            long gold = 0;
            foreach (ResExhibitionInfo info in p.Exhibitions.Where(e => e.Unlock && (e.Items.Count > 0 || e.ExtraItems.Count > 0)))
            {
                ExhibitionRow row = tables.Exhibition(info.ExhibitionId);
                if (row == null || row.ticketPrice == null || row.ticketPrice.Length == 0)
                    continue;
                int wanted = row.compose == null ? 0 : row.compose.Sum(c => c.value);
                float progress = wanted == 0 ? 0 : Math.Min(1f, (float)info.Items.Sum(i => i.Num) / wanted);
                int ticket = row.ticketPrice[Math.Min((int)(progress * 10), row.ticketPrice.Length - 1)];
                gold += Math.Min(minutes * ticket, row.goldMax);
            }
            return (int)Math.Min(gold, int.MaxValue);
        }

        /// <summary>503 ReqPlayerBind (an SDK account) -> ResPlayerBind; status 1 when that SDK account belongs to
        /// another player, 2 when this player is already bound to that SDK.</summary>
        Reply PlayerBind(PlayerState p, ReqPlayerBind req)
        {
            string key = req.Agent + ":" + req.Account;
            if (logins.TryGetValue(key, out PlayerState owner) && owner != p)
                return Fail(Status.AlreadyDone);
            if (p.Binds.Contains(req.Agent))
                return Fail(Status.AlreadyBound);
            logins[key] = p;
            p.Binds.Add(req.Agent);
            return Ok(new ResPlayerBind
            {
                UniqueId = p.AccountId,
                Token = p.Token,
                TokenExpired = NowMs() + 30 * DayMs,
                Agent = req.Agent
            });
        }

        /// <summary>ReqFinishGuide: records the guide step; the reply has no body.</summary>
        Reply FinishGuide(PlayerState p, ReqFinishGuide req)
        {
            p.GuideId = req.GuideId;
            return Ok(null);
        }

        /// <summary>705 ReqMoneyChange: adds the amount (negative takes) to the currency -> ResHumanInfo.</summary>
        Reply MoneyChange(PlayerState p, ReqMoneyChange req)
        {
            if (!PlayerState.IsCurrency(req.Currency))
                return Fail(Status.Invalid);
            if (!p.AddCurrency(req.Currency, req.Amount))
                return Fail(Status.NotEnough);
            if (req.Currency == Tables.Gold && req.Amount > 0)
            {
                // GameConditionType.EarnCount
                p.Count(3, 0, (int)Math.Min(req.Amount, int.MaxValue), NowMs());
            }
            return Ok(p.HumanInfo());
        }

        /// <summary>707 ReqSkillUpgrade (the game sends a ResSkillUpgrade, the same fields): pays the next level's
        /// needMoney in gold -> ResSkillUpgrade with the new level and gold.</summary>
        Reply SkillUpgrade(PlayerState p, ReqSkillUpgrade req)
        {
            if (!p.SkillLevels.TryGetValue(req.SkillType, out int level))
                level = tables.MinSkillLevel(req.SkillType);
            if (level < 0)
                return Fail(Status.Invalid);
            SkillRow next = tables.Skill(req.SkillType, level + 1);
            if (next == null)
                return Fail(Status.AlreadyDone);
            if (p.NewestExhibitionId < next.needExhibition)
                return Fail(Status.NotEnough);
            if (!p.AddCurrency(Tables.Gold, -next.needMoney))
                return Fail(Status.NotEnough);
            p.SkillLevels[req.SkillType] = next.level;
            return Ok(new ResSkillUpgrade { SkillType = req.SkillType, SkillLevel = next.level, Money = p.Currency.Gold });
        }

        /// <summary>709 ReqOfflineRewardCollect: marks the offline gold taken (the game adds it itself and syncs it
        /// with 705) -> ResOfflineRewardCollect.</summary>
        Reply OfflineRewardCollect(PlayerState p)
        {
            if (p.OfflineGold <= 0)
                return Fail(Status.AlreadyDone);
            p.OfflineGold = 0;
            p.OfflineMinutes = 0;
            return Ok(new ResOfflineRewardCollect());
        }

        /// <summary>751 ReqVitalityUpdate: adds the change (negative spends) -> ResVitalityUpdate.</summary>
        Reply VitalityUpdate(PlayerState p, ReqVitalityUpdate req)
        {
            int vitality = p.Vitality + req.VitalityChangeValue;
            if (vitality < 0)
                return Fail(Status.NotEnough);
            p.Vitality = vitality;
            return Ok(new ResVitalityUpdate { VitalityChangeValue = req.VitalityChangeValue, Vitality = vitality });
        }

        /// <summary>781 ReqConfigQuery -> ResConfigQuery with the keys the server knows.</summary>
        Reply ConfigQuery(ReqConfigQuery req)
        {
            ResConfigQuery res = new ResConfigQuery();
            foreach (string key in req.Keys)
            {
                string value = tables.Config(key);
                if (value != null)
                    res.Entries.Add(new ConfigEntry { Key = key, Value = value });
            }
            return Ok(res);
        }
    }
}
