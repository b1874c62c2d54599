/*
 * Builds one task row for an exhibition and claims its reward. Init creates a D3TgFish per compose
 * entry and sums owned against required counts into progress. It adds charm from owned fish and
 * from the server's extra items, then styles the row as complete or not and shows the reward icon
 * and amount. The reward button sends message 757 only when progress is full and the reward is
 * uncollected. After the reply it refreshes exhibition info and reopens the parent TaskUI on this
 * exhibition's room.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskItemUI : MonoBehaviour {

    [SerializeField]
    private Text name,wancheng,meili;
    [SerializeField]
    private RectTransform tgGrid;
    [SerializeField]
    private GameObject tgPre;

    [SerializeField]
    private Button jiangLiBtn;
    [SerializeField]
    private Text[] jiangTxt;

    [SerializeField]
    private Image[] bgImages;
    [SerializeField]
    private Sprite[] sprites;

    [SerializeField]
    private GameObject lingquGo;
    [SerializeField]
    private GameObject effectGo;

    private float progress;

    void Start() {
        jiangLiBtn.AddListener(OnJiangLiClick);
    }
    int exhibitionID;
    int zhuangShiID;
    public void Init(int id) {
        int num = 0;
        // Declared as floats so value / max divides as floats instead of truncating.
        float max = 0, value = 0;
        int mei = 0;
        exhibitionID = id;
        zhuangShiID = -1;
        ExhibitionData exhibitionData = ExhibitionDataManager.Instance.GetExhibitionData(exhibitionID);
        name.text = LanguageDataManager.Instance.GetLanguage(exhibitionData.name);
        tgGrid.DestoryAllChild();
        for (int i = 0; i < exhibitionData.compose.Length; i++) {
            
            GameObject go = GameObject.Instantiate<GameObject>(tgPre, tgGrid);
            go.SetActive(true);
            D3TgFish tgFish = go.GetComponent<D3TgFish>();
            int sn = exhibitionData.compose[i].sn;
            num = AquariumMainGame.Instance.GetExhibitionItemNum(exhibitionID, sn);
            tgFish.Init(sn, num, exhibitionData.compose[i].value);
            value += num;
            max += exhibitionData.compose[i].value;
            

            // Only owned fish count: charmValue 10 with 3 owned adds 30.
            if (num > 0) {
                FishItemData t = FishItemDataManager.Instance.GetFishByID(sn);
                mei += t.charmValue * num;
            }
        }
        Protobuf.ResExhibitionInfo reward = AquariumMainGame.Instance.GetExhibitionInfo(exhibitionID);
        // ExtraItems may be null; each entry adds its item's charmValue times its Num.
        if (reward.ExtraItems != null) {
            for (int i = 0; i < reward.ExtraItems.Count; i++) {
                ItemData t = ItemDataManager.Instance.GetItemData(reward.ExtraItems[i].Id);
                mei += t.charmValue * reward.ExtraItems[i].Num;
            }
        }

        // Example: targets 3 and 2 with 3 and 1 owned give 4 / 5 = 0.8. The clamp keeps surplus
        // fish from pushing progress above 1.
        progress = Mathf.Clamp(value / max, 0, 1);

        if (progress == 1f) {
            string cheng = LanguageDataManager.Instance.GetLanguage(263);
            cheng += LanguageDataManager.Instance.GetLanguage(264);
            wancheng.text = string.Format(cheng, 100);

            jiangTxt[0].text = LanguageDataManager.Instance.GetLanguage(267);
            jiangTxt[0].color = new Color(0.423f,0.262f,0.172f);
            // Complete rows use sprites 1 and 3, others use 0 and 2, so sprites needs four
            // entries, alongside three bgImages and two jiangTxt.
            bgImages[0].sprite = sprites[1];
            bgImages[1].sprite = sprites[3];

            jiangTxt[1].color = Color.white;
        }
        else {
            string cheng = LanguageDataManager.Instance.GetLanguage(263);
            cheng += LanguageDataManager.Instance.GetLanguage(265);
            // The cast truncates, so 0.999 reads as 99; only a progress of exactly 1 takes the 100
            // branch.
            wancheng.text = string.Format(cheng, (int)(progress * 100));

            jiangTxt[0].text = LanguageDataManager.Instance.GetLanguage(268);
            jiangTxt[0].color = new Color(0.894f, 0.905f, 0.847f);
            bgImages[0].sprite = sprites[0];
            bgImages[1].sprite = sprites[2];

            jiangTxt[1].color = new Color(0.196f, 0.074f, 0.117f);
        }

        meili.text = string.Format(LanguageDataManager.Instance.GetLanguage(266), mei);

        bgImages[2].sprite = Resources.Load<Sprite>(ModelDataManager.Instance.GetModelData(exhibitionData.rewardIcon).model);
        bgImages[2].SetNativeSize();
        bgImages[2].transform.localScale = new Vector3(exhibitionData.rewardIconScale, exhibitionData.rewardIconScale, exhibitionData.rewardIconScale);
        bgImages[2].rectTransform.anchoredPosition = new Vector2(exhibitionData.rewardIconX, exhibitionData.rewardIconY);
        // The first positive value among rewardJinbi, rewardZuanshi and rewardZhuangshi sets the
        // amount text; rewardZhuangshi shows x1 and stores its id in zhuangShiID.
        if (exhibitionData.rewardJinbi > 0) {
            jiangTxt[1].text = "x" + exhibitionData.rewardJinbi;
        }
        else if (exhibitionData.rewardZuanshi > 0) {
            jiangTxt[1].text = "x" + exhibitionData.rewardZuanshi;
        }
        else if (exhibitionData.rewardZhuangshi > 0) {
            jiangTxt[1].text = "x1";
            zhuangShiID = exhibitionData.rewardZhuangshi;
        }

        lingquGo.SetActive(reward.RewardCollected);
        if (!reward.RewardCollected && progress == 1f) {
            effectGo.SetActive(true);
        }
    }

    void OnJiangLiClick() {
        
        // Collection state is read again at click time, while progress comes from the last Init.
        Protobuf.ResExhibitionInfo info = AquariumMainGame.Instance.GetExhibitionInfo(exhibitionID);
        if (progress == 1 && !info.RewardCollected) {
            Protobuf.ReqExhibitionRewardCollect data = new Protobuf.ReqExhibitionRewardCollect();
            data.ExhibitionId = exhibitionID;
            SingleTonBase<MessageSenderController>.Instance.SendMessageToServer(757, data, (ResponseMessage msg) =>
            {
                if (msg.status == 0)
                {
                    foreach (Protobuf.RoleAsset asset in Protobuf.ResExhibitionRewardCollect.Parser.ParseFrom(msg.data).Rewards)
                    {
                        // Category 1 becomes currency; any other category goes to the bag, with
                        // the first argument 1 for category 3 and 0 otherwise.
                        if (asset.Category == 1)
                            AquariumMainGame.Instance.AddCurrency(new Protobuf.MoneyShow { Currency = asset.Sn, Amount = (int)asset.Quantity });
                        else
                            AquariumMainGame.Instance.GameBaginfo.AddBagItem(asset.Category == 3 ? 1 : 0, asset.UniqueId, new RandomDrop { sn = asset.Sn, value = (int)asset.Quantity });
                    }
                }
                // Runs whatever the status, so the window is rebuilt from fresh info after both
                // success and failure.
                AquariumMainGame.Instance.RequestExhibitionInfoList(() =>
                {
                    UIWindowManager.Instance.Open();
                    // The room value minus one is used as the tab index passed to TaskUI.Open.
                    GetComponentInParent<TaskUI>().Open(DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(exhibitionID).room - 1);
                });
            });
            UIWindowManager.Instance.Lock();
        }
        else {
            // Not claimable, so only sound entry 34 plays.
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
        }
    }
}
