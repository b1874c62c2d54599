/*
 * Shows one stage badge. Init picks the background, tag and colours by whether the stage's Count
 * exceeds one. It then fills two labels from config entries 19 and 20 at the given index.
 * GetOutLine caches the Outline and the parsed colour once, and runs from both Start and Init so
 * Init also works before Start.
 */
using Protobuf;
using UnityEngine;
using UnityEngine.UI;
public class RedBagItem : MonoBehaviour
{
    public Image imgBg;
    public Sprite[] sprBg;
    public GameObject[] goTags;
    public Text txtFCanGetNum;
    public Text txtMCanGetNum;
    private Outline fCanGetNumOutLines;
    private Color fCanGetColor;

    // Start is called before the first frame update
    void Start()
    {
        GetOutLine();
    }


    void GetOutLine()
    {
        // The null check makes the lookup and the colour parse happen only once per item.
        if (fCanGetNumOutLines == null)
        {
            fCanGetNumOutLines = txtFCanGetNum.GetComponent<Outline>();
            ColorUtility.TryParseHtmlString("#C98653", out fCanGetColor);
        }
    }

    internal void Init(int index, ItemInfo itemInfo)
    {
        GetOutLine();
        // Count must be 2 or more for the first style; 1 or less uses the second.
        if (itemInfo.Count - 1 > 0)
        {
            imgBg.sprite = sprBg[0];
            goTags[0].SetActive(true);
            txtMCanGetNum.color = Color.red;
            fCanGetNumOutLines.effectColor = fCanGetColor;
        }
        else
        { 
            imgBg.sprite = sprBg[1]; 
            goTags[1].SetActive(true);
            txtMCanGetNum.color = Color.green;
            fCanGetNumOutLines.effectColor = Color.black;
        }

        // Each config string is parsed into a list, and index picks this bag's entry, so index
        // must lie within both lists.
        string fCanGetNum = Utility.GetStrValue(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(19).configure)[index];
        txtFCanGetNum.text = fCanGetNum;
        string mCanGetNum = Utility.GetStrValue(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(20).configure)[index];
        // The second number is shown with a leading "+".
        txtMCanGetNum.text = "+" + mCanGetNum;
    }
}
