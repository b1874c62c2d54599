/*
 * Fills one result row for a fish: its icon, its charmValue and two revenue amounts, each in its
 * own panel. A revenue of zero hides its panel; any other value, negative included, shows it with
 * the raw number.
 */
using UnityEngine;
using UnityEngine.UI;

public class CatchFishShowResultTargetFishItem : MonoBehaviour
{
    [SerializeField] Image imgIcon;
    [SerializeField] Text txtMeili;
    [SerializeField] GameObject goJinbiPanel;
    [SerializeField] Text txtJinbi;
    [SerializeField] GameObject goZuanPanel;
    [SerializeField] Text txtZuan;

    public void Init(FishItemData fishItem)
    {
        // The sprite path comes from the model table entry keyed by fishItem.icon, not from
        // fishItem.icon itself.
        imgIcon.sprite = Utility.LoadFromResource<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(fishItem.icon).model);
        txtMeili.text = fishItem.charmValue.ToString();
        if (fishItem.moneyRevenue != 0)
        {
            goJinbiPanel.SetActive(true);
            txtJinbi.text = fishItem.moneyRevenue.ToString();
        }
        else
        {
            goJinbiPanel.SetActive(false);
        }

        if (fishItem.moneyRevenue3 != 0)
        {
            goZuanPanel.SetActive(true);
            txtZuan.text = fishItem.moneyRevenue3.ToString();
        }
        else
        {
            goZuanPanel.SetActive(false);
        }
    }
}
