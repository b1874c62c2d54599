/*
 * Shows a detail popup for one fish. Open fills the texts, spawns the fish's 3D model under
 * fishRoot, shows the reward and activates the panel with a small scale pop. Close shrinks the
 * panel and deactivates it once the tween ends.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class FishBookItemDetailUI : MonoBehaviour
{
    [SerializeField] AnimationCurve moveCure;
    [SerializeField] Text des;
    [SerializeField] Text tittle;
    [SerializeField] Transform fishRoot;
    [SerializeField] Button btn_close;
    [SerializeField] Button btn_close2;
    [SerializeField] protected AnimationCurve curve;
    [SerializeField] Text tips;
    [SerializeField] Image currencyIcon;
    [SerializeField] Text currencyNumText;
    [SerializeField] Text meiliNumText;
    [SerializeField] GameObject gob_award;

    void Start()
    {
        btn_close.AddListener(Close, MASK_TYPE.GLOBAL);
        btn_close2.AddListener(Close, MASK_TYPE.GLOBAL);
    }

    public void Open(FishDetailData detailData)
    {
        var fishInfo = detailData.Data;
        tittle.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishInfo.name);
        des.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishInfo.desc);
        tips.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishInfo.yupuDesc);

        // Clears any earlier model so only the current fish is shown.
        Utility.DestoryAllChild(fishRoot);
        GameObject _fishPrefab = Instantiate(Resources.Load<GameObject>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(fishInfo.model).model),fishRoot);
        _fishPrefab.transform.localScale = Vector3.one * fishInfo.yupuScale;
        _fishPrefab.transform.localPosition = new Vector3(fishInfo.yupuX, fishInfo.yupuY, 0);
        Debug.Log(_fishPrefab.transform.localPosition);
        _fishPrefab.transform.localEulerAngles = new Vector3(0,-90, 0);
        // Stops the model's own movement so it stays at the configured display position;
        // GetComponent returns null if the prefab has no FishMove, and this line then throws.
        _fishPrefab.GetComponent<FishMove>().enabled = false;
        // Layer 5 is Unity's built-in UI layer; each mesh and skinned-mesh child is moved there so
        // the model is drawn under the interface's layer settings.
        MeshRenderer[] _meshs = _fishPrefab.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < _meshs.Length; i++)
        {
            _meshs[i].gameObject.layer = 5;
        }

        SkinnedMeshRenderer[] _smeshs = _fishPrefab.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < _smeshs.Length; i++)
        {
            _smeshs[i].gameObject.layer = 5;
        }

        gameObject.SetActive(true);

        // Starts at 1.05 and eases down to 1 over 0.12 s along the curve.
        gameObject.transform.localScale = Vector3.one * 1.05f;
        gameObject.transform.DOScale(Vector3.one, 0.12f).SetEase(curve);

        // Uses the first positive of moneyRevenue, moneyRevenue2 and moneyRevenue3 with icons 100,
        // 109 and 108, truncating it to an int for format string 132. When none is positive, the
        // award block is hidden.
        if (fishInfo.moneyRevenue > 0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(100);
            currencyNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)fishInfo.moneyRevenue);
            meiliNumText.text = $"{fishInfo.charmValue}";
            gob_award.SetActive(true);
        }
        else
        {
            if (fishInfo.moneyRevenue2 > 0)
            {
                currencyIcon.sprite = Utility.GetCurrencyIcon(109);
                currencyNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)fishInfo.moneyRevenue2);
                meiliNumText.text = $"{fishInfo.charmValue}";
                gob_award.SetActive(true);
            }
            else
            {
                if (fishInfo.moneyRevenue3 > 0)
                {
                    currencyIcon.sprite = Utility.GetCurrencyIcon(108);
                    currencyNumText.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), (int)fishInfo.moneyRevenue3);
                    meiliNumText.text = $"{fishInfo.charmValue}";
                    gob_award.SetActive(true);
                }
                else
                {
                    gob_award.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// The scale is reset to 1 first so the shrink always starts from full size; deactivation waits
    /// for the tween to complete.
    /// </summary>
    void Close()
    {
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.DOScale(Vector3.one * 0.8f, 0.12f).OnComplete(() =>
        {
            gameObject.SetActive(false);
        });
    }
}
