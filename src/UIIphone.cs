/*
 * Once on Awake, shifts this element's anchored position inward by the safe-area x offset, with
 * the direction chosen by the side its minimum anchor sits on. It then records the resulting
 * position in x and y.
 */
using UnityEngine;

public class UIIphone : MonoBehaviour
{
    public float x;
    public float y;
    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        var safr = UIWindowManager.Instance.SafeArea;

        RectTransform rect = transform.GetComponent<RectTransform>();
        Vector2 oldV = rect.anchoredPosition;

        if (rect!=null)
        {
            // An anchorMin.x of 0 at the top, middle or bottom moves the element right by safr.x;
            // for example, x 20 with a safr.x of 44 becomes 64.
            if (rect.anchorMin.x == 0 && rect.anchorMin.y == 1)
            {
                rect.anchoredPosition = new Vector2(oldV.x + safr.x, oldV.y);
            }
            else if (rect.anchorMin.x == 0 && rect.anchorMin.y == 0.5f)
            {
                rect.anchoredPosition = new Vector2(oldV.x + safr.x, oldV.y);
            }
            else if (rect.anchorMin.x == 0 && rect.anchorMin.y == 0)
            {
                rect.anchoredPosition = new Vector2(oldV.x + safr.x, oldV.y);
            }
            else if (rect.anchorMin.x == 1 && rect.anchorMin.y == 1)
            {
                // An anchorMin.x of 1 moves it left by the same amount. Any other anchorMin, such
                // as an x of 0.5, leaves the position as it was.
                rect.anchoredPosition = new Vector2(oldV.x - safr.x, oldV.y);
            }
            else if (rect.anchorMin.x == 1 && rect.anchorMin.y == 0.5f)
            {
                rect.anchoredPosition = new Vector2(oldV.x - safr.x, oldV.y);
            }
            else if (rect.anchorMin.x == 1 && rect.anchorMin.y == 0)
            {
                rect.anchoredPosition = new Vector2(oldV.x - safr.x, oldV.y);
            }

            x = rect.anchoredPosition.x;
            y = rect.anchoredPosition.y;
        }

    }

}
