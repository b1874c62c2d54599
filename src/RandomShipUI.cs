/*
 * Runs a roulette-style ship draw and hands the result to a caller. Init opens the view, loads a
 * [type, weight] table from config 162, greys out the buttons, builds or resets one ShipSelectItem
 * per level-1 weapon and after 0.8 s calls RandomShip. RandomShip draws a type by weight, fetches
 * its level-1 weapon and starts Show, which steps a highlight across the items, lands on the drawn
 * one, fills the result panel and re-enables the buttons. Items then switch to their ad panels;
 * confirming, closing or an ad pick all end in BtnBeginClick, which stores the weapon as the
 * current weapon and fires the callback once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class RandomShipUI : UIBaseView
{
    [SerializeField]
    private Button btnBegin;
    [SerializeField]
    private RandomShipResultShow resultPanel;
    [SerializeField]
    private Transform grid;
    [SerializeField]
    private GameObject goItemPref;
    private List<int> shipTypeList = new List<int>();
    private List<ShipSelectItem> ships = new List<ShipSelectItem>();

    private ShipSelectItem currentShip;
    private int[][] shipWeightData;                 //战船类型和权重
    private WeaponData weapon;                      //最终获得的战船,用做换上和展示数据
    private Action shipRandomCallBack;
    float time = 0.08f;

    private void Awake()
    {
        
    }
    protected void Start()
    {
        // The close button confirms the draw too, so closing still applies the drawn weapon and
        // calls back.
        closeBtn.AddListener(() => { BtnBeginClick(); });   //关闭按钮
        btnBegin.AddListener(() => { BtnBeginClick(); });
    }

    public void Init(Action shipRandomCallBack)
    {
        Open();
        currentShip = null;
        shipWeightData = StringUtility.GetInt2Value(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(162).configure);

        resultPanel.gameObject.SetActive(false);
        this.shipRandomCallBack = shipRandomCallBack;
        OpenBtn(false);
        InitItem();
        StartCoroutine(Delay());
    }
    private void InitItem()
    {
        if (ships.Count<=0)         //保证UI里的节点与数据是一一对应的.不然选择时会出错
        {
            var weaponList = DataManagerBase<WeaponDataManager, WeaponVO>.Instance.GetAllLv1Weapon();
            for (int i = 0; i < weaponList.Count; i++)
            {
                var data = weaponList[i];

                // List position follows weaponList order, which Show relies on when it reads
                // ships[type - 1].
                var go = Utility.NewGameUIKeepPrefReal(goItemPref, grid);
                go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                var shipItem = go.GetComponent<ShipSelectItem>();
                shipItem.Init(data);
                ships.Add(shipItem);
            }
            // Returning here skips ReInit, since Init on a freshly spawned item already calls it.
            return;
        }
        for (int i = 0; i < ships.Count; i++)
        {
            ships[i].ReInit();
        }
    }

    private IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.8f);
        RandomShip();
    }

    private void OpenBtn(bool open)
    {
        closeBtn.interactable = open;
        btnBegin.interactable = open;
        // A null material restores the default look; disabled buttons get the shared grey
        // material.
        btnBegin.image.material = open ? null : UIWindowManager.GetGrayColorMaterial();
    }

    private void BtnBeginClick()
    {
        // The callback is cleared after the first confirmation, so later clicks or ad picks do
        // nothing.
        if (shipRandomCallBack == null)
        {
            return;
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(226).sound);

        AquariumMainGame.Instance.ShipUpgradeDataManager.CurWeapon = weapon;
        shipRandomCallBack?.Invoke();
        shipRandomCallBack = null;
        Close();
    }

    private void RandomShip()
    {
        int type = RandomUtility.GetWeightRandomValue(shipWeightData);

        // Zeroing the drawn type's weight changes only this loaded table, which Init reloads from
        // config each time.
        for (int i = 0; i < shipWeightData.Length; i++)
        {
            if (shipWeightData[i][0]==type)                 //已经选过的战船类型权重减少为0
            {
                shipWeightData[i][1] = 0;
            }
        }
        weapon = DataManagerBase<WeaponDataManager, WeaponVO>.Instance.GetWeapon(type, 1);
        time = 0.08f;
        StartCoroutine(Show(type));
    }

    private IEnumerator Show(int type)
    {
        if (currentShip!=null)
        {
            currentShip.Interactable = false;
        }
        // Up to five full passes over the items; each step waits 0.04 * 8 / count s, e.g. 4 items
        // give 0.08 s per step and 16 steps, about 1.3 s.
        for (int j = 0; j < Mathf.Min(5,ships.Count); j++)
        {
            for (int i = 0; i < ships.Count; i++)
            {
                time = 0.08f;
                ships[i].Show(time);
                yield return new WaitForSeconds(time*0.5f * 8 / ships.Count);
            }
        }
        // Then steps slower, 0.64 / count s per item, from the first item up to but not including
        // the drawn one; for type 3 with 4 items that is two steps of 0.16 s.
        for (int j = 0; j < ships.Count; j++)
        {
            if (ships[type - 1] == ships[j])
            {
                break;
            }
            time = 0.08f;
            ships[j].Show(time);
            yield return new WaitForSeconds(time * 8 / ships.Count);
        }
        resultPanel.gameObject.SetActive(true);
        resultPanel.Init(weapon);
        ships[type - 1].SetSelectState();
        currentShip = ships[type-1];
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(33).sound);
        OpenBtn(true);
        yield return new WaitForSeconds(0.4f);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(5).sound);
        yield return new WaitForSeconds(0.2f);
        // About 0.6 s after landing, every item switches to its ad panel; the one matching the
        // drawn weapon id is blocked, and an ad pick replaces weapon before confirming.
        RefreshItem(weapon);
    }

    private void BtnShipClick()
    {
        
    }

    private void RefreshItem(WeaponData curWeapon)
    {
        for (int i = 0; i < ships.Count; i++)
        {
            ships[i].RefreshData(curWeapon.id,
                (WeaponData w) => { 
                    weapon = w;
                    BtnBeginClick();
                });
        }
    }
}
