/*
 * Abstract MonoBehaviour that AdManager finds on its GameObject and calls in the order Init, then
 * LoadRewardAd and PlayRewardAd.
 */
using UnityEngine;

public abstract class AdSdkManagerBase : MonoBehaviour, IAdRequest
{
    public abstract AdIdBase AdId { get; }

    public abstract void Init();

    public abstract void LoadRewardAd(JTAdType adType);

    public abstract void PlayRewardAd(JTAdType adType);
}
