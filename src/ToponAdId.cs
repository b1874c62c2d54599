/*
 * InitIdDic fills the inherited idDic with the placement id strings for Gold and Diamond, using
 * only the Android entries.
 */
using UnityEngine;

public class ToponAdId : AdIdBase
{

    public override void InitIdDic()
    {
        InitAndroidAdId();
    }

    private void InitAndroidAdId()
    {
        //金币
        idDic.Add(JTAdType.Gold, "YOUR_TOPON_ANDROID_GOLD_PLACEMENT_ID");
        //钻石
        idDic.Add(JTAdType.Diamond, "YOUR_TOPON_ANDROID_DIAMOND_PLACEMENT_ID");

    }

    private void InitIOSAdId()
    {
        //金币
        idDic.Add(JTAdType.Gold, "YOUR_TOPON_IOS_GOLD_PLACEMENT_ID");
        //钻石
        idDic.Add(JTAdType.Diamond, "");
    }

}
