using UnityEngine;

/// <summary>
/// Exposes the inspector-assigned bornPoint RectTransforms, returning the serialized array itself.
/// </summary>
public class FishGameData : ObjectBase
{
    [SerializeField] 
    private RectTransform[] bornPoint;

    public RectTransform[] BornPoint
    {
        get
        {
            return bornPoint;
        }
    }
}
