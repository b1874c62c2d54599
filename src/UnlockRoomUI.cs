/*
 * A toggleable panel showing progress toward unlocking the room that follows the current RoomID:
 * score, fish, decorations and groupId 9 items, each against its requirement. isOpen records
 * whether the panel was opened, so Hide and Show can hide it for a while and bring it back only if
 * it was open. ShowSceneInfo switches it between open and closed, and the goto buttons close it
 * before opening another window.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UnlockRoomUI : MonoBehaviour
{
    [SerializeField] private Text sceneNameText;

    [SerializeField] private Text sceneMeili;
    [SerializeField] private Text sceneYu;
    [SerializeField] private Text sceneZhuangshi;
    [SerializeField] private Text sceneLonggu;
    [SerializeField] private Button gotoFish;
    [SerializeField] private GameObject gotoFishComplete;
    [SerializeField] private Button gotoZhuangshi;
    [SerializeField] private GameObject gotoZhuangshiComplete;
    [SerializeField] private Button gotoLonggu;
    [SerializeField] private GameObject gotoLongguComplete;
    [SerializeField] private Text gotoFishText;
    [SerializeField] private Text gotoZhuangshiText;
    [SerializeField] private Text gotoLongguText;
    [SerializeField] private GameObject gob_yu;
    [SerializeField] private GameObject gob_zhuangshi;
    [SerializeField] private GameObject gob_long;

    [SerializeField] private GameObject sceneBuyEffect;
    [SerializeField] private Transform gridTrans;

    /// <summary>
    /// Whether the panel is logically open; Hide leaves it unchanged and Close clears it.
    /// </summary>
    private bool isOpen;
    /// <summary>
    /// Each goto button closes this panel first and then opens the matching window with a decorate
    /// id from the exhibition.
    /// </summary>
    private void Awake()
    {
        gotoFish.AddListener(() =>
        {
            Close();
            (UIWindowManager.Instance.GetUI("DecorateMarketUI") as ZhuangshipinShopUI).Open(D3SceneManager.Instance.D3Exhibition.GetDecorateId(false));
            UIWindowManager.Instance.Open();
        });
        gotoZhuangshi.AddListener(() =>
        {
            Close();
            (UIWindowManager.Instance.GetUI("DecorateMarketUI") as ZhuangshipinShopUI).Open(D3SceneManager.Instance.D3Exhibition.GetDecorateId(false));
            UIWindowManager.Instance.Open();
        });
        gotoLonggu.AddListener(() =>
        {
            Close();
            (UIWindowManager.Instance.GetUI("LongFragmentUI") as LongFragmentUI).Open(D3SceneManager.Instance.D3Exhibition.GetDecorateId(true));
            UIWindowManager.Instance.Open();
        });
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Restores visibility only if the panel was open before Hide.
    /// </summary>
    public void Show()
    {
        gameObject.SetActive(isOpen);
    }
    public void Close()
    {
        gameObject.SetActive(false);
        isOpen = false;
    }
    /// <summary>
    /// Fills the progress rows for the room whose unlock condition is the current RoomID; nothing
    /// changes when no such room exists.
    /// </summary>
    private void SetData()
    {
        RoomData room = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomDataByUnlockRoomId(AquariumMainGame.Instance.RoomID);
        if (room != null)
        {
            sceneNameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(room.name);
            // Each row shows "have/need", with the "/need" part colored by a rich text tag.
            sceneMeili.text = AquariumMainGame.Instance.RankInfo.MyBest.Score + "<color=#06AFD5>/" + room.unlockRoom1 + "</color>";
            // A requirement of 0 hides the row. Otherwise exactly one of the goto button and the
            // complete marker is active: the button while the count is below the requirement, the
            // marker once it is reached, e.g. 5 fish of 5.
            if (room.unlockFIshesNum > 0)
            {
                int count = 0;
                for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.FishDatas.Count; i++)
                {
                    count += AquariumMainGame.Instance.GameBaginfo.FishDatas[i].ItemSum;
                }
                sceneYu.text = count + "<color=#06AFD5>/" + room.unlockFIshesNum + "</color>";
                gob_yu.SetActive(true);
                gotoFish.gameObject.SetActive(count < room.unlockFIshesNum);
                gotoFishComplete.SetActive(count >= room.unlockFIshesNum);
            }
            else
            {
                gob_yu.SetActive(false);
            }
            if (room.unlockOrnamentsNum > 0)
            {
                int count0 = 0;
                for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.ItemDatas.Count; i++)
                {
                    ItemData itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemId);
                    // Decorations count bag items whose groupId is not 9, and the row below counts
                    // those whose groupId is 9, so no item is counted in both.
                    if (itemData.groupId != 9)
                    {
                        count0 += AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemSum;
                    }
                }
                sceneZhuangshi.text = count0 + "<color=#06AFD5>/" + room.unlockOrnamentsNum + "</color>";
                gob_zhuangshi.SetActive(true);
                gotoZhuangshi.gameObject.SetActive(count0 < room.unlockOrnamentsNum);
                gotoZhuangshiComplete.SetActive(count0 >= room.unlockOrnamentsNum);
            }
            else
            {
                gob_zhuangshi.SetActive(false);
            }
            if (room.unlockDinosaursNum > 0)
            {
                int count = 0;
                for (int i = 0; i < AquariumMainGame.Instance.GameBaginfo.ItemDatas.Count; i++)
                {
                    ItemData itemData = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemId);
                    if (itemData.groupId == 9)
                    {
                        count += AquariumMainGame.Instance.GameBaginfo.ItemDatas[i].ItemSum;
                    }
                }
                sceneLonggu.text = count + "<color=#06AFD5>/" + room.unlockDinosaursNum + "</color>";
                gob_long.SetActive(true);
                gotoLonggu.gameObject.SetActive(count < room.unlockDinosaursNum);
                gotoLongguComplete.SetActive(count >= room.unlockDinosaursNum);
            }
            else
            {
                gob_long.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Opens the panel only when a room is unlocked by the current RoomID; otherwise isOpen stays
    /// false. The guide is checked in both cases.
    /// </summary>
    private void ShowMainMissionList()
    {
        RoomData roomData = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomDataByUnlockRoomId(AquariumMainGame.Instance.RoomID);
        if (roomData != null)
        {
            isOpen = true;
            gameObject.SetActive(true);
            // Scale is reset to one before the small punch, so repeated opens always start from
            // the same size.
            gridTrans.localScale = Vector3.one;
            gridTrans.DOPunchScale(Vector3.one * 0.05f, 0.1f);
            SetData();
        }
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }

    /// <summary>
    /// Toggle: closes the panel when it is open, otherwise tries to open it.
    /// </summary>
    public void ShowSceneInfo()
    {
        if (isOpen)
        {
            Close();
        }
        else
        {
            ShowMainMissionList();
        }
    }

}
