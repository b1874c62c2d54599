/*
 * Shows a list of won items with a pop-in reveal. On close, it flies them into a target point,
 * then restores the main UI and places decorations and fish in the scene. Open stores each item's
 * start position once and restores it on every call, because the close animation moves the items
 * away. The reward name comes from the first entry: type 3 is looked up as a fish, anything else
 * as an item.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Protobuf;

public class ZhuangshiGameResultUI : MonoBehaviour
{
    [SerializeField] GameObject gob_background;
    [SerializeField] Button closeResultBtn;
    [SerializeField] GameObject result;

    [SerializeField] GameObject tip;
    [SerializeField] FishItmeUI[] resultItemUIs;
    [SerializeField] Transform target;
    [SerializeField] Text rewardName;

    private Action OnClose;
    private Vector3[] itemLocalPositions;
    private void Start()
    {
        closeResultBtn.interactable = false;
        closeResultBtn.AddListener(() => {
            closeResultBtn.interactable = false;
            StartCoroutine(CloseCorotine());
            // OnClose runs right away, before the fly-away animation finishes.
            OnClose?.Invoke();
        });
    }

    /// <summary>
    /// The 0.5 s wait ends before the 1 s tweens finish. Their completion deactivates this object,
    /// which stops any coroutine still running on it. Every item's tween runs the same completion,
    /// so the hide comes when the first one arrives.
    /// </summary>
    IEnumerator CloseCorotine()
    {
        gob_background.SetActive(false);
        for (int i = 0; i < resultItemUIs.Length; i++)
        {
            resultItemUIs[i].transform.DOScale(0.2f, 1);
            resultItemUIs[i].transform.DOMove(target.position, 1).OnComplete(() => {
                gameObject.SetActive(false);
                result.SetActive(false);
            });
        }

        yield return new WaitForSeconds(0.5f);

        UIWindowManager.Instance.UnlockMainUI();
        SingleTonBase<D3SceneManager>.Instance.ScenePutinDecorate();
        SingleTonBase<D3SceneManager>.Instance.ScenePutinFish();
    }

    private void Update()
    {
    }

    public void Open(List<MoneyShow> moneyShow, Action OnClose = null)
    {
        this.OnClose = OnClose;
        gob_background.SetActive(true);
        gameObject.SetActive(true);
        // Positions are captured on the first Open, while the items still sit at their layout
        // spots.
        if (itemLocalPositions == null)
        {
            itemLocalPositions = new Vector3[resultItemUIs.Length];
            for (int i = 0; i < resultItemUIs.Length; i++)
            {
                itemLocalPositions[i] = resultItemUIs[i].transform.localPosition;
            }
        }
        for (int i = 0; i < resultItemUIs.Length; i++)
        {
            resultItemUIs[i].transform.localPosition = itemLocalPositions[i];
            resultItemUIs[i].gameObject.SetActive(false);
        }
        tip.SetActive(false);
        result.SetActive(true);
        // moneyShow must be non-empty, since the name is read from entry 0.
        if(moneyShow[0].Type==3)
        {
            FishItemData fishItemData = FishItemDataManager.Instance.GetFishByID(moneyShow[0].Currency);
            rewardName.text = LanguageDataManager.Instance.GetLanguage(fishItemData.name);
        }
        else
        {
            ItemData itemData = ItemDataManager.Instance.GetItemData(moneyShow[0].Currency);
            rewardName.text = LanguageDataManager.Instance.GetLanguage(itemData.name);
        }

        SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(30).sound);

        // One reveal starts per entry, so the list must not be longer than resultItemUIs; each
        // reveal locks the window manager and disables close until its 0.6 s wait ends.
        for (int i = 0; i < moneyShow.Count; i++)
        {
            StartCoroutine(Wait(moneyShow[i], resultItemUIs[i]));
        }
    }

    IEnumerator Wait(MoneyShow moneyShow, FishItmeUI resultItemUI)
    {
        resultItemUI.Init(moneyShow.Currency, FishItmeUI.UIType.Gang, 0, moneyShow.Type == 3);
        UIWindowManager.Instance.Lock();
        closeResultBtn.interactable = false;
        resultItemUI.gameObject.SetActive(true);
        resultItemUI.RectTrans.localScale = Vector3.zero;
        resultItemUI.RectTrans.DOScale(1.5f, 0.5f);
        yield return new WaitForSeconds(0.6f);
        UIWindowManager.Instance.Open();
        tip.SetActive(true);
        closeResultBtn.interactable = true;
    }
}
