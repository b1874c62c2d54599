/*
 * Recolours a tab's image and label when its Toggle changes, using one fixed colour when selected
 * and another when not.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopUIToggle : MonoBehaviour
{
    [SerializeField] Image image;
    [SerializeField] Text text;
    Toggle toggle;
    void Awake()
    {
        toggle = GetComponent<Toggle>();
        toggle.AddListener(OnSelect, "Audio/tongyongdianji");
    }
    void OnSelect(bool select)
    {
        Color color;
        if (select)
        {
            color = new Color(239f / 255f, 154f / 255, 0);
        }
        else
        {
            color = new Color(108f / 255, 64f / 255, 42f / 255);
        }
        // Either reference may be unassigned, and each is tinted only if it is set.
        if (image)
        {
            image.color = color;
        }
        if (text)
        {
            text.color = color;
        }
    }
    void Update()
    {
        
    }
}
