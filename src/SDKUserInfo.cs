/// <summary>
/// User data parsed from login JSON; ThirdSDKManager reads only userId and token.
/// </summary>
public class SDKUserInfo
{
    public string userId;
    public string userName;
    public string password;
    public string phone;
    public string email;
    public string userType;
    public string token;
    public string identityCard;
}
