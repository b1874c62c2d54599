/*
 * Presents one decoration offer in the market and runs the guessing challenge for it. Init stores
 * the market UI and calls ShowData, which loads the decoration model and person sprite, collects
 * the objects to fade, and prices the entry. A click that can be paid for deducts the price and
 * opens FingerGuessingGameUI with the size and round limit. A win adds the item to the bag and
 * shows the result panel, after which a new offer fades in. size, itemData and randomDrop are set
 * while loading and read by every later step.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DecorateMarketGang : MonoBehaviour
{
    [SerializeField]
    private Transform gridDecorate;
    [SerializeField]
    private GameObject goJingQingQidai;
    [SerializeField]
    private Transform gridUI;
    [SerializeField]
    private Text txtName, txtMeili, txtJinbi;
    [SerializeField]
    private Transform gridPeople;
    [SerializeField]
    private Image imgRen;
    [SerializeField]
    private Sprite[] sprsPeople;
    [SerializeField]
    private Button btnToBattle;
    [SerializeField]
    private Image imgMoney;
    [SerializeField]
    private Text txtMoney;
    [SerializeField]
    private Button btnChangeOne;
    [SerializeField]
    private Text txtTip;

    /// <summary>
    /// Zero-based decoration size, taken as zhuangshiType minus one; it picks the drop table row
    /// and the config entry for maxSession.
    /// </summary>
    private int size;
    private DecorateMarketUI marketUI;
    private RandomDrop randomDrop;
    /// <summary>
    /// Number of wins the challenge needs; it starts at -1 and keeps its previous value when size
    /// is not 0, 1 or 2.
    /// </summary>
    private int maxSession = -1;
    private List<Graphic> graphicList = new List<Graphic>();
    private List<Renderer> renderList = new List<Renderer>();
    /// <summary>
    /// Unlike the other two lists, this one is filled once and kept, because the children of gridUI
    /// are not replaced between offers.
    /// </summary>
    private List<Graphic> uiGraphicList = new List<Graphic>();
    private float fadeDuration = 0.5f;
    /// <summary>
    /// Recomputed by ShowMoney on each load and on each gold change; it gates the battle click.
    /// </summary>
    private bool canUseCoin;
    private ItemData itemData;

    internal void SetBtnsInteractable(bool interactable)
    {
        btnToBattle.interactable = interactable;
    }

    void Awake()
    {
    }

    void Start()
    {
        btnToBattle.AddListener(BtnToBattleClick);
        btnChangeOne.AddListener(BtnChangeOneClick);
    }

    private void OnEnable()
    {
        // Subscribes only while enabled, so the price colour follows gold changes; OnDisable
        // removes the same handler.
        AquariumMainGame.Instance.OnGoldChange += OnGoldChange;
    }

    private void OnDisable()
    {
        AquariumMainGame.Instance.OnGoldChange -= OnGoldChange;
    }

    private void OnGoldChange()
    {
        ShowMoney();
    }

    private void BtnToBattleClick()
    {
        // When gold is short, the click plays a sound and nothing else happens.
        if (!canUseCoin)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
            return;
        }
        TalkingDataGameAnalyticsSDK.EventCount("参与猜拳比赛");
        // Locks the button before the request, so it cannot be clicked twice while the deduction
        // is pending; it is unlocked on a loss or after the result panel closes.
        marketUI.SetBtnsInteractable(false);
        // The negative value deducts the entry price, and the game window opens only in the
        // completion callback.
        AquariumMainGame.Instance.RequestMoneyChange(randomDrop.sn, -randomDrop.value, () =>
        {
            (UIWindowManager.Instance.GetUI("FingerGuessingGameUI") as FingerGuessingGameUI).Init(size, maxSession, GameResult);
        });
    }

    private void BtnChangeOneClick()
    {
    }

    /// <summary>
    /// On a win, the request adds one of the current item to bag type 0 and the result panel
    /// follows. On a loss, the button is unlocked again and the same offer stays.
    /// </summary>
    private void GameResult(bool win)
    {
        if (win)
        {

            //获得物品

            var req = new Protobuf.ReqBagItemUpdate()
            {
                ItemId = itemData.id,
                ItemSum = 1,
                BagType = 0
            };
            AquariumMainGame.Instance.RequestBagItemUpdate(req, () =>
            {
                StartCoroutine(ShowResultPanel());
            });
        }
        else
        {
            marketUI.SetBtnsInteractable(true);
        }

    }

    IEnumerator ShowResultPanel()
    {
        // Starts fading the offer, and the panel opens 0.3 seconds later while the fade is still
        // running.
        Fade();
        yield return new WaitForSeconds(0.3f);
        UIWindowManager.Instance.NiudanResultUI.Open(
            new Protobuf.MoneyShow()
            {
                Type = 2,
                Currency = itemData.id,
                UniqueId = "",
                Amount = 1
            }
            , () =>
             {
                 // When the result panel closes, the button is unlocked and a fresh offer is
                 // rolled.
                 marketUI.SetBtnsInteractable(true);
                 ChangeOne();
             }
            );
    }


    private void ChangeOne()
    {
        Fade();
        StartCoroutine(Fresh());
    }

    IEnumerator Fresh()
    {
        // Waits the full fade time, so the old offer is invisible before it is replaced. ShowData
        // then rebuilds the fade lists, so Show fades in the new objects.
        yield return new WaitForSeconds(fadeDuration);
        marketUI.decorateRandom.ResetTargetDecAndPeople();
        ShowData();
        Show();
    }

    public void Init(DecorateMarketUI marketUI)
    {
        this.marketUI = marketUI;
        // Must be called before anything else, since every load step reads
        // marketUI.decorateRandom.
        ShowData();
    }

    private void ShowData()
    {
        LoadDecorate();
        LoadPeople();
        GetFadeElement();
        ShowMoney();
    }

    private void ShowMoney()
    {
        // Row 0 of the drop table is the entry price; later rows price continues in
        // GuessLosePanel. size must already be set, which is why ShowData calls LoadDecorate
        // first.
        List<RandomDrop> rds = RoomDataManager.Instance.GetDecorateDrop(AquariumMainGame.Instance.RoomID, size);
        randomDrop = rds[0];
        imgMoney.sprite = Utility.GetCurrencyIcon(randomDrop.sn);
        int v = randomDrop.value;
        txtMoney.text = v.ToString();
        // Example: a price of 500 with 300 gold gives false, so the text turns red and the click
        // is refused.
        canUseCoin = v <= AquariumMainGame.Instance.Gold;
        txtMoney.color = canUseCoin ? Color.white : Constant.redText;
    }

    private void GetFadeElement()
    {
        graphicList.Clear();
        renderList.Clear();
        // Rebuilt on every load, because LoadDecorate replaces the decoration objects.
        var renders = gridDecorate.gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renders.Length; i++)
        {
            renderList.Add(renders[i]);
        }

        var graphics = gridPeople.gameObject.GetComponentsInChildren<Graphic>();
        for (int i = 0; i < graphics.Length; i++)
        {
            graphicList.Add(graphics[i]);
        }

        if (uiGraphicList.Count <= 0)
        {
            var uigraphics = gridUI.gameObject.GetComponentsInChildren<Graphic>();
            for (int i = 0; i < uigraphics.Length; i++)
            {
                uiGraphicList.Add(uigraphics[i]);
            }
        }
    }

    private void LoadPeople()
    {
        // GetPeople returns an index into sprsPeople.
        imgRen.sprite = sprsPeople[marketUI.decorateRandom.GetPeople()];
    }

    private void LoadDecorate()
    {
        // Removes the previous model before a new one is instantiated, so only one decoration is
        // shown.
        Utility.DestoryAllChild(gridDecorate);
        FishShopData fsd = marketUI.decorateRandom.GetDecorate();
        itemData = ItemDataManager.Instance.GetItemData(fsd.itemId);
        var go = GameObject.Instantiate(itemData.model.LoadFromResource<GameObject>(), gridDecorate);
        go.transform.localPosition = new Vector3(fsd.showIconX, fsd.showIconY, 0);
        go.transform.localScale = new Vector3(fsd.showIconScale, fsd.showIconScale, fsd.showIconScale);
        go.transform.localRotation = Quaternion.Euler(Vector3.zero);

        // Only the first SpriteRenderer found is changed; other renderers under the model keep
        // their settings.
        var spr = go.GetComponentInChildren<SpriteRenderer>();
        spr.sortingOrder = 1;
        spr.gameObject.layer = LayerMask.NameToLayer("UI");
        // Example: zhuangshiType 2 gives size 1, which reads config 229 as the round limit.
        size = fsd.zhuangshiType - 1;
        if (size == 0)
        {
            maxSession = StringUtility.ToInt(ConfigueDataManager.Instance.GetConfigueData(228).configure);
        }
        else if (size == 1)
        {
            maxSession = StringUtility.ToInt(ConfigueDataManager.Instance.GetConfigueData(229).configure);
        }
        else if (size == 2)
        {
            maxSession = StringUtility.ToInt(ConfigueDataManager.Instance.GetConfigueData(230).configure);
        }
        txtTip.text = string.Format(LanguageDataManager.Instance.GetLanguage(2049), maxSession);
        SetDecorateData(itemData);
    }

    private void SetDecorateData(ItemData itemData)
    {
        txtName.text = LanguageDataManager.Instance.GetLanguage(itemData.name);
        txtMeili.text = itemData.charmValue.ToString();
        txtJinbi.text = string.Format(LanguageDataManager.Instance.GetLanguage(132), itemData.moneyRevenue);
    }

    /// <summary>
    /// UI graphics use CrossFadeAlpha, ignoring time scale, while renderers fade their material
    /// through DOTween. Reading Renderer.material gives each renderer its own material instance.
    /// </summary>
    public void Fade()
    {
        if (graphicList != null)
        {
            for (int i = 0; i < graphicList.Count; i++)
            {
                graphicList[i].CrossFadeAlpha(0, fadeDuration, true);
            }
        }

        if (uiGraphicList != null)
        {
            for (int i = 0; i < uiGraphicList.Count; i++)
            {
                uiGraphicList[i].CrossFadeAlpha(0, fadeDuration, true);
            }
        }

        if (renderList != null)
        {
            for (int i = 0; i < renderList.Count; i++)
            {
                renderList[i].material.DOFade(0, fadeDuration);
            }
        }
    }

    /// <summary>
    /// Mirrors Fade, bringing each collected element back to full alpha over the same duration.
    /// </summary>
    public void Show()
    {
        if (graphicList != null)
        {
            for (int i = 0; i < graphicList.Count; i++)
            {
                graphicList[i].CrossFadeAlpha(1, fadeDuration, true);
            }
        }

        if (uiGraphicList != null)
        {
            for (int i = 0; i < uiGraphicList.Count; i++)
            {
                uiGraphicList[i].CrossFadeAlpha(1, fadeDuration, true);
            }
        }

        if (renderList != null)
        {
            for (int i = 0; i < renderList.Count; i++)
            {
                renderList[i].material.DOFade(1, fadeDuration);
            }
        }
    }
}
