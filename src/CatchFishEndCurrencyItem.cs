/*
 * Shows up to three reward amounts on a result panel and remembers which are positive, so other
 * code can play fly-in effects toward each amount's icon. Init hides the panel for a zero or
 * negative amount; otherwise it writes the amount as text and raises the matching flag. The flags
 * and icon transforms are read back through the read-only properties.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CatchFishEndCurrencyItem : MonoBehaviour
{
    [SerializeField] Transform goldIconPos;
    [SerializeField] GameObject goJinbiPanel;
    [SerializeField] GameObject goZuanPanel;
    [SerializeField] Transform zuanIconPos;
    [SerializeField] Text txtZuanNum;
    [SerializeField] Text txtJinbiNum;

    [SerializeField] GameObject gofishGoldPanel;
    [SerializeField] Transform fishGoldIconPos;
    [SerializeField] Text txtfishGoldNum;

    bool showGoldEffect;
    bool showFishGoldEffect;
    bool showZuanEffect;

    public bool ShowGoldEffect { get => showGoldEffect; }
    public Transform GoldTrans { get => goldIconPos; }
    public bool ShowFishGoldEffect { get => showFishGoldEffect; }
    public Transform FishGoldTrans { get => fishGoldIconPos; }
    public bool ShowZuanEffect { get => showZuanEffect; }
    public Transform ZuanTrans { get => zuanIconPos; }

    /// <summary>
    /// Flags are only ever set to true here, so a later Init with a smaller amount on the same
    /// instance keeps an earlier true flag. Example: jinbiNum 0 hides goJinbiPanel and leaves
    /// ShowGoldEffect false.
    /// </summary>
    public void Init(long jinbiNum, long zuanNum, long fishGoldNum)
    {
        if (jinbiNum <= 0)
        {
            goJinbiPanel.SetActive(false); ;
        }
        else
        {
            showGoldEffect = true;
            goJinbiPanel.SetActive(true);
            txtJinbiNum.text = jinbiNum.ToString();
        }

        if (zuanNum <= 0)
        {
            goZuanPanel.SetActive(false);
        }
        else
        {
            showZuanEffect = true;
            goZuanPanel.SetActive(true);
            txtZuanNum.text = zuanNum.ToString();
        }

        if (fishGoldNum <= 0)
        {
            gofishGoldPanel.SetActive(false);
        }
        else
        {
            showFishGoldEffect = true;
            txtfishGoldNum.text = fishGoldNum.ToString();
        }
    }
}
