/*
 * Controls one decoration slot. The decoration sprite lives on the slot's first child: showing
 * activates that child and fades it in, drawn above the slot's own sprite. Hiding deactivates the
 * child.
 */
using DG.Tweening;
using UnityEngine;

public class D3DecorateData : ObjectBase
{
    [SerializeField] private int decorateId;

    public int DecorateId
    {
        get { return decorateId; }
    }

    private Rect rect = new Rect(0, 0, 0, 0);

    public Rect RectData
    {
        get { return rect; }
    }

    RectTransform uiTg;
    private Vector2[] rectPos = new Vector2[4];
    private Vector3 oldPos;
    private float orthographicSize;

    private int layer = -1;

    /// <summary>
    /// Reads the slot renderer's sortingOrder on first use and caches it. The value -1 marks "not
    /// read yet", so a renderer whose order really is -1 is read again on every access.
    /// </summary>
    private int Layer
    {
        get
        {
            if (layer == -1)
            {
                layer = Trans.GetComponent<SpriteRenderer>().sortingOrder;
            }

            return layer;
        }
    }


    private void Start()
    {
    }

    public void SetUIRectTg(RectTransform tg)
    {
    }

    public void ShowDecorateItem(int id)
    {
        Trans.GetChild(0).gameObject.SetActive(true);
        SpriteRenderer render = Trans.GetChild(0).GetComponentInChildren<SpriteRenderer>();
        render.sortingOrder = Layer + 1;
        // Starts fully transparent so that DOColor fades alpha from 0 to 1 over 0.3 seconds.
        render.color = new Color(1, 1, 1, 0);
        render.DOColor(Color.white, 0.3f);
    }

    public void DestroyItemGo()
    {
        Trans.GetChild(0).gameObject.SetActive(false);
    }
}
