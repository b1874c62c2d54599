/*
 * Sets its icon image either from a currency id's icon or from a sprite passed in directly.
 */
using UnityEngine.UI;
using UnityEngine;

public class PropEffectItem : MonoBehaviour
{
    [SerializeField]
    private Image imgIcon;

    public void Init(int currencyId)
    {
        imgIcon.sprite = Utility.GetCurrencyIcon(currencyId);
    }

    public void Init(Sprite sprite)
    {
        imgIcon.sprite = sprite;
    }
}
