/*
 * Works as a reusable tip popup: Show fills its grid with one icon per fish group, fires the
 * animator's show trigger, plays a sound and marks itself busy. AnimEnd must run when the
 * animation ends to hide it and set CanUse, which also starts false.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TargetFishShowTip : MonoBehaviour
{
    [SerializeField] Transform grid;
    [SerializeField] GameObject goIconItemPref;
    Animator anim;
    bool canUse;
    public bool CanUse { get => canUse;}

    private void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void AnimEnd()
    {
        canUse = true;
        gameObject.SetActive(false);
    }

    public void Show(List<FishGroupData> fishList)
    {
        canUse = false;
        Utility.DestoryAllChild(grid);
        for (int i = 0; i < fishList.Count; i++)
        {
            GameObject go = Utility.NewGameUIKeepPrefReal(goIconItemPref, grid);
            go.SetActive(true);
            go.GetComponent<TargetFishIconItem>().Init(fishList[i]);
        }
        anim.SetTrigger("show");
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(214).sound, 1);
    }
}
