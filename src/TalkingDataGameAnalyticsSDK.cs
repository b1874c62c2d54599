/*
 * Static wrapper over the TalkingData game analytics SDK. One TDGAAccount is kept in a static
 * field: SetAccount creates it, and the name, type, gender and level setters do nothing until it
 * exists. Charge, reward, mission and item methods pass their arguments straight to the SDK
 * classes. The event region builds an event name, usually with a single key/value pair, and sends
 * it through MarkBaseMethod or MarkBaseMethodMulKeyValue. Both of these first re-run SetAccount
 * with the running game's UUId and server id, then log and send the event.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class TalkingDataGameAnalyticsSDK
{
    /// <summary>
    /// Null until SetAccount succeeds and again after ResetAccount; every account setter checks it
    /// first.
    /// </summary>
    static TDGAAccount account;

    /// <summary>
    /// Runs once, before the first use of any member; the method it calls has an empty body, so
    /// nothing further happens here.
    /// </summary>
    static TalkingDataGameAnalyticsSDK()
    {
        RegisterForRemoteNotificationTypes();
    }

    //游戏启动时调用
    public static void OnStart()
    {
        TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "lanmerix");
    }

    static void RegisterForRemoteNotificationTypes()
    {
    }

    // 更换账号时调用
    public static void ResetAccount()
    {
        // Only drops the local reference without calling the SDK, so the account setters return
        // early until SetAccount runs again.
        if (account != null)
        {
            account = null;
        }
    }

    //玩家登录时调用
    public static void SetAccount(string roleId, string serverId)
    {
        // An empty roleId leaves the field untouched, so any account set earlier stays in place.
        if (string.IsNullOrEmpty(roleId))
        {
            Debug.LogError("TalkingDataGameAnalyticsSDK/SetAccount()  roleId为空，请检查");
            return;
        }
        DebugUtil.Log("TalkingDataGameAnalyticsSDK:" + serverId);
        // Keeps the last 16 characters: a 20-character id loses its first 4, and ids of 16
        // characters or fewer pass unchanged.
        if (serverId.Length > 16)
        {
            serverId = serverId.Substring(serverId.Length - 16);
        }

        // Each call replaces the stored account with the one the SDK returns for this roleId.
        account = TDGAAccount.SetAccount(roleId);
        account.SetGameServer(serverId);
    }

    //玩家创建角色时调用
    public static void SetAccountName(string accountName)
    {
        if (account == null)
        {
            return;
        }

        // Same tail trimming as serverId: only the last 16 characters are sent.
        if (accountName.Length > 16)
        {
            accountName = accountName.Substring(accountName.Length - 16);
        }
        account.SetAccountName(accountName);
    }

    //玩家的账户类型，根据游戏自身情况，指定当前所登录的是何种类型的账户
    public static void SetAccountType(AccountType accountType)
    {
        if (account == null)
        {
            return;
        }
        account.SetAccountType(accountType);
    }

    //玩家的性别
    public static void SetGender()
    {
        // Always reports MALE. Does nothing until SetAccount has run.
        if (account == null)
        {
            return;
        }
        account.SetGender(Gender.MALE);
    }

    //玩家的等级
    public static void SetLevel(int level)
    {
        // The level is logged before the null check, so it appears in the log even when no account
        // is set and nothing is sent.
        DebugUtil.Log("TalkingDataGameAnalyticsSDK/SetLevel()  TD 设置游戏等级:" + level);
        if (account == null)
        {
            return;
        }
        account.SetLevel(level);
    }

    //游戏服调用完成的时刻调用. 
    //orderId : 订单号
    //iapId : 充值物品ID或名称（账号等级）
    //currencyAmount : 充值金额
    //currencyType : 货币类型 , default "CNY"
    //virtualCurrencyAmount : 虚拟商品的数量.  default 1000
    //paymentType : 支付类型 default "WeChat"
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount,
        string currencyType = "CNY", double virtualCurrencyAmount = 1000, string paymentType = "WeChat")
    {
        // Logged through the error channel with the ---打点--- tag, like the other event logs in
        // this class.
        DebugUtil.LogErrorFormat("---打点--- 充值：iapId：{0}，currencyAmount：{1}", iapId, currencyAmount);
        // When the caller omits them, the defaults are "CNY", 1000 and "WeChat".
        TDGAVirtualCurrency.OnChargeRequest(orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType);
    }

    //游戏服回复支付成功通知的时刻调用.  
    public static void OnChargeSuccess(string orderId)
    {
        TDGAVirtualCurrency.OnChargeSuccess(orderId);
    }


    //游戏中增加货币时调用，如：完成任务、金币增加时.  
    //virtualCurrencyAmount : 虚拟商品的数量
    //reason : 系统赠送时使用，方便数据分析
    public static void OnReward(double amount, string reason)
    {
        TDGAVirtualCurrency.OnReward(amount, reason);
    }

    //任务开始时调用  missionId :任务ID
    public static void OnBeginMission(string missionId)
    {
        TDGAMission.OnBegin(missionId);
    }

    //任务结束时调用  missionId :任务id
    public static void OnCompletedMission(string missionId)
    {
        TDGAMission.OnCompleted(missionId);
    }

    // 失败原因
    public static void OnFailedMission(string missionId, string failedCause)
    {
        TDGAMission.OnFailed(missionId, failedCause);
    }

    //物品购买时调用 
    //item : 物品名ID
    //itemNumber:  物品数量
    //priceInVirtualCurrency : 道具的虚拟价格（价格）
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
        TDGAItem.OnPurchase(item, itemNumber, priceInVirtualCurrency);
    }

    //物品使用时调用
    public static void OnUse(string item, int itemNumber)
    {
        TDGAItem.OnUse(item, itemNumber);
    }

    //游戏退出及切换账号调用
    static void OnEnd()
    {
        TalkingDataGA.OnEnd();
    }

    public static string GetDeviceId()
    {
       return  TalkingDataGA.GetDeviceId();
    }

    #region 打点
    /// <summary>
    /// 新广告
    /// </summary>
    public static void RewardAdPoint(string adName)
    {
        // Unlike most counters, the value is the current room id read from
        // AquariumMainGame.Instance, not a constant.
        MarkBaseMethod(string.Format("新广告：{0}", adName), "看广告时已解锁房间", string.Format("房间id：{0}", AquariumMainGame.Instance.RoomID));
    }

    //充值购买量
    public static void RechargeBuyCount(string itemName)
    {
        // Most counters send the constant 1 under a fixed key such as "adAmount", "amount" or
        // "Amount", so the tally of events per name gives the count.
        MarkBaseMethod(string.Format("充值：{0}", itemName), "adAmount", 1);
    }

    /// <summary>
    /// 解锁鱼缸
    /// </summary>
    public static void FinishBoothPoint(int fishTankId)
    {
        // {0:d2} pads to at least two digits: tank 7 gives "07号鱼缸", while tank 123 stays "123号鱼缸".
        MarkBaseMethod("解锁鱼缸：已解锁鱼缸汇总(详)", "当前全服已解锁鱼缸数据", string.Format("{0:d2}号鱼缸", fishTankId));
    }

    /// <summary>
    /// 解锁房间
    /// </summary>
    public static void UnlockHome(int homeId)
    {
        MarkBaseMethod(string.Format("解锁房间：{0:d2}号房间", homeId), "adAmount", 1);
    }

    //进入关卡捕鱼 
    public static void CatchFishCountOnFishStage(int stageId)
    {
        MarkBaseMethod(string.Format("新关卡：{0:d2}号关卡", stageId), "adAmount", 1);
    }

    //捕鱼总次数
    public static void CatchFishCount()
    {
        MarkBaseMethod("捕鱼总次数", "adAmount", 1);
    }

    //捕鱼搜索次数
    public static void SearchFishCount()
    {
        MarkBaseMethod("捕鱼搜索次数", "adAmount", 1);
    }

    public static void UsePropsCount(string propName)
    {
        MarkBaseMethod(string.Format("道具：{0}", propName), "adAmount", 1);
    }

    /// <summary>
    /// 潜艇解锁
    /// </summary>
    public static void ShipUnlock(string shipName)
    {
        MarkBaseMethod(string.Format("潜艇解锁：{0}", shipName), "adAmount", 1);
    }

    //潜艇升级  shipName：骑士、飞船、潜艇、火箭
    public static void ShipUpgrade(string shipName, int level)
    {
        // The ship name goes into the event name and the level into the value: level 3 gives
        // "等级03".
        MarkBaseMethod(string.Format("潜艇升级：{0}(详)", shipName), "升级情况", string.Format("等级{0:d2}", level));
    }

    //能量罐升级  type：1、2、3
    public static void EnergyUpgrade(int type, int level)
    {
        MarkBaseMethod(string.Format("能量罐升级：能量罐{0}(详)", type), "升级情况", string.Format("等级{0:d2}", level));
    }

    //分享 
    public static void ShareMark(string eventName)
    {
        MarkBaseMethod(string.Format("分享{0}次数", eventName), "amount", 1);
    }

    //放置装饰品总次数
    public static void WearDecorateMark()
    {
        MarkBaseMethod("装饰品：放置装饰品总次数", "amount", 1);
    }

    /// <summary>
    /// 鱼缸：观赏鱼数量达到100%
    /// </summary>
    /// <param name="ExihibitionId"></param>
    public static void ExihibitionClear(int ExihibitionId)
    {
        MarkBaseMethod(string.Format("鱼缸：{0}号鱼缸达到100%", ExihibitionId), "Amount", 1);
    }

    /// <summary>
    /// 鱼谱：领取奖励总次数 
    /// </summary>
    public static void FishBookAwardGet()
    {
        MarkBaseMethod("鱼谱：领取奖励总次数", "Amount", 1);
    }

    /// <summary>
    /// 管理界面：鱼_放置或替换 
    /// </summary>
    public static void OperateFishInManagerUI()
    {
        MarkBaseMethod("管理界面：鱼_放置或替换", "Amount", 1);
    }

    /// <summary>
    /// 管理界面：装饰品_放置或替换 
    /// </summary>
    public static void OperateDecorateInManagerUI()
    {
        MarkBaseMethod("管理界面：装饰品_放置或替换", "Amount", 1);
    }

    //管理界面：鱼_购买（详） 
    public static void BuyFishInManagerUI(int fishId)
    {
        MarkBaseMethod("管理界面：鱼_购买(详)", "汇总", "fishId：" + fishId);
    }

    //管理界面：装饰品_购买（详） 
    public static void BuyDecorationInManagerUI(ItemData itemData)
    {
        // The item type picks the event name, and the item's txt and id form the key, for example
        // "name，ID：5", with the value 1.
        MarkBaseMethod(string.Format("管理界面：装饰品_购买{0}格次数（详）", itemData.itemType), string.Format("{0}，ID：{1}", itemData.txt, itemData.id), 1);
    }

    public static void BuyDecorationInManagerUI_Coin()
    {
        MarkBaseMethod("管理界面：装饰品_金币购买次数（详）", "amount", 1);
    }

    public static void BuyDecorationInManagerUI_Duihuanquan()
    {
        MarkBaseMethod("管理界面：装饰品_兑换券购买次数（详）", "amount", 1);
    }

    //活动：小丑鱼测试活动关卡、龙虾测活动关卡、地狱围困活动关卡、森林大火活动关卡、VIP专享关卡：不同类型活动关卡的次数达标关卡一共五个，分别打点 
    public static void ActivityCount(string activeName)
    {
        MarkBaseMethod(string.Format("活动关卡：{0}活动关卡", activeName), "amount", 1);
    }

    //保险箱领取次数 
    public static void SafeBoxGetCount()
    {
        MarkBaseMethod("保险箱领取次数", "amount", 1);
    }

    /// <summary>
    /// 魅力值达标领取次数 
    /// </summary>
    public static void CharmGetCount()
    {
        MarkBaseMethod("魅力值达标领取次数", "amount", 1);
    }

    /// <summary>
    /// 任务领奖次数 
    /// </summary>
    public static void MissionGetCount()
    {
        MarkBaseMethod("任务领奖次数", "amount", 1);
    }

    //捕获观赏鱼（详） 
    public static void CatchTargetFishCount(int fishId)
    {
        MarkBaseMethod("捕获观赏鱼(详)", "汇总", "fishId：" + fishId);
    }

    //新手引导（详）
    public static void GuideMark(int step)
    {
        // d4 pads the step to four digits: step 5 is sent as "step：0005".
        MarkBaseMethod("新手引导(详)", "汇总", "step：" + step.ToString("d4"));
    }

    //高级孵化箱参与次数
    public static void HighIncubatorCount()
    {
        MarkBaseMethod("高级孵化箱参与次数", "amount", 1);
    }

    //神奇孵化箱参与次数
    public static void MiraculousIncubatorCount()
    {
        MarkBaseMethod("神奇孵化箱参与次数", "amount", 1);
    }

    //潜水艇转盘
    public static void ShipRandomCount()
    {
        MarkBaseMethod("潜水艇转盘", "amount", 1);
    }

    /// <summary>
    ///发放传单次数
    /// </summary>
    public static void FlyerCount()
    {
        MarkBaseMethod("发放传单次数", "amount", 1);
    }

    /// <summary>
    /// 事件打点
    /// </summary>
    public static void HitThiefCount()
    {
        MarkBaseMethod("事件：小偷", "amount", 1);
    }

    public static void HitStarCount()
    {
        MarkBaseMethod("事件：网红", "amount", 1);
    }

    public static void HitTheRichCount()
    {
        MarkBaseMethod("事件：土豪", "amount", 1);
    }

    /// <summary>
    /// 检查更新事件名下的事件数量
    /// </summary>
    /// <param name="name"></param>
    public static void EventCount(string name)
    {
        // The caller's string is used as the event name unchanged.
        MarkBaseMethod(name, "amount", 1);
    }

    /// <summary>
    /// 检测是否在同一天，不是更新key值
    /// </summary>
    /// <param name="key"></param>
    private static bool ISTheDay(string key)
    {
        // Compares only the day of the month, stored per UUId and key. The first call finds the
        // default 0, returns false and stores today's day.
        bool ret = false;
        var a = PlayerPrefs.GetInt("Key_Today" + AquariumMainGame.Instance.UUId + key, 0);
        ret = DateTime.Now.Day == a;
        if (!ret)
        {
            DebugUtil.LogErrorFormat("---打点---  {0} 换了一天，本地记录时间：{1}", key, a);
            DebugUtil.LogErrorFormat("---打点---  {0} 换了一天，现在时间：{1}", key, DateTime.Now.Day);
            // Storing today's day makes later calls on the same day return true.
            PlayerPrefs.SetInt("Key_Today" + AquariumMainGame.Instance.UUId + key, DateTime.Now.Day);
        }
        return ret;
    }

    //展台打点
    public static void OnExhibitionUpgrade(int level)
    {
        var dic = new Dictionary<string, object>();
        // Sent as a string, alongside the gold bucket, in one multi-key event.
        dic.Add("开启船等级", AquariumMainGame.Instance.CurPowerData.lv.ToString());
        dic.Add("金币数", GoldFactory());
        MarkBaseMethodMulKeyValue(string.Format("展台{0}级时各项数据", level), dic);
    }

    //向下取值，
    public static string GoldFactory()
    {
        var str = "";
        var gold = AquariumMainGame.Instance.Gold;
        // Upper bounds are inclusive: 5000 gives "0~5000", 5001 gives "5000~10000", 15000 gives
        // "10000~20000", and anything above 60000 gives "大于60000".
        if (gold >= 0 && gold <= 5000)
        {
            str = "0~5000";
        }
        else if (gold > 5000 && gold <= 10000)
        {
            str = "5000~10000";
        }
        else if (gold > 10000 && gold <= 20000)
        {
            str = "10000~20000";
        }
        else if (gold > 20000 && gold <= 30000)
        {
            str = "20000~30000";
        }
        else if (gold > 30000 && gold <= 40000)
        {
            str = "30000~40000";
        }
        else if (gold > 40000 && gold <= 50000)
        {
            str = "40000~50000";
        }
        else if (gold > 50000 && gold <= 60000)
        {
            str = "50000~60000";
        }
        else
        {
            str = "大于60000";
        }
        return str;
    }

    //打点方法
    private static void MarkBaseMethod(string enventName, string key, object value)
    {
        // Runs before every event and needs AquariumMainGame.Instance and its LoginInfo to be set.
        // Each call creates the account again; an empty UUId only logs an error, and the event is
        // still sent.
        SetAccount(AquariumMainGame.Instance.UUId, AquariumMainGame.Instance.LoginInfo.serverId);
        DebugUtil.LogErrorFormat("---打点--- enventName：{0}，key：{1}，value：{2}", enventName, key, value);
        Dictionary<string, object> dic = new Dictionary<string, object>();
        // Wraps the single key/value pair in a dictionary because the SDK call takes a dictionary
        // of parameters.
        dic.Add(key, value);
        TalkingDataGA.OnEvent(enventName, dic);
    }

    private static void MarkBaseMethodMulKeyValue(string enventName, Dictionary<string, object> eventDic)
    {
        // Same account refresh as MarkBaseMethod; the caller's dictionary is passed to the SDK as
        // it is.
        SetAccount(AquariumMainGame.Instance.UUId, AquariumMainGame.Instance.LoginInfo.serverId);
        DebugUtil.LogErrorFormat("---打点---MarkBaseMethodMulKeyValue enventName：{0}", enventName);
        TalkingDataGA.OnEvent(enventName, eventDic);
    }

    #endregion

}
