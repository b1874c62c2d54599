/*
 * Fills one row of a caught-fish list: the fish icon loaded from its resource path, the caught
 * count, the earned amount, and the icon for the given currency type.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public class CatchedFishItem : MonoBehaviour
    {
        [SerializeField] GameObject goPanel;
        [SerializeField] Image imgFishIcon;
        [SerializeField] Text txtFishNum;
        [SerializeField] Image imgMoneyIcon;
        [SerializeField] Text txtGetMoney;
        public void Init(FishItemData fishItemData, int fishNum, int currecyType, int getMoney)
        {
            goPanel.SetActive(true);
            imgFishIcon.sprite = Utility.LoadFromResource<Sprite>(fishItemData.icon);
            txtFishNum.text = fishNum.ToString();
            txtGetMoney.text = getMoney.ToString();
            imgMoneyIcon.sprite = Utility.GetCurrencyIcon(currecyType);
        }
    }
}
