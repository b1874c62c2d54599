/*
 * Displays one ship in the ship panel's pager and scales it up when it becomes the current page.
 * Init keeps the shared ShipItemData, then RefreshData forces it unlocked at level 1 and reloads
 * the weapon for that type and level, and RefreshUI sets the icon from the type.
 */
using System;
using DG.Tweening;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class ShipItem : MonoBehaviour
{
    [SerializeField]
    private Image imgShipIcon;
    [SerializeField]
    private Sprite[] sprShipIcons;

    private Vector3 origin = new Vector3(0.6f, 0.6f, 0.6f);

    private ShipItemData _shipItemData;
    private WeaponData _weaponData;
    private int index;
    private Action<int> OnWear;

    private Tweener twScale;                        //缩放动画

    private void Start()
    {
        transform.localScale = origin;
    }

    public ShipItemData ShipItemData { get => _shipItemData; }
    public WeaponData WeaponData { get => _weaponData; }

    public void Init(ShipItemData shipItemData, int index, Action<int> OnWear)
    {
        this.index = index;
        this.OnWear = OnWear;
        this._shipItemData = shipItemData;
        this._weaponData = shipItemData.WeaponData;
        RefreshData();
        RefreshUI();
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public void RefreshData()
    {
        SetData();
        // Since SetData has just set Level to 1, this always resolves to the level-1 weapon of the
        // same type.
        this._weaponData = DataManagerBase<WeaponDataManager, WeaponVO>.Instance.GetWeapon(this._weaponData.type,this._shipItemData.Level);
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    public void RefreshUI()
    {
        imgShipIcon.sprite = GetShipIcon();
    }

    /// <summary>
    /// 设置数据;暂时保留，方便调试
    /// </summary>
    private void SetData()
    {
        _shipItemData.IsLocked = false;
        _shipItemData.Level = 1;
    }

    private Sprite GetShipIcon()
    {
        // Icons are indexed by type - 1, so sprShipIcons must be ordered by type starting at 1.
        return sprShipIcons[ShipItemData.WeaponData .type-1];
    }

    public void HideItem()
    {
        ToScale(origin);
    }

    public void ShowItem()
    {
        ToScale(new Vector3(0.95f, 0.95f, 0.95f));
    }

    private void ToScale(Vector3 v3)
    {
        // Killing the running tween first keeps a quick hide and show from leaving two scale
        // tweens working on the same transform.
        if (twScale!=null)
        {
            twScale.Kill();
            twScale = null;
        }
        twScale = gameObject.transform.DOScale(v3, 0.3f);
    }
}
