/*
 * Holds two UI behaviours for end-of-game screens. CatchFishGameEndTargetFishItem looks up a fish
 * by id, shows its localized name and a price line, and spawns its 3D model under a UI root,
 * keeping the model's animator on unscaled time. ImageFadeBreath waits a set delay, then fades an
 * Image's alpha back and forth with DOTween, and can deactivate another object once the loops
 * finish.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CatchFishGameEndTargetFishItem : MonoBehaviour
{
    [SerializeField] Text txtName;
    [SerializeField] Image imgPriceIcon;
    [SerializeField] Text txtPprice;

    [SerializeField] RectTransform resultModelRoot;

    float moneyRevenue;
    float moneyRevenue2;
    Animator fishAnim;

    public void Init(int id)
    {
        FishItemData curFishItemData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(id);
        txtName.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(curFishItemData.name);
        moneyRevenue = curFishItemData.moneyRevenue;
        moneyRevenue2 = curFishItemData.moneyRevenue3;
        // When both revenues are positive, the second block runs after the first and overwrites
        // the icon and text, so moneyRevenue3 wins; when neither is positive, the icon and text
        // keep whatever the prefab held.
        if (moneyRevenue > 0)
        {
            imgPriceIcon.sprite = Utility.GetMoneyIocn(100);
            txtPprice.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(132), moneyRevenue);
        }

        if (moneyRevenue2 > 0)
        {
            imgPriceIcon.sprite = Utility.GetMoneyIocn(108);

            txtPprice.text = string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(133), moneyRevenue2);
        }

        CreateModel(curFishItemData, resultModelRoot);
    }

    /// <summary>
    /// Clears old children first so repeated Init calls leave one model; FishMove is disabled so
    /// its behaviour does not run on this display copy, which is turned -90 degrees about Y.
    /// </summary>
    void CreateModel(FishItemData data, Transform root)
    {
        Utility.DestoryAllChild(root);
        GameObject fish = Instantiate(Resources.Load<GameObject>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.model).model), root);
        fish.transform.localScale = Vector3.one * data.iconScale;
        fish.transform.localPosition = new Vector3(data.iconX, data.iconY, 0);
        fish.transform.localEulerAngles = new Vector3(0, -90, 0);
        fish.GetComponent<FishMove>().enabled = false;

        fishAnim = fish.GetComponentInChildren<Animator>();
    }

    /// <summary>
    /// Set every frame so the animator keeps playing even while Time.timeScale is zero.
    /// </summary>
    void Update()
    {
        if (fishAnim != null)
        {
            fishAnim.updateMode = AnimatorUpdateMode.UnscaledTime;
        }
    }
}

public class ImageFadeBreath : MonoBehaviour
{
    [SerializeField] float animDuration = 0.2f;
    [SerializeField] Ease animEase = Ease.InQuad;
    [Tooltip("循环次数")]
    [SerializeField] int loops = -1;
    [SerializeField] float waitTime;
    [SerializeField] float fadeEndValue;
    Image img;

    [SerializeField] bool destroyTarget;
    [SerializeField] GameObject goBeDestroyTarget;

    // Start is called before the first frame update
    void Start()
    {
        img = GetComponent<Image>();
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(waitTime);
        // With loops at -1 the tween repeats forever, so OnComplete and the deactivation only run
        // for a finite loop count; SetUpdate(true) ignores Time.timeScale, but the WaitForSeconds
        // before it uses scaled time.
        img.DOFade(fadeEndValue, animDuration).SetEase(animEase).SetLoops(loops, LoopType.Yoyo).OnComplete(() =>
        {
            if (destroyTarget)
            {
                goBeDestroyTarget.SetActive(false);
            }
        }).SetUpdate(true);
    }
    // Update is called once per frame
    void Update()
    {
        if (img != null)
        {
        }
    }
}
