/*
 * Exposes a serialized FishBox array and a child transform named aya, found and set to unit scale
 * on first access, then cached.
 */
using DG.Tweening;
using UnityEngine;

public class ShipController : ObjectBase
{
    Transform ayaPos;

    [SerializeField]
    private StageSeaDate.FishBox[] fishBox;

    public Transform AyaPos
    {
        get
        {
            if (ayaPos == null)
            {
                ayaPos = Trans.Find("aya");
                ayaPos.localScale = Vector3.one;
            }
            return ayaPos;
        }
    }


    public StageSeaDate.FishBox[] fishBoxData
    {

        get { return fishBox; }
    }
}
