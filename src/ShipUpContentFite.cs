/*
 * When the canvas scaler matches mostly by height, widens the grid padding with screen width; e.g.
 * width 1480 gives disx 200, right padding 326 and left padding 388.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipUpContentFite : MonoBehaviour
{

    GridLayoutGroup layoutGroup;
    void Start()
    {
        if (UIWindowManager.Instance.UICanvasScaler.matchWidthOrHeight>0.98f)
        {
            layoutGroup = GetComponent<GridLayoutGroup>();
            var disx = UIWindowManager.Instance.UiCameraRect.sizeDelta.x - 1280;   //静态基础参数需要减拉伸基础
            layoutGroup.padding.right = Mathf.CeilToInt(220 + disx * 0.528f);
            layoutGroup.padding.left = Mathf.CeilToInt(330 + disx * 0.288f);            //竖屏设备调整
        }
    }
}
