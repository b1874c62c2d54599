/*
 * Fills a room-unlock panel from room data: the unlock description, two reward icons (a fish and
 * an item from rewardZhuangshi), the reward description texts, and the scene, stage and energy
 * sprites picked by room id. OnOpenComplete then calls UIWindowManager's Open and GuideManager's
 * CheckGuide, and Close skips the close animation.
 */
using UnityEngine;
using UnityEngine.UI;

public  class ExhibitionTaskUI:UIBaseView{
    [SerializeField]
    private Text des;
    [SerializeField]
    private Image scene;
    [SerializeField]
    private Image stage;
    [SerializeField]
    private Image power;
    [SerializeField]
    private Image award_icon_1;
    [SerializeField]
    private Image award_icon_2;
    [SerializeField]
    private Text[] deses;
    [SerializeField]
    private Transform targetRoot;
    [SerializeField]
    private ExhibitionTaskTarget targetItem;
    [SerializeField]
    private Sprite[] exhibitionIcons;
    [SerializeField]
    private Sprite[] stageIcons;
    [SerializeField]
    private Sprite[] energyIcons;

    /// <summary>
    /// The parameterless entry uses the current room from AquariumMainGame, so the panel describes
    /// the room after it.
    /// </summary>
    public override void Open()
    {
        Open(AquariumMainGame.Instance.RoomID);
    }

    public void Open(int roomId)
    {
        base.Open();

        int id = roomId;

        // Reads the room one past the given id: for roomId 2 it shows room 3's description and
        // rewards.
        RoomData data = DataManagerBase<RoomDataManager,RoomVO>.Instance.GetRoomData(id + 1);
        // Falls back to the given room when the next one has no data, and also whenever targetRoot
        // is unassigned.
        if(data==null ||targetRoot==null)
        {
            data = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(id);
        }

        if(targetRoot)
        {
            Utility.DestoryAllChild(targetRoot);
            des.text = DataManagerBase<LanguageDataManager,LanguageVO>.Instance.GetLanguage(data.unlockDesc);

            // Room id 5 gets 100x100 scene and stage icons; every other room uses 122 and 110.
            if (data.id == 5)
            {
                scene.rectTransform.sizeDelta = new Vector2(100,100);
                stage.rectTransform.sizeDelta = new Vector2(100, 100);
            }
            else
            {
                scene.rectTransform.sizeDelta = new Vector2(122, 122);
                stage.rectTransform.sizeDelta = new Vector2(110, 110);
            }
        }
        else
        {
            // Without targetRoot the description comes from fixed language ids chosen by roomId
            // (2, 3, or any other value).
            if (id == 2)
            {
                des.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(460);
            }
            else if (id==3)
            {
                des.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(461);
            }
            else
            {
                des.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(462);
            }
            
        }
        var fishItemData = DataManagerBase<FishItemDataManager,FishItemVO>.Instance.GetFishByID(data.rewardFish);
        award_icon_2.sprite = Utility.LoadFromResource<Sprite>(fishItemData.icon);

        var itemData = DataManagerBase<ItemDataManager,ItemVO>.Instance.GetItemData(data.rewardZhuangshi);
        award_icon_1.sprite = Utility.LoadFromResource<Sprite>(itemData.icon);

        // deses must hold at least as many Text entries as data.rewardDesc has elements.
        for (int i = 0; i < data.rewardDesc.Length; i++)
        {
            deses[i].text= DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(      data.rewardDesc[i]);
        }
        // The three sprite arrays are indexed by room id minus one, so room 1 maps to element 0
        // and each array needs at least data.id entries.
        scene.sprite=exhibitionIcons[data.id-1];
        stage.sprite=stageIcons[data.id-1];
        power.sprite=energyIcons[data.id-1];

    }

    protected override void OnOpenComplete()
    {
        base.OnOpenComplete();
        UIWindowManager.Instance.Open();
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }

    protected override void Close()
    {
        CloseWithoutAnim();
    }
}
