/// <summary>
/// Values run 0, 1, 2 in the order of their comments.
/// </summary>
public enum GuessType
{
    //palm
    Bu,
    //scissor
    Jiando,
    //stone
    Shitou
}

public enum GuessResult
{
    Win,
    Loss,
    Tie
}

public enum Gender
{
    /// <summary>
    /// First member, so an unset Gender reads as UNKNOW.
    /// </summary>
    UNKNOW,
    MALE,
    FEMALE
}

public enum GuideType
{
    Click,
    Drag,
    MoveCamera,
    //跳出引导进入遮罩
    Skip,
    ShowDialog
}

public enum GameLoginType
{
      /// <summary>
      /// Develop is pinned at 1000 to stay clear of the sequential values 0 to 2.
      /// </summary>
      Guest = 0,
      Wechat,
      Selection,
      // 打包开发环境标志
      Develop = 1000
}

public enum WebLoginStatus
{
    MAINTAINING,
    SMOOTH,
    BUSY,
    FULL,
    WHITELIST
}

/// <summary>
/// 成就类型
/// </summary>
public enum GameConditionType
{
    //登录次数 --渔船渔yu 航行
    LoginCount = 1,
    //广告次数 --航行--载物
    AdCount,
    //收益金额 -- 渔船 -- 精神系统
    EarnCount,
    //抓鱼数量 --渔船-- 精神系统
    CatchFishCount,

    //图鉴记录数量--物品
    FishBookRecord,
    //展览操作   -- 载物
    ExhibitionOperation,
    //任务里的广告次数  -- 载物
    AdMissionCount,
    //每日打卡次数  -- 伙伴
    DailyStarCount,
    //关卡数量  -- 渔船 -- 伙伴
    StageCount,
    //每日任务次数  -- 载物任务
    MissionRewardCount,
    //当前关卡数
    CurrentStage,
    //串蛋大奖
    Chuandan,
    //收集金币
    CollectCoin,
    LongGame,
    LongGameNum,
    FanpaiGameNum
    
}
