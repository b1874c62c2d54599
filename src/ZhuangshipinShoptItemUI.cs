/*
 * One card in the flip minigame: SetData gives it an id, where 0 means empty, and hides it;
 * ShowOpen deals it from the hand to its slot; OpenBtn makes it clickable. Open spends a click,
 * flips the card and reports to the owning shop UI; ShowComplex clones its face for the merge
 * animation.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class ZhuangshipinShoptItemUI : MonoBehaviour
{
    [SerializeField]
    private Sprite backGround;
    [SerializeField]
    private Sprite nullSprite;
    [SerializeField]
    private Sprite fishSprite;
    [SerializeField]
    private Sprite zhuangshiSprite;
    [SerializeField]
    private Image backGroundImage;
    [SerializeField]
    private Image itemIconImage;
    [SerializeField]
    private ZhuangshipinShopUI zhuangshiShopUI;
    [SerializeField]
    private Button btn;

    private int itemId;
    public int ItemId
    {
        get
        {
            return itemId;
        }
    }
    private int[] guideCheat = { 1, 0, 2, 1, 0, 1, 2, 0, 0, 2 };
    void Start()
    {
        btn.onClick.AddListener(Open);
    }
    public void SetData(int itemId)
    {
        backGroundImage.sprite = backGround;
        this.itemId = itemId;
        // An icon is loaded only for a non-zero id; empty cards never show their icon, so the old
        // sprite is harmless.
        if (itemId!=0)
        {
            ItemData data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(itemId);
            itemIconImage.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.icon).model);
        }

        backGroundImage.transform.localScale = new Vector3(1f, 1f, 1f);
        itemIconImage.gameObject.SetActive(false);
        backGroundImage.gameObject.SetActive(false);
        btn.interactable = false;
    }

    public void ShowOpen(Transform handTrans)
    {
        backGroundImage.gameObject.SetActive(true);
        // Starts at the hand position at half size, then reaches its slot (local zero) at full
        // size within 0.1s.
        backGroundImage.transform.position = handTrans.position;
        backGroundImage.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        backGroundImage.transform.DOScale(Vector3.one, 0.1f);
        backGroundImage.transform.DOLocalMove(Vector3.zero, 0.1f);

    }

    public void OpenBtn()
    {
        btn.interactable = true;
    }

    public Transform ShowComplex(Transform transRoot)
    {
        // The clone sits under transRoot at the card's world position and grows to 1.25 over
        // 0.65s. It then moves to the card's parent position over 0.8s. The caller owns it and
        // destroys or fades it.
        Transform trans = Instantiate(backGroundImage.transform,transRoot);
        trans.position = backGroundImage.transform.position;
        trans.DOScale(Vector3.one*1.25f, 0.65f);
        trans.DOMove(transform.parent.position, 0.8f).SetDelay(0.65f);
        backGroundImage.gameObject.SetActive(false);
        return trans;
    }

    public void Open()
    {
        // The click is spent before AddItem or CheckGameEnd runs, so both see the new count;
        // flipping an empty card with 1 click left leaves 0, and the check may then offer the ad.
        if (zhuangshiShopUI.ClickNumLeft>0)
        {
            btn.interactable = false;
            zhuangshiShopUI.ClickNumLeft--;
            if (itemId!=0)
            {
                zhuangshiShopUI.AddItem(this);
            }
            else
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(242).sound, 1f, false);
                zhuangshiShopUI.CheckGameEnd();
            }
            // The flip shrinks X to 0, swaps the face sprite, then grows back, taking 0.1s each
            // way.
            backGroundImage.transform.DOScaleX(0, 0.1f).OnComplete(()=> {
                if (itemId != 0)
                {
                    itemIconImage.gameObject.SetActive(true);
                    backGroundImage.sprite = zhuangshiSprite;
                }
                else
                {
                    backGroundImage.sprite = nullSprite;
                }
                backGroundImage.transform.DOScaleX(1f, 0.1f);
            });
            

        }
        else
        {
            // With no clicks left, a tap only re-runs the end check.
            zhuangshiShopUI.CheckGameEnd();
        }
    }
}
