/*
 * Describes one fish slot: the fish id, its movement mode and the areas it may move in. ShowFish
 * activates the slot's first child and attaches a D3ExhibitionFish. It hands that component this
 * data through Init, before the component's Start runs.
 */
using UnityEngine;

public class D3ExhFishData : ObjectBase
{
    [SerializeField] private int fishId;

    public int FishId
    {
        get { return fishId; }
    }

    [SerializeField] private D3ExhibitionFish.MoveType moveType;

    public D3ExhibitionFish.MoveType MoveType
    {
        get { return moveType; }
    }

    [SerializeField] private D3FishMoveArea[] patrols;

    public D3FishMoveArea[] Patrols
    {
        get { return patrols; }
    }

    public void ShowFish()
    {
        GameObject go = Trans.GetChild(0).gameObject;
        go.SetActive(true);
        D3ExhibitionFish f = go.AddComponent<D3ExhibitionFish>();
        f.Init(this, fishId);
    }
}
