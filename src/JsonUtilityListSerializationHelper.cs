/*
 * Wraps a List<T> in a serialized field so Unity's JsonUtility, which rejects top-level lists, can
 * serialize it.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class JsonUtilityListSerializationHelper<T>
{
    [SerializeField]
    List<T> target;
    public List<T> ToList() { return target; }

    public JsonUtilityListSerializationHelper(List<T> target)
    {
        this.target = target;
    }
}
