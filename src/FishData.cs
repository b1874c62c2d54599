using UnityEngine;

/// <summary>
/// Holds fish ids and scales set in the inspector for this spot; the getters return the same
/// arrays, not copies.
/// </summary>
public class FishData : ObjectBase
{

    [Header("在这出现的鱼ID")]
    [SerializeField]
    private int[] fishID;
    
    public int[] FishIDs
    {
        get
        {
            return fishID;
        }
    }


    [Header("在这出现的鱼大小")]
    [SerializeField]
    private float[] scales;

    public float[] Scales
    {
        get
        {
            return scales;
        }
    }
}
