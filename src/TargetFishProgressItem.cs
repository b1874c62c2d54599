/*
 * Draws one row of target-fish progress: Init shows the fish icon, optional quest text and a
 * caught/total counter, and passes the fish id to the callback when the fish is missing from the
 * table or its count is reached. DoScaleIcon pulses the row to 1.2 and back.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class TargetFishProgressItem : MonoBehaviour
{
    [SerializeField] Image imgIcon;
    [SerializeField]Text txtWave;
    [SerializeField] Text txtProgress;
    int fishId;

    public int FishId { get => fishId; }
    public Transform IconTrans => imgIcon.transform;

    public void Init(int fishId, int remainNum, Action<int> clearCallBack)
    {
        this.fishId = fishId;
        FishItemData fishItem = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(fishId);
        if (fishItem == null)
        {
            clearCallBack?.Invoke(fishId);
            return;
        }
        
        // remainNum counts fish still needed: with fishNum 5 and remainNum 2 the text shows 3/5
        // with the 3 colored; remainNum 0 gives 5/5 and fires clearCallBack.
        int hadCatchedNum = fishItem.fishNum - remainNum;
        imgIcon.sprite = Utility.LoadFromResource<Sprite>(fishItem.icon);
        if (fishItem.questDesc > 0)
        {
            txtWave.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishItem.questDesc);
        }
        else
        {
            txtWave.text = "";
        }

        txtProgress.text = StringUtility.GetColorStr("25F774", hadCatchedNum) + "/" + fishItem.fishNum;
        if (hadCatchedNum >= fishItem.fishNum)
        {
            clearCallBack?.Invoke(fishId);
        }
    }

    public void DoScaleIcon()
    {
        transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).SetLoops(2, LoopType.Yoyo);
    }
}
