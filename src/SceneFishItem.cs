/*
 * One fish entry in the scene panel. SetData shows completion or progress from the counts it is
 * given and loads the fish's icon and name. It takes the price from the first stage whose unlock
 * list contains the fish, and that stage is also what a click launches. Start wires the button and
 * subscribes to gold changes, and OnDestroy removes the subscription, so the price turns red while
 * gold is short.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneFishItem : MonoBehaviour
{
    [SerializeField]
    GameObject uncompleteGob;
    [SerializeField]
    GameObject completeGob;
    [SerializeField]
    Image icon;
    [SerializeField]
    Text consumeText;
    [SerializeField]
    Text nameText;
    [SerializeField]
    Text progressText;
    [SerializeField]
    Image bg;
    [SerializeField]
    Button btn;
    

    int consumeNum;
    int ConsumeNum
    {
        get { return consumeNum; }
        set
        {
            consumeNum = value;
            consumeText.text = consumeNum.ToString();
            OnGoldChanged();
        }
    }
    bool isComplete;


    FishItemData data;
    StageData stageData;
    // Start is called before the first frame update
    void Start()
    {
        btn.onClick.AddListener(OnClick);
        AquariumMainGame.Instance.OnGoldChange += OnGoldChanged;
    }

    private void OnDestroy()
    {
        AquariumMainGame.Instance.OnGoldChange -= OnGoldChanged;
    }

    void OnClick()
    {
        if (consumeNum > AquariumMainGame.Instance.Gold || isComplete)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);

            return;
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound);
        //扣除消耗
        AquariumMainGame.Instance.RequestMoneyChange(100, -consumeNum);

        // Gold is deducted before loading begins. Closing the panel and starting the catch-fish
        // scene with the stage id happen only inside the callback given to LoadCatchFishShow.
        UIWindowManager.Instance.LoadCatchFishShow(() =>
        {
            UIWindowManager.Instance.GetUI("SceneManagerUI").CloseUI();
            CatchFish.CatchFishScenesController.Instance.Init(stageData.id);

            SingleTonBase<D3SceneManager>.Instance.Hide(true);
            UIWindowManager.Instance.loadSceneHide();
        });
        
    }

    public void SetData(int itemId,int currentNum, int totalNum)
    {
        // Reaching or exceeding the required count marks the entry complete and disables its
        // button; both branches set isComplete, so a later call can also clear it.
        if (currentNum >= totalNum)
        {
            uncompleteGob.SetActive(false);
            completeGob.SetActive(true);
            isComplete = true;
            btn.interactable = false;
            bg.sprite = completeGob.GetComponent<Image>().sprite;
        }
        else
        {
            uncompleteGob.SetActive(true);
            completeGob.SetActive(false);
            isComplete = false;
            bg.sprite = uncompleteGob.GetComponent<Image>().sprite;
            progressText.text = currentNum + "/" + totalNum;
            consumeText.text = "";
        }

        data = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(itemId);
        // Icon and name are updated only when the fish exists in the fish table.
        if ( data != null)
        {
            icon.sprite = Utility.LoadFromResource<Sprite>(data.icon);
            nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name);
        }
       StageData[] stageDatas  = DataManagerBase<StageDataManager, StageVO>.Instance.GetAllStageDataDatas();
        // The first stage whose unlockStage lists this fish wins.
        for (int i = 0; i < stageDatas.Length; i++)
        {
            for (int j = 0; j < stageDatas[i].unlockStage.Length; j++)
            {
                if (stageDatas[i].unlockStage[j].sn ==data.id)
                {
                    stageData = stageDatas[i];
                    // Pushing i to Length ends the outer loop once the break leaves the inner one.
                    i = stageDatas.Length;
                    break;
                }
            }
        }
        // The price comes from the matched stage, and the setter recolors it against current gold.
        ConsumeNum = stageData.goldConsume;
    }

    void OnGoldChanged()
    {
        if (ConsumeNum > AquariumMainGame.Instance.Gold)
        {
            consumeText.color = new Color(1f, 0.2f, 0.2f, 1f);
        }
        else
        {
            consumeText.color = Color.white;
        }
    }
}
