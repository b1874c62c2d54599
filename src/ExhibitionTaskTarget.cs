/*
 * Shows one target of an exhibition task: the fish's icon and either the owned count against the
 * required count with its quest text, or a completed marker.
 */
using Framework;
using UnityEngine;
using UnityEngine.UI;

public class ExhibitionTaskTarget : MonoBehaviour
{
    [SerializeField]
    private Image icon;

    [SerializeField]
    private Text numText; 

    [SerializeField]
    private GameObject gob_complete;

    [SerializeField]
    private Text desText;

    public void Init(int id,int num)
    {
        FishItemData data = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(id);

        Protobuf.BagItemData bag = AquariumMainGame.Instance.GameBaginfo.GetBagItem(1,data.id);
        icon.sprite = Utility.LoadFromResource<Sprite>(data.icon);

        // A missing bag entry counts as 0; with 2 owned and num 5 the text reads "2/5", and 5 or
        // more shows the marker instead.
        int currentNum = bag == null ? 0 : bag.ItemSum;

        if (currentNum < num)
        {
            numText.gameObject.SetActive(true);
            desText.gameObject.SetActive(true);
            gob_complete.gameObject.SetActive(false);
            numText.text = currentNum + "/" + num;
            // A null language lookup is shown as an empty string.
            desText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.questDesc) ?? "";
        }
        else
        {
            numText.gameObject.SetActive(false);
            desText.gameObject.SetActive(false);
            gob_complete.gameObject.SetActive(true);
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
