/*
 * Keeps a local copy of the player's game-condition counters and keeps it in step with the server.
 * The constructor sends two requests without waiting. One fetches the next daily reset time. The
 * other queries every GameConditionType, replaces the whole list with the reply and raises
 * OnConditionChanged for each entry. RequestGameConditionUpdate sends an increment and merges the
 * returned counter into the list. CheckDate has to be polled: once the stored reset time has
 * passed, it reloads the reset time, all counters and the mission list.
 */
using Protobuf;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameConditionDataManager
{
    /// <summary>
    /// Assigned only when a query response succeeds, so it stays null until then; the update
    /// response and GetGameConditionData both expect it to be filled.
    /// </summary>
    private List<GameConditionData> conditions;//玩家数据的游戏条件集
    /// <summary>
    /// Raised once for each counter after a full query, and once for each counter changed or added
    /// by an update.
    /// </summary>
    public Action<GameConditionData> OnConditionChanged;
    /// <summary>
    /// Setting the property raises OnMissionCopleteChange every time, even when the value does not
    /// change.
    /// </summary>
    public bool MissionComplete
    {
        get { return missionComplete; }
        set
        {
            missionComplete = value;
            if (OnMissionCopleteChange != null)
                OnMissionCopleteChange();
        }
    }
    private bool missionComplete;
    public Action OnMissionCopleteChange;//任务完成状态通知
    /// <summary>
    /// 要重置的时间，当这个值为0时表示已经重置，不为0表示还未重置
    /// </summary>
    private long resetTime;

    public void CheckDate()
    {
        // Fires once the reset time is at least 1500 ms behind TimeManager.CurMillisecond; e.g.
        // resetTime 1,000,000 fires at 1,001,500 or later.
        if (resetTime != 0 && TimeManager.Instance.CurMillisecond - resetTime >= 1500)
        {
            // Cleared first so later calls do nothing until the new daily-star response stores the
            // next reset time.
            resetTime = 0;
            RequestEventDailyStar();
            RequestGameConditionQuery(null);
            AquariumMainGame.Instance.RequestMissionList();
        }
    }

    /// <summary>
    /// The two requests are not ordered; the callback runs only after a successful counter query.
    /// </summary>
    public GameConditionDataManager(Action callback)
    {
        resetTime = 0;
        RequestEventDailyStar();
        RequestGameConditionQuery(callback);  
    }

    /// <summary>
    /// 请求所有的游戏条件计数器
    /// </summary>
    /// <param name="callback"></param>
    public void RequestGameConditionQuery(Action callback)
    {
        ReqGameConditionQuery req = new ReqGameConditionQuery();
        // Asks for every enum value with param -1, so one request covers all condition types.
        foreach (GameConditionType type in Enum.GetValues(typeof(GameConditionType)))
        {
            req.Conditions.Add(new GameConditionId
            {
                ConditionType = (int)type,
                ConditionParam = -1
            });
        }
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(729, req,
                    (msg) => { ResponseGameCondition(msg, callback); });
       
    }

    private void ResponseGameCondition(ResponseMessage msg, Action callBack)
    {
        // On status 0 the list is replaced, not merged; any other status keeps the old list and
        // skips the callback.
        if (msg.status == 0)
        {
            ResGameConditionQuery resp = ResGameConditionQuery.Descriptor.Parser.ParseFrom(msg.data) as ResGameConditionQuery;
            conditions = new List<GameConditionData>();
            conditions.AddRange(resp.ConditionDatas);
            if (OnConditionChanged != null)
            {
                for (int i = 0; i < conditions.Count; i++)
                {
                    OnConditionChanged(conditions[i]);
                }
            }
            if (callBack != null)
            {
                callBack();
            }
        }
        else
        {
            DebugUtil.LogError(this.GetType() + "/ResponseGameCondition() 请求查询游戏条件计数器：" + msg.status);
        }
    }

    private void RequestEventDailyStar()
    {
        ReqEventDailyStar req = new ReqEventDailyStar();
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(767, req,
                    (msg) => { ResponseGameCondition(msg); });
    }

    /// <summary>
    /// Keeps only the next reset time from the reply; a failed status leaves resetTime unchanged.
    /// </summary>
    private void ResponseGameCondition(ResponseMessage msg)
    {
        if (msg.status == 0)
        {
            ResEventDailyStar resp = ResEventDailyStar.Descriptor.Parser.ParseFrom(msg.data) as ResEventDailyStar;
            resetTime = resp.NextResetTime;
        }
    }

    /// <summary>
    /// /请求更新游戏条件计数器
    /// </summary>
    /// <param name="conditionType"></param>
    /// <param name="id">id</param>
    /// <param name="callback"></param>
    public void RequestGameConditionUpdate(GameConditionType conditionType, int id, int num = 1, Action callback = null)
    {
        ReqGameConditionUpdate req = new ReqGameConditionUpdate
        {
            Condition = new GameConditionId { ConditionParam =id, ConditionType = (int)conditionType },
            Increasement = num
        };
        SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(731, req,
            (msg) => { ResponseGameConditionUpdate(msg, callback); });

    }

    /// <summary>
    /// Finds the returned counter by type and param. A match gets the new value; otherwise the
    /// counter is appended. The callback runs only on status 0.
    /// </summary>
    private void ResponseGameConditionUpdate(ResponseMessage msg, Action callback = null)
    {
        if (msg.status == 0)
        {
            ResGameConditionUpdate resp =ResGameConditionUpdate.Descriptor.Parser.ParseFrom(msg.data) as ResGameConditionUpdate;
            for (int i = 0; i < conditions.Count; i++)
            {
                if (conditions[i].ConditionType == resp.ConditionData.ConditionType
                    && conditions[i].ConditionParam == resp.ConditionData.ConditionParam)
                {
                    conditions[i].Value = resp.ConditionData.Value;
                    if (OnConditionChanged != null)
                    {
                        OnConditionChanged(conditions[i]);
                        // A change to type 7 also raises the event with the summed AdMissionCount
                        // total.
                        if (resp.ConditionData.ConditionType == 7)
                        {
                            OnConditionChanged(GetGameConditionData(GameConditionType.AdMissionCount,0));//任务条件计数通知
                        }
                       
                    }
                    if(callback!=null)
                        callback();
                    // Returns so the counter just matched is not appended again below.
                    return;
                }
            }
            conditions.Add(resp.ConditionData);
            if (OnConditionChanged != null)
            {
                OnConditionChanged(resp.ConditionData);
                if (resp.ConditionData.ConditionType == 7)
                {
                    OnConditionChanged(GetGameConditionData(GameConditionType.AdMissionCount,0));//任务条件计数通知
                }
            }
            if (callback != null)
                callback();
        }
      
    }

    /// <summary>
    /// 查询游戏条件计数器
    /// conditionParam在任务完成合请求方传-1
    /// </summary>
    /// <param name="conditionType">游戏条件Id（枚举）</param>
    /// <param name="conditionParam">参数id</param>
    /// <returns></returns>
    public GameConditionData GetGameConditionData(GameConditionType conditionType, int conditionParam)
    {
        //同一类不同参数的求和用于任务条件触发
        if (conditionType == GameConditionType.AdMissionCount&&conditionParam==0)
        {
            // AdMissionCount with param 0 builds a new object holding the sum over all params; for
            // example, entries 2 and 3 give 5. This total is never stored in the list.
            List<GameConditionData> target = conditions.FindAll((GameConditionData condition) =>
            {
                return condition.ConditionType == (int)conditionType;
            });
            int valu = 0;
            for (int i = 0; i < target.Count; i++)
            {
                valu += target[i].Value;
            }

            return new GameConditionData()
            {
                ConditionType = (int)conditionType,
                ConditionParam = conditionParam,
                Value = valu
            };
        }
        // Any other pair returns the cached entry itself, or null when none matches.
        return conditions.Find((GameConditionData condition) =>
        {
            return condition.ConditionType == (int)conditionType && condition.ConditionParam == conditionParam;
        });
    }
}
