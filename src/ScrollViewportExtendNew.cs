using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scroll list that builds one item per data index from a template and hands each new item to
/// OnInitialzeItem to fill. The template is the first child of content when the view wakes; it is
/// then moved out of content and kept inactive, so callers may clear content before each Init.
/// </summary>
public class ScrollViewportExtendNew : MonoBehaviour
{
    public delegate void InitialzeItem(GameObject go, int dataIndex);

    public ScrollRect scrollRect;
    public RectTransform content;

    /// <summary>
    /// Called once per item, in index order, right after the item is created and shown.
    /// </summary>
    public InitialzeItem OnInitialzeItem;

    private GameObject itemTemplate;
    private List<GameObject> items = new List<GameObject>();

    private void Awake()
    {
        TakeTemplate();
    }

    private void TakeTemplate()
    {
        if (itemTemplate != null || content == null || content.childCount == 0)
        {
            return;
        }
        itemTemplate = content.GetChild(0).gameObject;
        itemTemplate.SetActive(false);
        itemTemplate.transform.SetParent(transform, false);
    }

    /// <summary>
    /// Replaces the items built by the last Init with count new ones, indices 0 to count - 1.
    /// </summary>
    public void Init(int count)
    {
        TakeTemplate();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] != null)
            {
                DestroyImmediate(items[i]);
            }
        }
        items.Clear();
        if (itemTemplate == null)
        {
            Debug.LogError(GetType() + "/Init()/ no item template under content");
            return;
        }
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(itemTemplate, content);
            go.name = itemTemplate.name + i;
            go.SetActive(true);
            items.Add(go);
            if (OnInitialzeItem != null)
            {
                OnInitialzeItem(go, i);
            }
        }
    }
}
