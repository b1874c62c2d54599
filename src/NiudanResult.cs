/*
 * Shows the outcome of a draw in a popup with a short reveal animation. The single-prize Open
 * shows an item card for types 2 and 3, and a currency icon with an amount for anything else. The
 * list Open reveals one item card per entry. Each reveal locks the window manager and plays a
 * sound. After 0.6 s it reopens the window manager, shows the tip and enables the close button.
 * Closing hides the popup and runs the callback given to the latest Open.
 */
using DG.Tweening;
using Protobuf;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NiudanResult : MonoBehaviour
{
    [SerializeField] Button closeResultBtn;
    [SerializeField] GameObject result;

    [SerializeField] GameObject tip;
    [SerializeField] FishItmeUI resultItemUI;
    [SerializeField] FishItmeUI[] resultItemUIs;

    [SerializeField] Image currencyIcon;
    [SerializeField] Text currencyNumText;
    /// <summary>
    /// Stored by each Open and replaced by the next one; it may be null.
    /// </summary>
    private Action OnClose;

    private void Start()
    {
        closeResultBtn.AddListener(() => {
            this.gameObject.SetActive(false);
            result.SetActive(false);
            OnClose?.Invoke();
        });
    }

    private void Update()
    {
    }

    public void Open(MoneyShow moneyShow, Action OnClose = null)
    {
        this.OnClose = OnClose;
        gameObject.SetActive(true);
        StartCoroutine(Wait(moneyShow));
    }

    /// <summary>
    /// Every slot is hidden first, then one reveal starts per entry, so the list must not be longer
    /// than resultItemUIs. The reveals run in parallel, and each repeats the lock, sound and
    /// unlock.
    /// </summary>
    public void Open(List<MoneyShow> moneyShow, Action OnClose=null)
    {
        this.OnClose = OnClose;
        gameObject.SetActive(true);
        for (int i=0; i< resultItemUIs.Length; i++)
        {
            resultItemUIs[i].gameObject.SetActive(false);
        }
        for (int i=0; i< moneyShow.Count; i++) 
        {
            StartCoroutine(Wait(moneyShow[i], resultItemUIs[i]));
        }
    }

    IEnumerator Wait(MoneyShow moneyShow, FishItmeUI resultItemUI)
    {
        resultItemUI.Init(moneyShow.Currency, FishItmeUI.UIType.Gang, 0, moneyShow.Type==3);
        UIWindowManager.Instance.Lock();
        tip.SetActive(false);
        SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(30).sound);
        result.SetActive(true);
        closeResultBtn.interactable = false;
        resultItemUI.gameObject.SetActive(true);
        resultItemUI.RectTrans.localScale = Vector3.zero;
        resultItemUI.RectTrans.DOScale(1, 0.5f);
        currencyIcon.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.6f);
        tip.SetActive(true);
        UIWindowManager.Instance.Open();
        closeResultBtn.interactable = true;
    }

    IEnumerator Wait(MoneyShow moneyShow)
    {
        // Type 3 passes true to the item card and type 2 passes false.
        if (moneyShow.Type == 3)
        {
            resultItemUI.Init(moneyShow.Currency, FishItmeUI.UIType.Gang, 0, true);
        }
        else if (moneyShow.Type == 2)
        {
            resultItemUI.Init(moneyShow.Currency, FishItmeUI.UIType.Gang, 0, false);
        }
        UIWindowManager.Instance.Lock();
        tip.SetActive(false);
        SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(30).sound);
        result.SetActive(true);
        closeResultBtn.interactable = false;
        // Any type other than 2 or 3 hides the card and shows the currency icon with "x" and the
        // amount, for example "x50". A single card grows to 1.5, while cards in the list version
        // stop at 1.
        if (moneyShow.Type == 3 || moneyShow.Type == 2)
        {
            resultItemUI.gameObject.SetActive(true);
            resultItemUI.RectTrans.localScale = Vector3.zero;
            resultItemUI.RectTrans.DOScale(1.5f, 0.5f);
            currencyIcon.gameObject.SetActive(false);
        }
        else
        {
            resultItemUI.gameObject.SetActive(false);
            currencyIcon.gameObject.SetActive(true);
            currencyIcon.transform.localScale = Vector3.zero;
            currencyIcon.transform.DOScale(1, 0.5f);
            currencyIcon.sprite = Utility.GetCurrencyIcon(moneyShow.Currency);
            currencyNumText.text = "x" + moneyShow.Amount;
        }
        yield return new WaitForSeconds(0.6f);
        tip.SetActive(true);
        UIWindowManager.Instance.Open();
        closeResultBtn.interactable = true;
    }
}
