/*
 * Shows the rewards for unlocking the next room and animates them away on close. Open clears the
 * reward grid, reads the room data for RoomID + 1, spawns one item for its rewardFish and one for
 * its rewardZhuangshi, restores every graphic to full alpha, requests the exhibition reward
 * collection and plays a sound. Close is deferred to the Wait coroutine, which flies the spawned
 * items toward moveToTrans, fades the rest of the view and then closes it without the base
 * animation. fishItmeUIList is the only link between the two, so an item must be added to it in
 * Open to take part in the fly-out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 捕获鱼解锁房间界面
/// </summary>
public class CatchFishUnlockRoomUI : UIBaseView {
    [SerializeField]
    private Image imgBlackBg;
    [SerializeField]
    private GameObject goRewardPanel;
    [SerializeField]
    private GameObject goTargetItemPref;
    [SerializeField]
    Transform moveToTrans;

    private Transform targetFishGrid;          //鱼格子
    private List<FishItmeUI> fishItmeUIList = new List<FishItmeUI>();

    private void Awake()
    {
        this.targetFishGrid = goRewardPanel.transform;
    }

    public override void Open()
    {
        base.Open();
        fishItmeUIList = new List<FishItmeUI>();

        //---------------------------鱼----------------------------------------
        Utility.DestoryAllChild(targetFishGrid);

        // Looks up the room after the current RoomID, since the rewards shown are the ones for
        // that next room.
        var roomData = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(AquariumMainGame.Instance.RoomID + 1);

        var targetItem = Utility.NewGameUIKeepPrefReal(goTargetItemPref, targetFishGrid);
        targetItem.SetActive(true);
        FishItmeUI targetFishItmeUI = targetItem.GetComponent<FishItmeUI>();
        targetFishItmeUI.Init(roomData.rewardFish, FishItmeUI.UIType.Bag, 0, true);
        fishItmeUIList.Add(targetFishItmeUI);

        var targetItem1 = Utility.NewGameUIKeepPrefReal(goTargetItemPref, targetFishGrid);
        targetItem1.SetActive(true);
        FishItmeUI targetFishItmeUI1 = targetItem1.GetComponent<FishItmeUI>();
        targetFishItmeUI1.Init(roomData.rewardZhuangshi, FishItmeUI.UIType.Bag, 0,false);
        fishItmeUIList.Add(targetFishItmeUI1);
        // Wait fades every graphic to zero alpha on close, so a reopened view is snapped back to
        // full alpha at once (duration 0).
        foreach (var t in GetComponentsInChildren<Graphic>())
        {
            t.CrossFadeAlpha(1, 0, true);
        }
        AquariumMainGame.Instance.RequestExhibitionRewardCollect(null);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(30).sound);
    }

    protected override void Close()
    {
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.3f);

        for (int i = 0; i < fishItmeUIList.Count; i++)
        {
            var item = fishItmeUIList[i];
            // Each item is reparented under the window manager before the fade loop below, so it
            // is not faded or hidden with this view and can finish its move after the close.
            ShowEffect(item.gameObject, moveToTrans);
        }
        foreach (var t in GetComponentsInChildren<Graphic>())
        {
            t.CrossFadeAlpha(0, 0.5f, true);
        }
        CloseWithoutAnim();
    }

    private void ShowEffect(GameObject go, Transform moveToTrans)
    {
        go.SetActive(true);
        go.transform.SetParent(UIWindowManager.Instance.transform);
        go.gameObject.AddComponent<MoveToTargetPos>().
            Move(moveToTrans, 1, new Vector3(0.5f, 0.5f, 0.5f), 0);
    }
}
