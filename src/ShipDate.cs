/*
 * Holds a serialized Catch reference and FishBox array, and finds the child aya on first access,
 * setting its local scale to one before caching it.
 */
using UnityEngine;

public class ShipDate : ObjectBase
{
    [SerializeField]
    private Catch gouZi;
    public Catch GouZi
    {
        get { return gouZi; }
    }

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
