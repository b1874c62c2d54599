/*
 * Shows the total money revenue of all exhibited fish and extra items, and animates changes to it.
 * Check sums the revenue. When an exhibition changes, the previous total is kept in _goldProduce
 * and the total is recomputed. If it differs, a coroutine shows the signed difference and counts
 * the label from the old value to the new one.
 */
using DG.Tweening;
using Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class CurrencyAdditional : MonoBehaviour
{
    [SerializeField]
    private Text numText;
    [SerializeField]
    private Transform trans;
    [SerializeField]
    private Text addNumText;
    [SerializeField]
    private ParticleSystem pls;
    private float goldProduce;
    /// <summary>
    /// Value currently displayed; it trails goldProduce during the count animation.
    /// </summary>
    private float _goldProduce;
    private bool inited = false;
    private Coroutine corou;
    private void Start()
    {
        Check();
        _goldProduce = goldProduce;
        numText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), goldProduce);
        inited = true;
    }
    /// <summary>
    /// OnEnable runs before the first Start, so inited is still false then and only the
    /// subscription takes effect.
    /// </summary>
    private void OnEnable()
    {
        OnCurrencyAddChanged();
        AquariumMainGame.Instance.OnExhibitionChanged += OnCurrencyAddChanged;
    }
    private void OnCurrencyAddChanged()
    {
        if (inited)
        {
            _goldProduce = goldProduce;
            numText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)_goldProduce);
            Check();
            if (_goldProduce != goldProduce)
            {
                // Any running animation is stopped first so only one coroutine drives the label.
                if (corou != null)
                {
                    StopCoroutine(corou);
                }
                corou = StartCoroutine(AddCurrency());
            }
        }
    }
    private void OnDisable()
    {
        trans.gameObject.SetActive(false);
        AquariumMainGame.Instance.OnExhibitionChanged -= OnCurrencyAddChanged;
    }
    private void Update()
    {
    }
    public void Check()
    {
        goldProduce = 0;
        for (int i = 0; i < AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions.Count; i++)
        {
            ResExhibitionInfo info = AquariumMainGame.Instance.ExhibitionInfoList.Exhibitions[i];
            for (int j = 0; j < info.Items.Count; j++)
            {
                var data = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(info.Items[j].Id);
                // Each fish id and extra item id is looked up in its table and its moneyRevenue
                // added, so repeated ids count once per entry.
                goldProduce += data.moneyRevenue;
            }
            for (int j = 0; j < info.ExtraItems.Count; j++)
            {
                var data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(info.ExtraItems[j].Id);
                goldProduce += data.moneyRevenue;
            }
        }
    }
    private IEnumerator AddCurrency()
    {
        yield return new WaitForSeconds(0.5f);
        // The difference is shown with its sign and truncated to an int, e.g. 100 to 120.5 gives
        // "+ 20", in green for a rise and red for a drop.
        addNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), 
            (_goldProduce < goldProduce ? "+ " : "- ") + (int)Mathf.Abs(goldProduce - _goldProduce));

        addNumText.color = _goldProduce < goldProduce ? Color.green : new Color(1, 0.2f, 0.2f, 1);
        float _g = _goldProduce;
        float timeCount = 0;
        numText.transform.localScale = Vector3.one;
        numText.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1).SetDelay(0.2f);
        // Lerp clamps t at 1, so after 0.5 s _goldProduce equals goldProduce exactly and the loop
        // ends; e.g. 100 to 120 shows 110 at 0.25 s.
        while(_goldProduce != goldProduce)
        {
            timeCount += Time.deltaTime;
            _goldProduce = Mathf.Lerp(_g, goldProduce, timeCount * 2);
            numText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)_goldProduce);
            yield return null;
        }
        AudioController.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(221).sound);
        trans.gameObject.SetActive(true);
        trans.localScale = Vector3.one;
        trans.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1).OnComplete(() =>
        {
            pls.Play();
        });
        // The result badge stays visible for one second before it is hidden and the coroutine
        // handle is cleared.
        yield return new WaitForSeconds(1f);
        trans.gameObject.SetActive(false);
        corou = null;
    }
}
