/*
 * Shows one bag entry in a list: Init fills the name, charm value and icon from its ItemData and
 * stores a callback. Clicks reach that callback only when the entry was created with page 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class D3BagItemUI : MonoBehaviour
{
    public Text name;
    public Text deco;
    public Image iocn;
    public Button btn;
    /// <summary>
    /// Set by Init; a nonzero value makes clicks ignored and lets the icon turn gray.
    /// </summary>
    private int page;
    private Action<D3BagItemUI> callBack;
    public D3BagItemData bagItemData { get; private set; }

    private void Start()
    {
        btn.AddListener(OnClick, 0);
    }

    /// <summary>
    /// Icon scale and offset come from the item's place settings, so each item sits in its slot as
    /// configured.
    /// </summary>
    public void Init(D3BagItemData data, int page, Action<D3BagItemUI> action = null)
    {
        bagItemData = data;
        callBack = action;
        iocn.sprite = Utility.LoadFromResource<Sprite>(data.itemData.icon);
        name.text = LanguageDataManager.Instance.GetLanguage(data.itemData.name);
        deco.text = data.itemData.charmValue.ToString();
        iocn.SetNativeSize();
        iocn.rectTransform.localScale = new Vector3(data.itemData.placeIconScale, data.itemData.placeIconScale, data.itemData.placeIconScale);
        iocn.rectTransform.anchoredPosition = new Vector2(data.itemData.placeIconX, data.itemData.placeIconY);
        this.page = page;
        // On pages other than 0, items with a nonzero exhibitionId get the shared gray material
        // and the others keep the default.
        if (page != 0)
        {
            iocn.material = data.exhibitionId == 0 ? null : UIWindowManager.Instance.UIGrayColorMaterial;
        }
    }

    void OnClick()
    {
        if (page == 0)
        {
            callBack?.Invoke(this);
        }
    }
}

public class UIItemData
{
    public D3BagItemUI item;
    public UIDrag drag;
    public Vector3 pos;
    public int index;
}

public class D3BagItemData
{
    public string uuid;
    public int exhibitionId;
    public int sceneId;
    public ItemData itemData;
}
