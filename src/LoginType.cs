/// <summary>
/// 账号体系
/// </summary>
public enum LoginType{ Guest, SDK ,Selection, Apple, Quit = Selection}

/// <summary>
/// sdk类型
/// </summary>
public enum SDKPlatform
{
    //未知
    None,
    //微信
    WeChat,
    //第三方
    SDKThird
}
