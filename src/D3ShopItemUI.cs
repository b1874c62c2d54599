/*
 * Shows one selectable fish entry in the shop. Init spawns a static model of the item, labels it
 * with its current and target counts and stores a callback. OnClick selects the entry and notifies
 * the owner while it is below target, EscSelect clears the selection, and UpdateData re-reads the
 * count from an exhibition.
 */
using UnityEngine;
using UnityEngine.UI;

public class D3ShopItemUI : ObjectBase
{
    [SerializeField] private Text num;
    [SerializeField] private Transform grid;
    [SerializeField] private GameObject selectGo;
    [SerializeField] private Button btn;

    private int value;
    private int max;
    private FishItemData itemData;
    private System.Action<D3ShopItemUI> action;

    public int composeMax
    {
        get { return max; }
    }

    public FishItemData FishTData
    {
        get { return itemData; }
    }

    private void Start()
    {
        btn.AddListener(OnClick);
    }

    /// <summary>
    /// n is the current count and m the target; the model is spawned in grid with FishMove disabled
    /// so it keeps its fixed pose.
    /// </summary>
    public void Init(FishItemData data, int n, int m, System.Action<D3ShopItemUI> act = null)
    {
        itemData = data; 
        value = n;
        max = m;
        if (itemData != null)
        {
            GameObject go = GameObject.Instantiate(Utility.LoadFromResource<GameObject>(itemData.model), grid);
            go.GetComponent<FishMove>().enabled = false;
            go.transform.localPosition = new Vector3(0, 0, -200);
            go.transform.localEulerAngles = new Vector3(0, 270, 0);
            go.transform.localScale = new Vector3(itemData.iconScale, itemData.iconScale, itemData.iconScale);
        }
        var snTxt = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(739);
        num.text = string.Format(snTxt, DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(itemData.name), n, max);
        action = act;
        selectGo.SetActive(false);
    }

    public void OnClick()
    {
        // Ignored when already selected or full, e.g. 3 of 3; the owner receives this item through
        // the callback.
        if (!selectGo.activeSelf && value < max)
        {
            selectGo.SetActive(true);
            action?.Invoke(this);
        }
    }

    public void EscSelect()
    {
        selectGo.SetActive(false);
    }   

    /// <summary>
    /// Only the count changes; max and the model keep their Init values.
    /// </summary>
    public void UpdateData(D3Exhibition exhibition)
    {
        int curnum = exhibition.GetExhibitionItemNum(itemData.id);
        var snTxt = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(739);
        value = curnum;
        num.text = string.Format(snTxt, DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(itemData.name), curnum, max);
    }
}
