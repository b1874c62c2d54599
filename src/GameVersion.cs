/// <summary>
/// Holds fixed constants for version, platform, channel and agent, and builds the remote URLs from
/// them. The server list, maintenance notice and version-info URLs all start from the private base
/// url plus the SDKPlatform segment, so changing SDKPlatform or Version moves all three. The last
/// three properties are fixed request templates whose numbered placeholders are filled in
/// elsewhere.
/// </summary>
public static class GameVersion
{
    public const int PlaybackVersion = 1;
    public const string Version = "1.0";
    public const string Branch = "";

    public const string SDKPlatform = "lanmerix";
    public const string SDKChannel = "wechat"; //输入你的分包标识名
    public const string PayChanel = "apple"; //输入你的分包标识名
    public const string Agent = "develop";
    public const string App = "YOUR_APP_KEY";

    /// <summary>
    /// Shared base for the three version URLs below; it is private, so every URL has to be built
    /// through one of those properties.
    /// </summary>
    private const string url = "https://game-version.example/game-version/king-of-the-sea";

    public static string ServerListJsonURL
    {
        // Branch is appended after a dash only when set: with it empty this is
        // ".../lanmerix/1.0/version.json"; with "b" it is ".../lanmerix/1.0-b/version.json".
        get { return $"{url}/{SDKPlatform}/{Version}" + (string.IsNullOrEmpty(Branch) ? "" : "-") + $"{Branch}/version.json"; }
    }

    public static string MaintainNoticeURL
    {
        // Same path as ServerListJsonURL without the file name, so the result ends in a slash and
        // names a folder rather than a file.
        get { return $"{url}/{SDKPlatform}/{Version}" + (string.IsNullOrEmpty(Branch) ? "" : "-") + $"{Branch}/"; }
    }

    public static string VersionInfoURL
    {
        get { return $"{url}/{SDKPlatform}/client-versions" + (string.IsNullOrEmpty(Branch) ? "" : "-") + ".json"; }
    }

    public const string wechatChanel = "wechat";
    public const string guestChanel = "guest";
    public const string appleChanel = "apple";

    public static string WXGetTokenURL
    {
        get { return "https://api.weixin.qq.com/sns/oauth2/access_token?appid=YOUR_WECHAT_APP_ID&secret=YOUR_WECHAT_APP_SECRET&code={0}&grant_type=authorization_code"; }
    }

    public static string WXRefreshTokenURL
    {
        // {0} takes the refresh token; this template carries only the app id.
        get { return "https://api.weixin.qq.com/sns/oauth2/refresh_token?appid=YOUR_WECHAT_APP_ID&grant_type=refresh_token&refresh_token={0}"; }
    }

    public static string WXUserData
    {
        // Placeholders are filled in order: {0} is the access token and {1} the openid.
        get { return "https://api.weixin.qq.com/sns/userinfo?access_token={0}&openid={1}"; }
    }
}
