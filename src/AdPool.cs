/*
 * AdPool's constructor looks in the global server list for the AdInfoVO whose _platform is
 * "androidCodeIds" and stores it with the login server id and the ad type. IsLoading is static, so
 * every instance shares one flag.
 */
using UnityEngine;
using CALLEVIK.GameTracking;

/// <summary>
/// 因广告加载未成功就被调用播放出现的报错，所以加入广告池
/// </summary>
public class AdPool
{

    private const string adPlatform = "androidCodeIds";

    private string codeId;
    private string rewardAdName;
    private string mediaExtra;

    private static bool isLoading = false;

    public static bool IsLoading { get => isLoading; set => isLoading = value; }

    JTAdType adType;
    AdInfoVO adInfo;
    public AdInfoVO AdInfo => adInfo;
    string serverId;
    public string ServerId => serverId;


    public AdPool(JTAdType adType, int sn = 1)
    {
        // If several entries match, the last one wins; if none match, adInfo stays null.
        for(int i = 0; i < AquariumMainGame.Instance.serverList._adCodeIds.Count; i++)
        {
            if(AquariumMainGame.Instance.serverList._adCodeIds[i]._platform == adPlatform)
            {
                adInfo = AquariumMainGame.Instance.serverList._adCodeIds[i];
            }
        }

        serverId = AquariumMainGame.Instance.LoginInfo.serverId;

        this.adType = adType;
        DebugUtil.Log("广告ID：" + codeId);
        
    }

    public void PlayRwardAd()
    {
    }


    public void LoadRewardAd()
    {
        
    }

}
