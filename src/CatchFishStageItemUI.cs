/*
 * Shows one stage entry: whether it is unlocked, its gold cost (red when the player cannot afford
 * it), and progress toward the fish count that the first unlockStage entry requires; clicking it
 * starts the stage. Setting StageData fills in the cost, checks the unlock against RoomID, and
 * subscribes to OnSceneUnlocked so the check runs again later. OnEnable refreshes the collected
 * count and plays the unlock effect and sound once for a stage that opened after its data was
 * assigned. A click checks gold and a pending-start guard, spends one vitality, then deducts gold
 * and loads the catch-fish scene.
 */
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class CatchFishStageItemUI : MonoBehaviour
{
    [SerializeField]
    private CatchFishStageUI catchFishStageUI;
    [SerializeField]
    private Button btn_fish;
    [SerializeField]
    private Text numText;
    [SerializeField]
    private Text costText;
    [SerializeField]
    private GameObject costGob;
    [SerializeField]
    private Text nameText;
    [SerializeField]
    private Image icon;
    [SerializeField]
    private Image btn_image;
    [SerializeField]
    private Sprite openSprite;
    [SerializeField]
    private Sprite closeSprite;
    [SerializeField]
    private GameObject completeGob;

    private bool openStage = false;
    private bool playEffect = false;

    private StageData stageData;
    /// <summary>
    /// Assigning data drives the whole display. Every assignment adds one more OnSceneUnlocked
    /// handler that calls CheckOpen.
    /// </summary>
    public StageData StageData
    {
        get { return stageData; }
        set
        {
            stageData = value;
            costText.text = stageData.goldConsume.ToString();
            CheckOpen();
            // Example: if the stage is already open when the data arrives, playEffect is true and
            // no effect ever plays. If it is closed, the flag stays false until a later CheckOpen
            // opens it, and the next OnEnable then plays the effect once.
            playEffect = IsOpen;
            AquariumMainGame.Instance.OnSceneUnlocked += () =>
            {
                CheckOpen();
            };
        }
    }

    /// <summary>
    /// A RoomID equal to the threshold counts as unlocked. For example, with unlockMeilizhi 3,
    /// RoomID 3 opens the item and RoomID 2 closes it.
    /// </summary>
    private void CheckOpen()
    {
        if (AquariumMainGame.Instance.RoomID >= stageData.unlockMeilizhi)
        {
            OpenStageItem();
        }
        else
        {
            CloseStageItem();
        }
    }


    /// <summary>
    /// Starts true, so the item counts as open until StageData is assigned and CheckOpen overwrites
    /// the value.
    /// </summary>
    private bool isOpen = true;
    public bool IsOpen
    {
        get { return isOpen; }
        private set { isOpen = value; }
    }
    [SerializeField]
    private ParticleSystem plsEffect;
    private void Awake()
    {
        btn_fish.onClick.AddListener(BtnMainClick);

        AquariumMainGame.Instance.OnGoldChange += OnGoldChanged;

        OnGoldChanged();
    }

    /// <summary>
    /// Equal gold counts as affordable. For example, 500 gold against a goldConsume of 500 stays
    /// white, and 499 turns the text light red.
    /// </summary>
    private void OnGoldChanged()
    {
        if (AquariumMainGame.Instance.Gold >= this.StageData.goldConsume)
        {
            costText.color = UnityEngine.Color.white;
        }
        else
        {
            costText.color = new UnityEngine.Color(1, 0.2f, 0.2f, 1);
        }
    }
    /// <summary>
    /// Runs only for open stages. The progress shows the owned count capped at the required value,
    /// so owning 7 of 5 shows 5/5 and activates completeGob. After that, the count is no longer
    /// refreshed.
    /// </summary>
    private void OnEnable()
    {
        if (IsOpen)
        {
            if (!completeGob.activeSelf)
            {
                BagItemData bagItemData = AquariumMainGame.Instance.GameBaginfo.GetBagItem(1, this.StageData.unlockStage[0].sn);
                if (bagItemData != null)
                {
                    numText.text = Mathf.Min(this.StageData.unlockStage[0].value, bagItemData.ItemSum) + "/" + this.StageData.unlockStage[0].value;

                    if (bagItemData.ItemSum >= this.StageData.unlockStage[0].value)
                    {
                        completeGob.SetActive(true);
                    }
                }
                else
                {
                    numText.text = "0/" + this.StageData.unlockStage[0].value;
                }
            }
            if (!playEffect)
            {
                playEffect = true;
                plsEffect.Play();
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(212).sound, 1, true);

            }

        }

        // Clears the click guard each time the item is shown, so a stage can be started again.
        openStage = false;
    }

    /// <summary>
    /// The icon and name are loaded only once: the icon while no sprite is set, the name while the
    /// text is empty. Both come from the fish whose id is in the first unlockStage entry. The fish
    /// icon is scaled by its yupuIconScale.
    /// </summary>
    private void OpenStageItem()
    {
        btn_fish.interactable = true;

        icon.gameObject.SetActive(true);
        numText.gameObject.SetActive(true);
        if (icon.sprite == null)
        {
            FishItemData fishItemData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(this.StageData.unlockStage[0].sn);
            icon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(fishItemData.icon).model);
            icon.SetNativeSize();
            icon.transform.localScale = Vector3.one * fishItemData.yupuIconScale;
        }

        if (string.IsNullOrEmpty(nameText.text))
        {
            FishItemData fishItemData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(this.StageData.unlockStage[0].sn);
            nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishItemData.name);
            nameText.gameObject.SetActive(true);
        }


        btn_image.sprite = openSprite;
        // The cost panel appears only for stages that cost gold; a goldConsume of 0 hides it.
        costGob.SetActive(stageData.goldConsume > 0);
        IsOpen = true;
    }

    /// <summary>
    /// Hides the name, icon and count and greys out the button. The cost panel is hidden no matter
    /// what the cost is.
    /// </summary>
    private void CloseStageItem()
    {
        btn_fish.interactable = false;

        nameText.gameObject.SetActive(false);
        icon.gameObject.SetActive(false);
        numText.gameObject.SetActive(false);
        btn_image.sprite = closeSprite;
        IsOpen = false;

        costGob.SetActive(false);
    }

    private void Update()
    {

    }
    /// <summary>
    /// Plays sound 34 and stops when gold is short or a start is already pending.
    /// </summary>
    private void BtnMainClick()
    {

        if (AquariumMainGame.Instance.Gold < this.StageData.goldConsume)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1, false);

            return;
        }

        if (openStage)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1, false);
            return;
        }
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound, 1, false);
        // Set before the asynchronous vitality request, so repeated taps are rejected until the
        // request fails or the item is enabled again.
        openStage = true;
        

        // Gold is spent only after the vitality change succeeds. A failed request clears the guard
        // so the player can tap again.
        AquariumMainGame.Instance.RequestVitalityUpdate(-1, (bool result) =>
        {
            if (result)
            {
                AquariumMainGame.Instance.RequestMoneyChange(100, -this.StageData.goldConsume, null);

                // Once the catch-fish view has loaded, this callback closes the scene manager UI,
                // initialises the fishing scene with this stage's id, hides the 3D scene, and then
                // hides the loading screen.
                UIWindowManager.Instance.LoadCatchFishShow(() =>
                {
                    UIWindowManager.Instance.GetUI("SceneManagerUI").CloseUI(null);

                    CatchFish.CatchFishScenesController.Instance.Init(this.StageData.id);

                    SingleTonBase<D3SceneManager>.Instance.Hide(true);

                    UIWindowManager.Instance.loadSceneHide(null);
                });
            }
            else
            {
                openStage = false;
            }
        });
    }
}
