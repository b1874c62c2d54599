/// <summary>
/// Maps five JTAdType values to fixed Chinese display names through a switch; every other type
/// falls through and gets the empty string the name starts as.
/// </summary>
public class JTAdName
{
    public static string GetAdName(JTAdType adType)
    {
        var name = "";
        switch (adType)
        {
            case JTAdType.AddEnergy:
                name = "关卡能量";
                break;
            case JTAdType.RandomShipAd:
                name = "随机船广告";
                break;
            case JTAdType.CurrencyKeep:
                name = "保险箱";
                break;
            case JTAdType.LongGameContinue:
                name = "继续挖龙";
                break;
            case JTAdType.Wazhuangshipin:
                name = "挖装饰品";
                break;
        }
        return name;
    }
}
