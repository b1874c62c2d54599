// Stand-in for the game server's counters and events: game conditions, sign-in, daily star, daily missions, rewards, ranking.
using System;
using System.Collections.Generic;
using System.Linq;
using Protobuf;

namespace GameServerStub
{
    public partial class GameServer
    {
        /// <summary>729 ReqGameConditionQuery -> ResGameConditionQuery: the counters asked for (param -1: every
        /// param of the type) that exist.</summary>
        Reply ConditionQuery(PlayerState p, ReqGameConditionQuery req)
        {
            ResGameConditionQuery res = new ResGameConditionQuery();
            foreach (GameConditionId id in req.Conditions)
            {
                foreach (GameConditionData data in p.Conditions)
                {
                    if (data.ConditionType == id.ConditionType && (id.ConditionParam == -1 || data.ConditionParam == id.ConditionParam))
                        res.ConditionDatas.Add(data.Clone());
                }
            }
            return Ok(res);
        }

        /// <summary>731 ReqGameConditionUpdate: adds Increasement to the counter -> ResGameConditionUpdate.</summary>
        Reply ConditionUpdate(PlayerState p, ReqGameConditionUpdate req)
        {
            if (req.Condition == null)
                return Fail(Status.Invalid);
            p.Count(req.Condition.ConditionType, req.Condition.ConditionParam, req.Increasement, NowMs());
            GameConditionData data = p.Condition(req.Condition.ConditionType, req.Condition.ConditionParam);
            return Ok(new ResGameConditionUpdate { ConditionData = data.Clone() });
        }

        /// <summary>The sign-in day to show: positive when it can be taken today, negative when it was taken
        /// today (SignActivityUI), counting the SignActivityData rows round.</summary>
        int SignKey(PlayerState p)
        {
            int days = tables.Sign.Length;
            if (days == 0)
                return 0;
            if (p.LastSignDay == Today())
                return -((p.SignCount - 1) % days + 1);
            return p.SignCount % days + 1;
        }

        /// <summary>753 ReqEventLoginRewardInfo -> ResEventLoginRewardInfo.</summary>
        Reply LoginRewardInfo(PlayerState p)
        {
            return Ok(new ResEventLoginRewardInfo { RewardKey = SignKey(p), ResetTime = NextDayMs() });
        }

        /// <summary>755 ReqEventLoginRewardCollect: today's SignActivityData row, once a day
        /// -> ResEventLoginRewardCollect; status 1 if taken today.</summary>
        Reply LoginRewardCollect(PlayerState p)
        {
            int key = SignKey(p);
            if (key <= 0)
                return Fail(key == 0 ? Status.Invalid : Status.AlreadyDone);
            SignRow row = tables.Sign[key - 1];
            p.SignCount++;
            p.LastSignDay = Today();
            ResEventLoginRewardCollect res = new ResEventLoginRewardCollect();
            (int currency, int amount)[] money =
            {
                (Tables.Gold, row.jinbi), (Tables.Diamond, row.zuanshi), (Tables.FishGold, row.yubi),
                (110, row.yuer), (111, row.yuwang), (112, row.diandan)
            };
            foreach ((int currency, int amount) in money)
            {
                if (amount > 0)
                    res.Prizes.Add(Show(Grant(p, PlayerState.CurrencyReward, currency, amount)));
            }
            if (row.zhuangshipin > 0)
                res.Prizes.Add(Show(Grant(p, PlayerState.DecorationReward, row.zhuangshipin, 1)));
            foreach (Drop fish in row.fish ?? new Drop[0])
                res.Prizes.Add(Show(Grant(p, PlayerState.FishReward, fish.sn, fish.value)));
            return Ok(res);
        }

        /// <summary>Today's daily-star reward: the pieces (decorations, then fish) taken in turn day by day; the
        /// stars needed are activity 1's playNum (the activity DailyStarUI describes).</summary>
        ResEventDailyStar DailyStar()
        {
            int day = Today();
            ResEventDailyStar star = new ResEventDailyStar { DailyId = day, NextResetTime = NextDayMs() };
            ActivityRow activity = tables.Activities.FirstOrDefault(a => a.id == 1);
            star.Star = activity == null ? 1 : activity.playNum;
            List<(int Category, int Sn)> pieces = tables.Pieces();
            if (pieces.Count > 0)
            {
                (int category, int sn) = pieces[RotationDayOrToday() % pieces.Count];
                star.Rewards.Add(new RoleAsset { Category = category, Sn = sn, Quantity = 1, UniqueId = "" });
            }
            return star;
        }

        /// <summary>767 ReqEventDailyStar -> ResEventDailyStar.</summary>
        Reply EventDailyStar(PlayerState p)
        {
            return Ok(DailyStar());
        }

        /// <summary>783 ReqMissionList -> ResMissionList: today's missions, and as reward the fish named by today's
        /// MissionRewardData row (DailyMissionUINew reads Rewards[0].Sn as both) followed by that row's rewards.</summary>
        Reply MissionList(PlayerState p)
        {
            ResMissionList res = new ResMissionList();
            foreach (MissionRow mission in tables.MissionsOfDay(RotationDayOrToday()))
                res.MissionIds.Add(mission.id);
            MissionRewardRow reward = tables.MissionRewardOfDay(RotationDayOrToday());
            if (reward != null)
            {
                res.Rewards.Add(new RoleAsset { Category = PlayerState.FishReward, Sn = reward.id, Quantity = 1, UniqueId = "" });
                foreach (Drop drop in reward.reward ?? new Drop[0])
                {
                    if (CategoryOf(drop.sn) != 0)
                        res.Rewards.Add(new RoleAsset { Category = CategoryOf(drop.sn), Sn = drop.sn, Quantity = drop.value, UniqueId = "" });
                }
            }
            return Ok(res);
        }

        /// <summary>763 ReqMissionRewardStatus -> ResMissionRewardStatus: what was taken (type 1 charm rewards
        /// ever, 2 today's daily star, 3 today's missions).</summary>
        Reply MissionRewardStatus(PlayerState p, ReqMissionRewardStatus req)
        {
            ResMissionRewardStatus res = new ResMissionRewardStatus { TypeId = req.TypeId };
            switch (req.TypeId)
            {
                case 1:
                    res.Collected.AddRange(p.CharmRewardsCollected);
                    break;
                case 2:
                    if (p.DailyStarCollectedDay == Today())
                        res.Collected.Add(p.DailyStarCollectedDay);
                    break;
                case 3:
                    if (p.MissionRewardCollectedDay == Today())
                        res.Collected.Add(0);
                    break;
                default:
                    return Fail(Status.Invalid);
            }
            return Ok(res);
        }

        /// <summary>
        /// 765 ReqMissionRewardCollect -> ResMissionRewardCollect, each reward once: type 1 a charm (MeiliData)
        /// reward once the best charm reaches it; type 2 today's daily star once its stars (condition 8, param 1)
        /// are reached; type 3 today's mission reward once every mission of today is done. Status 1 if taken,
        /// 2 if not reached.
        /// </summary>
        Reply MissionRewardCollect(PlayerState p, ReqMissionRewardCollect req)
        {
            ResMissionRewardCollect res = new ResMissionRewardCollect
            {
                TypeId = req.TypeId,
                MissionId = req.MissionId,
                CollectType = req.CollectType,
                DeliveryEnabled = req.DeliveryEnabled
            };
            int today = Today();
            switch (req.TypeId)
            {
                case 1:
                    MeiliRow meili = tables.MeiliById(req.MissionId);
                    if (meili == null)
                        return Fail(Status.Invalid);
                    if (p.CharmRewardsCollected.Contains(meili.id))
                        return Fail(Status.AlreadyDone);
                    p.Charm(tables);
                    if (p.BestCharm < meili.meilizhi)
                        return Fail(Status.NotEnough);
                    p.CharmRewardsCollected.Add(meili.id);
                    foreach (Drop drop in meili.reward ?? new Drop[0])
                        AddReward(res, GrantDrop(p, drop));
                    break;
                case 2:
                    ResEventDailyStar star = DailyStar();
                    if (req.MissionId != star.DailyId)
                        return Fail(Status.Invalid);
                    if (p.DailyStarCollectedDay == today)
                        return Fail(Status.AlreadyDone);
                    if (p.Condition(8, 1).Value < star.Star)
                        return Fail(Status.NotEnough);
                    p.DailyStarCollectedDay = today;
                    foreach (RoleAsset reward in star.Rewards)
                        res.Rewards.Add(Grant(p, reward.Category, reward.Sn, (int)reward.Quantity));
                    break;
                case 3:
                    if (p.MissionRewardCollectedDay == today)
                        return Fail(Status.AlreadyDone);
                    foreach (MissionRow mission in tables.MissionsOfDay(RotationDayOrToday()))
                    {
                        if (p.Condition(mission.missionFunction, mission.functionVariable).Value < mission.functionNum)
                            return Fail(Status.NotEnough);
                    }
                    MissionRewardRow row = tables.MissionRewardOfDay(RotationDayOrToday());
                    if (row == null)
                        return Fail(Status.Invalid);
                    p.MissionRewardCollectedDay = today;
                    res.Rewards.Add(Grant(p, PlayerState.FishReward, row.id, 1));
                    foreach (Drop drop in row.reward ?? new Drop[0])
                        AddReward(res, GrantDrop(p, drop));
                    break;
                default:
                    return Fail(Status.Invalid);
            }
            return Ok(res);
        }

        static void AddReward(ResMissionRewardCollect res, RoleAsset reward)
        {
            if (reward != null)
                res.Rewards.Add(reward);
        }

        /// <summary>761 ReqRankList (type 1, charm) -> ResRankList: every player of this server by charm.</summary>
        Reply RankList(PlayerState p, ReqRankList req)
        {
            if (req.RankType != 1)
                return Fail(Status.Invalid);
            List<(PlayerState Player, int Charm)> ranked = players.Select(x => (x, x.Charm(tables))).OrderByDescending(x => x.Item2).ToList();
            int mine = ranked.FindIndex(x => x.Player == p);
            int best = players.Count(x => x.BestCharm > p.BestCharm) + 1;
            ResRankList res = new ResRankList
            {
                RankType = req.RankType,
                Mine = new RankData { Score = ranked[mine].Charm, Rank = mine + 1 },
                MyBest = new RankData { Score = p.BestCharm, Rank = best },
                NextRefreshTime = NextDayMs()
            };
            for (int i = 0; i < ranked.Count && i < 50; i++)
                res.Items.Add(RankItem(ranked[i].Player, ranked[i].Charm, i + 1));
            for (int i = Math.Max(0, mine - 2); i < ranked.Count && i <= mine + 2; i++)
                res.NearMeItems.Add(RankItem(ranked[i].Player, ranked[i].Charm, i + 1));
            return Ok(res);
        }

        static RankItem RankItem(PlayerState player, int charm, int rank)
        {
            return new RankItem
            {
                Human = new HumanSimpleInfo { Uuid = player.Uuid, Name = player.Name, Avatar = "", Room = player.Room },
                Data = new RankData { Score = charm, Rank = rank }
            };
        }
    }
}
