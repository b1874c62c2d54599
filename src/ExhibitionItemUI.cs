/*
 * Shows progress toward a target count of one drop item. Init stores the RandomDrop and loads its
 * icon, SetDropItemNum paints a count at once, and AddDropItemNumTo animates counting up to a new
 * value. Both setters need Init first, since they read dropInfo.value as the target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class ExhibitionItemUI : MonoBehaviour
{
    [SerializeField]
    private GameObject gob_complete_tag;

    [SerializeField]
    private GameObject gob_progress;

    [SerializeField]
    private Text progress;

    [SerializeField]
    private Image icon;

    [SerializeField]
    private Image progress_image;

    public Image Icon
    {
        get { return icon; }
    }

    private RandomDrop dropInfo;

    public int ItemId
    {
        get
        {
            if (dropInfo != null)
            {
                return dropInfo.sn;
            }
            // Returned before Init has stored a drop.
            return -1;
        }
    }

    public int ItemNum { get; set; }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Init(RandomDrop dropInfo)
    {
        this.dropInfo = dropInfo;
        ItemData itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemDataByGroupID(dropInfo.sn);
        if (itemData != null)
        {
            icon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(itemData.icon).model);
        }
    }

    public void SetDropItemNum(int num)
    {
        ItemNum = num;
        progress.text = ItemNum + "/" + dropInfo.value;

        progress_image.fillAmount = ItemNum / (float)dropInfo.value;

        // The complete tag replaces the progress display only on exact equality, so a count above
        // the target still shows progress.
        gob_complete_tag.SetActive(ItemNum == dropInfo.value);
        gob_progress.SetActive(ItemNum != dropInfo.value);

        gob_complete_tag.GetComponent<Image>().color = Color.white;
    }

    public void AddDropItemNumTo(int num)
    {
        StartCoroutine(AddDropItemNum(num));
    }

    private IEnumerator AddDropItemNum(int num)
    {
        // The fill tween runs for 1 second, independently of the counter loop below.
        progress_image.DOFillAmount(num / (float)dropInfo.value, 1f);
        // If num is not above ItemNum the loop is skipped, though the fill still tweens to num.
        while (ItemNum < num)
        {
            ItemNum++;
            progress.text = ItemNum + "/" + dropInfo.value;
            // Yielding a plain value resumes on the next frame, so the count rises by one per
            // frame.
            yield return 0.15f;


        }


        yield return new WaitForSeconds(0.5f);
        gob_complete_tag.SetActive(ItemNum == dropInfo.value);
        gob_progress.SetActive(ItemNum != dropInfo.value);
    }
}
