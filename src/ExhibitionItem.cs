/*
 * Shows or hides one exhibition item, tracking its open state and exposing its serialized sort and
 * group ids.
 */
using DG.Tweening;
using UnityEngine;

public class ExhibitionItem : MonoBehaviour
{
    bool isOpen;

    public bool IsOpen { get { return isOpen; } }

    [SerializeField]
    private int sortId;
    public int SortID { get { return sortId; } }

    [SerializeField]
    private int groupId;

    public int GroupId
    {
        get
        {
            return groupId;
        }
    }

    public void Open()
    {
        isOpen = true;
        gameObject.SetActive(true);
        var sprite = GetComponentInChildren<SpriteRenderer>();
        // Open sets the first SpriteRenderer found on the item or its children fully transparent,
        // then fades it in over half a second.
        sprite.color = new Color(1,1,1,0);
        sprite.DOFade(1, 0.5f);
    }

    public void Close()
    {
        isOpen = false;
        gameObject.SetActive(false);
    }
}
