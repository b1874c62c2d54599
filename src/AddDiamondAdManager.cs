/*
 * Supplies the diamond-ad settings to AdManagerBase: cooldown from LastAddDiamondTime, remaining
 * uses from AddDiamondNum, and the reward and unlock level from config. A watched ad triggers a
 * money change of that reward.
 */
using System;

public class AddDiamondAdManager : AdManagerBase
{
    protected override void OnStart()
    {
        num = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(115).configure);
    }
    protected override long InitCountDownTime()
    {
        return AquariumMainGame.Instance.LastAddDiamondTime;
    }
    protected override string InitNumLimmit()
    {
        if (AquariumMainGame.Instance.AddDiamondNum > 0)
        {
            return string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(76), AquariumMainGame.Instance.AddDiamondNum);
        }
        return DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(259);
    }
    protected override string InitAddNum()
    {
        // -1 marks the value as not yet loaded, so it is read from config on first use if OnStart
        // has not run.
        if (num == -1)
        {
            num = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(115).configure);
        }
        return num.ToString();
    }
    protected override int UnLockLevel()
    {
        if (unlockLevel == -1)
        {
            unlockLevel = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(110).configure);
        }
        return unlockLevel;
    }
    protected override int AdNum()
    {
        return AquariumMainGame.Instance.AddDiamondNum;
    }
    protected override void AdPlayComplete(bool result, Action callback)
    {
        if (result)
        {
            // LastAddDiamondTime is stamped only after the money change completes, which restarts
            // the cooldown the red dot checks; callback is never invoked when the ad failed.
            AquariumMainGame.Instance.RequestMoneyChange(109, num, () =>
            {
                AquariumMainGame.Instance.LastAddDiamondTime = TimeManager.Instance.CurUnixTime;
                callback?.Invoke();
            });
        }
    }
    private int num = -1;
    private int unlockLevel = -1;
}
