/*
 * Supplies the gold-ad settings to AdManagerBase: cooldown from LastUseBusTime, remaining uses
 * from AddGolddNum and unlock level from config 37. The reward equals the current exhibition's
 * investmentFunds.
 */
using System;

public class AddGoldAdManager : AdManagerBase
{
    protected override void OnStart()
    {
    }
    protected override long InitCountDownTime()
    {
        return AquariumMainGame.Instance.LastUseBusTime;
    }
    protected override string InitNumLimmit()
    {
        if (AquariumMainGame.Instance.AddGolddNum > 0)
        {
            return string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(77), AquariumMainGame.Instance.AddGolddNum);
        }
        return DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(259);
    }
    protected override string InitAddNum()
    {
        // The reward is read fresh from the current exhibition on each call; with no data an empty
        // string is shown.
        ExhibitionData data = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(AquariumMainGame.Instance.CurExhibitionInfo.ExhibitionId);
        if (data != null)
        {
            return data.investmentFunds.ToString();
        }
        return "";
    }
    protected override int UnLockLevel()
    {
        // -1 marks the level as not yet loaded, so config is parsed once and cached.
        if (unlockLevel == -1)
        {
            unlockLevel = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(37).configure);
        }
        return unlockLevel;
    }
    protected override int AdNum()
    {
        return AquariumMainGame.Instance.AddGolddNum;
    }
    protected override void AdPlayComplete(bool result, Action callback)
    {
        if (result)
        {
            int num = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(AquariumMainGame.Instance.CurExhibitionInfo.ExhibitionId).investmentFunds;
            // LastUseBusTime is stamped after the change completes, which restarts the cooldown
            // the red dot also checks; a failed ad skips the callback.
            AquariumMainGame.Instance.RequestMoneyChange(100, num, () =>
            {
                AquariumMainGame.Instance.LastUseBusTime = TimeManager.Instance.CurUnixTime;
                callback?.Invoke();
            });
        }
    }
    private int unlockLevel = -1;
}
