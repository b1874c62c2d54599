/*
 * Holds a serialized sort id and group id for an exhibition item, exposed with an open flag as
 * read-only properties.
 */
using UnityEngine;

public class D3ExhibitionItem : MonoBehaviour
{
    [SerializeField] private int sortId;

    public int SortID
    {
        get { return sortId; }
    }

    [SerializeField] private int groupId;

    public int GroupId
    {
        get { return groupId; }
    }

    bool isOpen = false;

    public bool IsOpen
    {
        get { return isOpen; }
    }
}
