/// <summary>
/// Role details that ThirdSDKManager serializes to JSON for its pay and role calls.
/// </summary>
public class SDKRoleInfo
{
    public string uid;
    public string serverId;
    public string serverName;
    public string roleId;
    public string roleName;
    public string roleLevel;
    public string roleVip;
}
