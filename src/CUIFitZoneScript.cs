/*
 * Once at start, when the canvas scaler matches height almost fully (above 0.98), widens this
 * RectTransform by the UI camera rect width over 1280, rounding up.
 */
using DG.Tweening;
using UnityEngine;

public class CUIFitZoneScript : MonoBehaviour {

    void Start () {
        if (UIWindowManager.Instance.UICanvasScaler.matchWidthOrHeight > 0.98f)
        {
            RectTransform rt = gameObject.GetComponent<RectTransform>();
            Vector2 size = rt.sizeDelta;
            rt.sizeDelta = new Vector2(Mathf.Ceil(size.x * UIWindowManager.Instance.UiCameraRect.sizeDelta.x / 1280), size.y);
        }
    }


}
