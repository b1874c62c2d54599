/*
 * Lights a red dot on the fish book when any fish is pending, and recomputes it each time the main
 * UI opens.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FishBookRedPoint : MonoBehaviour
{
    [SerializeField] GameObject gob_redPoint;

    void Start()
    {
        UIWindowManager.Instance.OnMainUIOpen += OnMainUIOpen;
    }

    /// <summary>
    /// A fish counts when it has a positive FishBookItems entry under its id, or a bag item of kind
    /// 1 with that id, and no positive entry under its negated id. The dot is cleared first and
    /// only ever switched on, so one match is enough.
    /// </summary>
    void OnMainUIOpen()
    {
        gob_redPoint.SetActive(false);
        var fishes = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishBookItemDatas();
        for (int i = 0; i < fishes.Count; i++)
        {
            var condition = AquariumMainGame.Instance.FishBookItems.Find(item => item.ConditionParam == fishes[i].id);
            if (condition!=null && condition.Value > 0)
            {
                condition = AquariumMainGame.Instance.FishBookItems.Find(item => item.ConditionParam == -fishes[i].id);
                if (condition==null || condition.Value <= 0)
                {
                    gob_redPoint.SetActive(true);
                }
            }
            else
            {
                if (AquariumMainGame.Instance.GameBaginfo.GetBagItem(1,fishes[i].id)!=null)
                {
                    condition = AquariumMainGame.Instance.FishBookItems.Find(item => item.ConditionParam == -fishes[i].id);
                    if(condition==null||condition.Value<=0)
                    {
                        gob_redPoint.SetActive(true);
                    }
                }
            }
        }
    }
}
