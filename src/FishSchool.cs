/*
 * Holds one ItemObject and ties it to the game. Init loads the item's data by itemID and sets its
 * facing, data and sorting layer, and the item later reports a hit or its end back here. OnHide
 * runs the end callback and returns the school to FishGameManager's pool.
 */
using DG.Tweening;
using System;
using System.Collections.Concurrent;
using UnityEngine;


public class FishSchool : ObjectBase
{
    [SerializeField] private FishData[] fishDatas;

    public FishData[] FishDatas
    {
        get
        {
            return fishDatas;
        }
    }

    [SerializeField] private int itemID;

    [SerializeField] private ItemObject itemObject;

    [SerializeField] private int layer;

    public int Layer
    {
        get
        {
            return layer;
        }
    }

    private FishGroupData data;

    private Action<FishSchool> moveEnd;
    private Tween twMove;

    private void Start()
    {
    }

    private Tween TwMove
    {
        get
        {
            return twMove;
        }
        // Kills any previous movement tween before storing the new one, so at most one runs.
        set
        {
            if (twMove != null)
            {
                twMove.Kill();
                twMove = null;
            }
            twMove = value;
        }
    }

    public void Init(FishGroupData group, Vector3 pos, Action<FishSchool> act = null)
    {
        this.data = group;
        this.moveEnd = act;
        var itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(itemID);
        if (itemObject is FishObjController)
        {
            // The facing is taken from the item's current position toward the destination.
            var dir = pos - itemObject.Trans.position;
            ((FishObjController)itemObject).SetForward(dir);
        }
        itemObject.ItemValue = itemData;
        itemObject.Init(this);
        // ItemValue is assigned first because the sprite-layer overrides read its id.
        itemObject.SetSpritesLayer(layer);
        MoveTo(pos);
    }

    private void MoveTo(Vector3 pos)
    {
 
    }

    public void OnFishHit(ItemObject item)
    {
        if (TwMove != null)
        {
            TwMove.Kill();
            TwMove = null;
        }
    }

    public void OnHide()
    {
        if (TwMove != null)
        {
            TwMove.Kill();
            TwMove = null;
        }
        // The callback runs before the object is despawned.
        moveEnd?.Invoke(this);
        SingleTonBase<FishGameManager>.Instance.Pool.Despawn(Trans);
    }

    public void OnPause()
    {
        if (TwMove != null)
        {
            TwMove.Pause();
        }
    }

    public void OnPlay()
    {
        if (TwMove != null)
        {
            TwMove.Play();
        }
    }
}
