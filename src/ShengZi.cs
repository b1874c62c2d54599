/*
 * Each late frame, stretches this rect's height to the anchored-position distance from tg, keeping
 * the width read in Awake.
 */
using UnityEngine;

public class ShengZi : ObjectBase
{
    public RectTransform tg;

    float w;

    private void Awake()
    {
        w = RectTrans.sizeDelta.x;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void LateUpdate()
    {
        var d = Vector2.Distance(RectTrans.anchoredPosition, tg.anchoredPosition);
        RectTrans.sizeDelta = new Vector2(w, d);
    }
}
