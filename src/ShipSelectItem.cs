/*
 * One entry in the ship draw grid, with two faces. The normal panel is used during the roulette:
 * Show flashes the highlight for a given time and SetSelectState keeps it on the drawn ship with a
 * particle burst. After the draw, RefreshData swaps to the ad panel, where the choose button plays
 * a RandomShipAd and, on success, passes this item's weapon to the ChoseEnd callback. The item
 * holding the current weapon is greyed and blocked through cantBeChose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class ShipSelectItem : MonoBehaviour
{
    [SerializeField]
    private Image[] imgIcons;
    [SerializeField]
    private Sprite[] sprs;
    private WeaponData weaponData;

    #region 普通面板
    [Header("普通面板")]
    [SerializeField]
    private GameObject goNormalPanel;
    [SerializeField]
    private Image imgSelect;
    [SerializeField]
    private ParticleSystem effct;
    private ParticleSystem ps;
    private float duration;
    #endregion

    #region 广告面板
    [Header("广告面板")]
    [SerializeField]
    private GameObject goAdPanel;
    [SerializeField]
    private GameObject goOnSelect;
    [SerializeField]
    private Button btnChose;
    [SerializeField]
    private GameObject goAdState;
    private bool interactable;
    private Action<WeaponData> ChoseEnd;
    private bool cantBeChose;
    #endregion


    private void Awake()
    {
        btnChose.AddListener(() => {
            if (cantBeChose)
            {
                return;
            }
            // ChoseEnd is assigned only in RefreshData, which is also the call that shows the ad
            // panel holding this button.
            SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.RandomShipAd, (bool result) => {
                if (result)
                {
                    ChoseEnd.Invoke(weaponData);
                    TalkingDataGameAnalyticsSDK.ShipRandomCount();
                }
            });
        });
    }
    private void OnEnable()
    {
        if (ps!=null)
        {
            ps.gameObject.SetActive(false);
        }
        // Each re-enable clears the grey overlay and hides any particle effect left from a
        // previous draw.
        Interactable = true;
    }
    internal void Init(WeaponData weaponData)
    {
        ReInit();
        for (int i = 0; i < imgIcons.Length; i++)
        {
            // Icons come from sprs[id - 1], so sprs must be ordered by weapon id from 1; every
            // image in imgIcons gets the same sprite.
            imgIcons[i].sprite = sprs[weaponData.id-1];
        }
        this.weaponData = weaponData;
    }

    public void ReInit()
    {
        goNormalPanel.SetActive(true);
        goAdPanel.SetActive(false);
        cantBeChose = false;
        imgSelect.gameObject.SetActive(false);
        SetGray(false);
    }

    public void Show(float duration)
    {
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(225).sound);
        imgSelect.gameObject.SetActive(true);
        // The highlight turns itself off after duration seconds, independently of later calls.
        StartCoroutine(DelayCloseSelect(duration));
    }

    private IEnumerator DelayCloseSelect(float duration)
    {
        yield return new WaitForSeconds(duration);
        imgSelect.gameObject.SetActive(false);
    }

    public bool Interactable { get => interactable; set {
            interactable = value;
            if (interactable)
            {
                SetGray(false);
            }
            else
            {
                SetGray(true);
                imgSelect.gameObject.SetActive(false);
            } } }

    public void SetSelectState()
    {
        imgSelect.gameObject.SetActive(true);
        if (ps==null)
        {
            // The particle effect is created once under this item and reused on later draws.
            ps = Instantiate(effct,transform);
            ps.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        ps.gameObject.SetActive(true);
        ps.Play();
        imgIcons[0].transform.DOPunchScale(Vector3.one*0.1f, 0.1f, 10);
    }

    internal void SetCurWeapon()
    {
        cantBeChose = true;
        goAdState.gameObject.SetActive(false);
        SetGray(true);
    }
    private void SetGray(bool gray)
    {
        goOnSelect.SetActive(gray);
    }

    internal void RefreshData(int id,Action<WeaponData> choseEnd)
    {
        goNormalPanel.SetActive(false);
        goAdPanel.SetActive(true);
        cantBeChose = false;
        ChoseEnd = choseEnd;
        SetGray(false);
        goAdState.gameObject.SetActive(true);
        // Only the item whose weapon id matches the current weapon is blocked and greyed.
        if (weaponData.id==id)
        {
            SetCurWeapon();
        }

    }
}
