/*
 * Represents one card in the fish book, filled by Init from a FishDetailData with name,
 * description, locked or unlocked art, reward price and an optional corner badge. Tapping the card
 * hides its price badge and passes the card to onBtnDetailClicked, which the owner assigns.
 */
using Google.Protobuf.Collections;
using Protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class FishBookItem : MonoBehaviour
{
    [SerializeField] GameObject unlockTag;
    [SerializeField] Button btnDetail;
    [SerializeField] public Image icon;
    [SerializeField] Text nameText;
    [SerializeField] Text des;
    [SerializeField] Image currencyIcon;
    [SerializeField] Text currencyNumText;
    [SerializeField] GameObject gob_price;
    [SerializeField] Image tittleImage;
    [SerializeField] Image bgImage;
    [SerializeField] Sprite grayTittle;
    [SerializeField] Sprite grayBg;

    [SerializeField] Sprite normalTittle;
    [SerializeField] Sprite normalBg;
    [SerializeField] Image gob_mask;


    /// <summary>
    /// The last bound data; Init compares ids so the icon is reloaded only when the card switches
    /// to a different fish.
    /// </summary>
    public FishDetailData fishItemData;
    public System.Action<FishBookItem> onBtnDetailClicked;
    void Start()
    {
        btnDetail.AddListener(OnBtnClick);
    }
    void OnBtnClick()
    {
        gob_price.SetActive(false);
        onBtnDetailClicked?.Invoke(this);
    }

    public void Init(FishDetailData fishDetailData)
    {
        // Rebinding the same fish skips the icon load, but everything below still refreshes, since
        // the unlock and reward flags may have changed.
        if (fishItemData==null|| fishItemData.Data.id!=fishDetailData.Data.id)
        {
            fishItemData = fishDetailData;
            StartCoroutine(LoadSpriteAsync(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(fishDetailData.Data.icon).model,s=>icon.sprite=s));
        }

        nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishDetailData.Data.name);
        des.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishDetailData.Data.yupuDesc);
        // The sine of the id times 3 gives each fish a fixed tilt between -3 and 3 degrees; id 1
        // gives about 2.5.
        transform.localEulerAngles = new Vector3(0, 0, Mathf.Sin(fishDetailData.Data.id) * 3);

        unlockTag.SetActive(!fishDetailData.Unlock);
        tittleImage.sprite = fishDetailData.Unlock ? normalTittle : grayTittle;
        bgImage.sprite = fishDetailData.Unlock ? normalBg : grayBg;

        icon.transform.localScale = Vector3.one * fishDetailData.Data.yupuIconScale;
        icon.color = fishDetailData.Unlock ? Color.white : new Color(0, 0, 0, 0.5f);

        // Gold is used if it is positive, then diamonds; otherwise the yupuYubi amount is shown
        // even when it is zero.
        if (fishDetailData.Data.yupuJinbi>0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(100);
            currencyNumText.text = $"{fishDetailData.Data.yupuJinbi}";
        }
        else if (fishDetailData.Data.yupuZuanshi>0)
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(109);
            currencyNumText.text = $"{fishDetailData.Data.yupuZuanshi}";
        }
        else 
        {
            currencyIcon.sprite = Utility.GetCurrencyIcon(108);
            currencyNumText.text = $"{fishDetailData.Data.yupuYubi}";
        }
        // The price shows only for an unlocked fish whose reward has not been received.
        gob_price.SetActive(!fishDetailData.ReceivedAward&&fishDetailData.Unlock);

        // A value of -1 means no badge; any other value is looked up as a model path and loaded
        // synchronously.
        if (fishDetailData.Data.yupuJiaobiao!=-1)
        {
            gob_mask.gameObject.SetActive(true);
            gob_mask.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(fishDetailData.Data.yupuJiaobiao).model);
            gob_mask.SetNativeSize();
        }
        else
        {
            gob_mask.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Yielding the isDone bool waits a single frame; the asset is then passed to the callback, and
    /// it is null if no sprite exists at the path.
    /// </summary>
    IEnumerator LoadSpriteAsync(string path, System.Action<Sprite> callback)
    {
        ResourceRequest request = Resources.LoadAsync<Sprite>(path);
        yield return request.isDone;
        callback(request.asset as Sprite);
    }
}
