/*
 * Drives the ship browsing panel: a PageManager pager of ShipItem pages plus a stat sheet for the
 * current ship. The first Init builds one locked ShipItemData per level-1 weapon and lets the
 * pager create the pages, each of which comes back through OnInitItem and is stored in shipList.
 * Whenever the pager reports a new page, OnTagChanged shrinks the previous item, enlarges the new
 * one and refreshes the stat bars and texts. Later Init calls only move back to the page saved by
 * OnWear.
 */
using Protocol;
using ScrollExtend;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShipPanel : MonoBehaviour
{
    [SerializeField]
    private PageManager pageManager;

    private List<ShipItemData> shipItemDatasList = new List<ShipItemData>();
    private List<ShipItem> shipList = new List<ShipItem>();
    private ShipItem curShipItem;

    #region 右侧战船数据
    [SerializeField]
    private ImageFillAmount imgAttack;
    [SerializeField]
    private ImageFillAmount imgATKSpeed;
    [SerializeField]
    private ImageFillAmount imgSpeed;
    [SerializeField]
    private ImageFillAmount imgRange;
    [SerializeField]
    private ImageFillAmount imgEnergyConsumption;
    [SerializeField]
    private Text txtName;
    [SerializeField]
    private Text txtDes;
    #endregion

    private int indexCache;
    private Color moneyRed;
    private bool isFirst = true;

    private void Awake()
    {
        pageManager.OnTagChanged += OnTagChanged;
        pageManager.OnInitItem += OnInitItem;
        moneyRed = StringUtility.GetColorFromHtml("#ed422c");
    }
    private void Start()
    {
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }

    public void Init()
    {
        // isFirst stays true while the pager is set up here, so any page change raised during Init
        // skips the page-turn sound.
        isFirst = true;
        // Data is built only once; shipList is filled by OnInitItem and OnTagChanged indexes it by
        // page, so its positions must match the page indices.
        if (shipItemDatasList.Count <= 0)
        {
            var weaponList = DataManagerBase<WeaponDataManager, WeaponVO>.Instance.GetAllLv1Weapon();
            for (int i = 0; i < weaponList.Count; i++)
            {
                shipItemDatasList.Add(new ShipItemData(weaponList[i], true));
            }

            pageManager.Init(shipItemDatasList.Count);
        }
        else
        {
            pageManager.MoveToPage(indexCache);
        }
        isFirst = false;

    }

    private void OnInitItem(GameObject item, int index)
    {
        var shipItem = item.GetComponent<ShipItem>();
        shipItem.Init(shipItemDatasList[index], index, OnWear);
        shipList.Add(shipItem);      
    }

    private void OnWear(int index)
    {
        indexCache = index;
        StartCoroutine(DelayToShow(index));
    }
    private IEnumerator DelayToShow(int index)
    {
        // Defers the page move to the end of the current frame, outside the OnWear callback that
        // asked for it.
        yield return new WaitForEndOfFrame();
        pageManager.MoveToPage(index);
    }

    private void OnTagChanged(int index)
    {
        if (!isFirst)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(26).sound, 1, false);
        }     
        if (curShipItem != null)
        {
            curShipItem.HideItem();
        }
        curShipItem = shipList[index];
        curShipItem.ShowItem();
        ShowShipData();
    }

    private void ShowShipData()
    {
        bool up = false;
        imgAttack.SetFillAmount(curShipItem.WeaponData.initAttack / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxAttack, up);
        // Attack speed is inverted before scaling: initAtkSpeed 0.5 gives 2, and MaxATKSpeed 4
        // then gives a half-full bar.
        imgATKSpeed.SetFillAmount(1 / curShipItem.WeaponData.initAtkSpeed / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxATKSpeed, up);
        imgSpeed.SetFillAmount(curShipItem.WeaponData.initSpeed / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxSpeed, up);
        imgRange.SetFillAmount(curShipItem.WeaponData.initRange / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxRange, up);
        imgEnergyConsumption.SetFillAmount(curShipItem.WeaponData.energyConsumption / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxEnergyConsumption, up);
        txtName.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(curShipItem.WeaponData.name);
        txtDes.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(curShipItem.WeaponData.desc);
    }
}
