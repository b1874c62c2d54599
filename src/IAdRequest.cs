/// <summary>
/// Ad backend contract: it initializes, then loads and plays rewarded ads chosen by JTAdType.
/// </summary>
public interface IAdRequest
{
    void Init();
    void LoadRewardAd(JTAdType adType);
    void PlayRewardAd(JTAdType adType);
}
