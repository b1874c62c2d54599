/// <summary>
/// Payment request fields that ThirdSDKManager.ToPay fills and serializes with JsonUtility for the
/// Android bridge; fields it does not set keep their default values.
/// </summary>
public class PayJsonData
{
    public int productPrice;
    public string gameOrderId;
    public string platAccountId;
    public string productId;
    public string platProductId;
    public string callbackApi;
    public string callbackInfo;
    public string signType;
    public string sign;
    public long orderTime;
    public string platToken;
    public string platOrderId;
    public string gameServerId;
    public string productName;
    public int goldNum;
    public string productDesc;
    public string produceCount;
    public string gameRoleId;
}
