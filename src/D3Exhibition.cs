/*
 * Drives one exhibition in the 3D scene from two sources: the server's exhibition info and the
 * static ExhibitionData, which is looked up once by id. The server info is fetched again from
 * AquariumMainGame on every ExhibitionInfo access. Awake sizes the trim-point arrays, shows the
 * decorations and fish listed in the info, and requests a room unlock once every slot is filled.
 * Start then registers the exhibition with D3SceneManager and takes its visitor points from the
 * D3Scene, whose Awake must already have built them. The remaining methods query the info's Items
 * and ExtraItems, compute progress and ticket price, and fade the trim-point markers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class D3Exhibition : ObjectClickHandler, IDepartment
{
    [SerializeField] private int exhibitionId;

    [SerializeField] private int sceneId;

    public int SeneId
    {
        get { return sceneId; }
    }

    private ExhibitionData exhibitionData;

    public ExhibitionData ExhibitionData
    {
        get
        {
            // Looked up on first access and cached; a null result is looked up again on the next
            // access.
            if (exhibitionData == null)
            {
                exhibitionData = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance
                    .GetExhibitionData(ExhibitionId);
            }

            return exhibitionData;
        }
    }

    private bool hide;

    public bool Hide
    {
        get { return hide; }
        set
        {
            hide = value;
            // Hiding deactivates every decoration child. Showing reactivates only the slots whose
            // DecorateId appears as an Id among the info's ExtraItems.
            if (hide)
            {
                for (int i = 0; i < decorateDatas.Length; i++)
                {
                    this.decorateDatas[i].DestroyItemGo();
                }
            }
            else
            {
                for (int i = 0; i < decorateDatas.Length; i++)
                {
                    if (GetExtraItemByItemID(decorateDatas[i].DecorateId) != null)
                    {
                        this.decorateDatas[i].ShowDecorateItem(0);
                    }
                }
            }
        }
    }

    [SerializeField] private D3DecorateData[] trimPoints;
    public D3DecorateData[] TrimPoints => trimPoints;
    /// <summary>
    /// Sprite renderers and running tweens of the trim points, index-matched to trimPoints and
    /// sized in Awake.
    /// </summary>
    private SpriteRenderer[] trimPointBg;

    private Tween[] trimPointDT;

    //创建所有装饰物

    [SerializeField] private D3DecorateData[] decorateDatas;
    public D3DecorateData[] DecorateDatas => decorateDatas;

    //角色区域
    [SerializeField] private D3ExhFishData[] fishDatas;
    public D3ExhFishData[] FishDatas => fishDatas;
    [SerializeField] private Transform fishMoveTo;
    public Transform FishMoveTo => fishMoveTo;

    //魅力值
    [SerializeField] private Transform[] charmEffect;

    public Transform[] CharmEffectTans
    {
        get { return charmEffect; }
    }

    //购票前ui
    [SerializeField] private Transform[] ui1;

    public Transform[] Ui1
    {
        get { return ui1; }
    }

    //购票后ui
    [SerializeField] private Transform[] ui2;

    public Transform[] Ui2
    {
        get { return ui2; }
    }

    //展览购票之后ui
    [SerializeField] private Transform[] ui3;

    public Transform[] Ui3
    {
        get { return ui3; }
    }

    [SerializeField] private Transform[] ui43_1;

    public Transform[] Ui43_1
    {
        get { return ui43_1; }
    }

    //月饼ui
    [SerializeField] private Transform[] ui43_2;

    public Transform[] Ui43_2
    {
        get { return ui43_2; }
    }

    [SerializeField] private Transform[] ui43_3;

    public Transform[] Ui43_3
    {
        get { return ui43_3; }
    }

    Transform[] visitPoint;

    public Protobuf.ResExhibitionInfo ExhibitionInfo
    {
        get { return AquariumMainGame.Instance.GetExhibitionInfo(ExhibitionId); }
    }

    public int ExhibitionId
    {
        get { return exhibitionId; }
    }

    Transform fishRoot;

    public Vector3 GetPosition()
    {
        return transform.position;
    }

    public override void Awake()
    {
        base.Awake();
        fishRoot = transform.Find("Items");

        trimPointBg = new SpriteRenderer[trimPoints.Length];
        trimPointDT = new Tween[trimPoints.Length];
        for (int i = 0; i < trimPoints.Length; i++)
        {
            trimPointBg[i] = trimPoints[i].GetComponent<SpriteRenderer>();
        }

        ShowDecorateItem();
        ShowFish();

        // Requires the player to be in this exhibition's room with at least as many entries as
        // slots. The callback passed to RequestRoomUnlock reports the room id to TalkingData
        // analytics.
        if (IsComplete())
        {
            AquariumMainGame.Instance.RequestRoomUnlock(() =>
            {
                TalkingDataGameAnalyticsSDK.UnlockHome(AquariumMainGame.Instance.RoomID);
            });
        }
    }


    private void Start()
    {
        // Registers this object as the scene manager's current exhibition; whichever exhibition
        // runs Start last holds that slot.
        SingleTonBase<D3SceneManager>.Instance.D3Exhibition = this;
        InitVisitPoint();
    }

    protected void InitVisitPoint()
    {
        // The dictionary indexer throws if the scene has no visit-point group named after
        // exhibitionId.
        D3Scene scene = SingleTonBase<D3SceneManager>.Instance.GetD3Scene(sceneId) as D3Scene;
        visitPoint = scene.VisitPos[exhibitionId];
    }

    public Vector3 GetVisitPoint()
    {
        // Integer Random.Range excludes its upper bound, so the index stays inside a non-empty
        // array. The chosen point is then jittered by up to half a unit on x and z.
        int index = UnityEngine.Random.Range(0, visitPoint.Length);
        return visitPoint[index].position +
               new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f));
    }

    public override void OnClick()
    {
        UIWindowManager.Instance.OpenExhibitionUI(this);
    }

    #region 装饰物

    public void ShowDecorateItem()
    {
        for (int i = 0; i < DecorateDatas.Length; i++)
        {
            var data = GetExtraItem(i);
            // Slot i is shown only when some extra item has Index i.
            if (data != null)
            {
                this.DecorateDatas[i].ShowDecorateItem(data.Id);
            }
        }
    }

    public void ShowDecorateItem(int index, int itemid)
    {
        var data = new Protobuf.ExhibitionExtraItem
        {
            Id = itemid,
            Num = 1,
            Index = index,
            Uuid = ""
        };

        this.DecorateDatas[index].ShowDecorateItem(data.Id);
    }

    public void DestroyDecorateItem(int index)
    {
        this.DecorateDatas[index].DestroyItemGo();
    }

    /// <summary>
    /// The decoration of the first slot that holds a dinosaur bone (item group 9), or of the first
    /// that holds none: what the dragon fragments and the decoration market open with.
    /// </summary>
    public int GetDecorateId(bool bone)
    {
        // Array.Find returns null when no slot matches, so at least one slot must be on the
        // requested side. With bone true it picks the first slot whose item is in group 9; with
        // false, the first slot whose item is in any other group.
        return Array.Find(decorateDatas, d => (ItemDataManager.Instance.GetItemData(d.DecorateId).groupId == 9) == bone).DecorateId;
    }

    #endregion

    public int GetExhibitionItemNum(int itemID)
    {
        int num = 0;
        // Gives the Num of the first entry with this item id, or 0 when the info, its Items or a
        // match is missing.
        if (ExhibitionInfo != null && ExhibitionInfo.Items != null)
        {
            for (int i = 0; i < ExhibitionInfo.Items.Count; i++)
            {
                if (ExhibitionInfo.Items[i].Id == itemID)
                {
                    num = ExhibitionInfo.Items[i].Num;
                    break;
                }
            }
        }

        return num;
    }

    public void ShowFish()
    {
        // Each item's Index selects the fish slot, so every Index must be a valid FishDatas
        // position.
        for (int i = 0; i < ExhibitionInfo.Items.Count; i++)
        {
            Protobuf.ExhibitionItem data = ExhibitionInfo.Items[i];
            ShowFish(data.Index);
        }
    }

    public void ShowFish(int index)
    {
        FishDatas[index].ShowFish();
    }


    public void RefreshData()
    {
    }

    public void UnlockExhibition()
    {
        StartCoroutine(UnlockExhibitionIE());
    }

    IEnumerator UnlockExhibitionIE()
    {
        // Locks the window manager. After 1 second it plays a sound and shows the unlock effect
        // for 4 seconds, then hides the effect and calls Open: about 5 seconds in all.
        UIWindowManager.Instance.Lock();
        yield return new WaitForSeconds(1f);
        SoundData soundData = DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(203);
        SingleTonBase<AudioController>.Instance.SoundPlay(soundData.sound);
        //开解锁动画
        UIWindowManager.Instance.ShowlockExhibitionEffect(true);
        yield return new WaitForSeconds(4f);
        UIWindowManager.Instance.ShowlockExhibitionEffect(false);
        UIWindowManager.Instance.Open();
    }


    public virtual float GetProgress()
    {
        float count = 0;
        float current = 0;
        // Progress is the summed Num of all items over the summed compose values, clamped to 0..1.
        // For example, compose values 4 and 6 give 10, and items with Num 3 and 2 give 5/10 = 0.5.
        for (int i = 0; i < this.ExhibitionData.compose.Length; i++)
        {
            count += this.ExhibitionData.compose[i].value;
        }

        for (int i = 0; i < this.ExhibitionInfo.Items.Count; i++)
        {
            current += (this.ExhibitionInfo.Items[i].Num);
        }

        return Mathf.Clamp(current / count, 0, 1);
    }


    public Protobuf.ExhibitionExtraItem GetExtraItem(int index)
    {
        // Each of these lookups returns the first match, or null when the info, its list or a
        // match is missing.
        if (ExhibitionInfo != null && ExhibitionInfo.ExtraItems != null)
        {
            for (int i = 0; i < ExhibitionInfo.ExtraItems.Count; i++)
            {
                if (ExhibitionInfo.ExtraItems[i].Index == index)
                {
                    return ExhibitionInfo.ExtraItems[i];
                }
            }
        }

        return null;
    }

    public Protobuf.ExhibitionItem GetItemByIndex(int index)
    {
        if (ExhibitionInfo != null && ExhibitionInfo.Items != null)
        {
            for (int i = 0; i < ExhibitionInfo.Items.Count; i++)
            {
                if (ExhibitionInfo.Items[i].Index == index)
                {
                    return ExhibitionInfo.Items[i];
                }
            }
        }

        return null;
    }

    public Protobuf.ExhibitionExtraItem GetExtraItemByItemID(int itemId)
    {
        if (ExhibitionInfo != null && ExhibitionInfo.ExtraItems != null)
        {
            for (int i = 0; i < ExhibitionInfo.ExtraItems.Count; i++)
            {
                if (ExhibitionInfo.ExtraItems[i].Id == itemId)
                {
                    return ExhibitionInfo.ExtraItems[i];
                }
            }
        }

        return null;
    }

    public bool IsComplete()
    {
        // Counts entries, not their Num. With 3 fish slots and 2 decoration slots, five entries
        // across Items and ExtraItems complete the exhibition, but only while the player is in its
        // room.
        return AquariumMainGame.Instance.RoomID == this.ExhibitionData.room &&
               ExhibitionInfo.ExtraItems.Count + ExhibitionInfo.Items.Count >=
               fishDatas.Length + decorateDatas.Length;
    }

    public int GetExtraItemNumByType(int type)
    {
        int num = 0;
        // Each extra item counts once if its item-table type equals type, whatever its Num.
        for (int i = 0; i < ExhibitionInfo.ExtraItems.Count; i++)
        {
            ItemData vo =
                DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(ExhibitionInfo.ExtraItems[i].Id);
            if (vo.itemType == type)
            {
                num++;
            }
        }

        return num;
    }

    public void ShowExtraItemBg(bool isShow)
    {
        if (isShow)
        {
            for (int i = 0; i < trimPointDT.Length; i++)
            {
                // A per-iteration copy is needed because the OnComplete lambda runs later and the
                // for variable is shared across iterations.
                int index = i;
                // Kills any fade or pulse still running on this marker before a new tween takes
                // over its alpha.
                trimPointDT[index]?.Kill();
                trimPointDT[i] = trimPointBg[i].DOFade(1, 0.5f).OnComplete(() =>
                {
                    // After fading in, the marker pulses forever between alpha 1 and 0.49. Storing
                    // the loop in the same slot lets the next call Kill it.
                    trimPointDT[index] = trimPointBg[index].DOFade(0.49f, 1.5f).SetLoops(-1, LoopType.Yoyo);
                });
            }
        }
        else
        {
            for (int i = 0; i < trimPointDT.Length; i++)
            {
                int index = i;
                trimPointDT[index]?.Kill();
                // Fades the marker out over 0.5 seconds; the stored tween lets a later show call
                // cancel it.
                trimPointDT[i] = trimPointBg[i].DOFade(0, 0.5f).OnComplete(() => { });
            }
        }
    }


    public Commodity GetTicket()
    {
        return new Commodity()
        {
            gold =
                (int)((ExhibitionData.ticketPrice[(int)(GetProgress() * 10)]) *
                      UnityEngine.Random.Range(1 - AquariumMainGame.Instance.VisitPriceRange,
                          1 + AquariumMainGame.Instance.VisitPriceRange)),
            icon = 0,
        };
    }

    void Update()
    {
        // A two-finger touch resets watTime to 4. It then drops by one per frame and reaches 0
        // four frames after the last two-finger frame.
        if (Input.touchCount == 2)
        {
            watTime = 4;
        }

        if (watTime > 0)
        {
            watTime--;
        }
    }

    void OnDestroy()
    {
    }


    int watTime = 0;
}
