/*
 * Tabbed window listing exhibition tasks per room. Open(int) fetches the room data and styles each
 * tab: unlocked when its index is below AquariumMainGame.RoomID, locked otherwise. It then selects
 * tab n. OnTabBtn restyles the old and new tabs and rebuilds the grid with one TaskItemUI per
 * exhibition id in the chosen room. The parameterless Open override does nothing, so callers use
 * Open(int).
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskUI : UIBaseView {

    [SerializeField]
    private RectTransform Grid;
    [SerializeField]
    private GameObject pre;

    [SerializeField]
    private Text[] numbTxt;
    [SerializeField]
    private Text[] nameTxt;
    [SerializeField]
    private Button[] tabe;
    [SerializeField]
    private Image[] roomIocn;
    [SerializeField]
    private Sprite[] roomSprite;
    /// <summary>
    /// Tab background colours for the unlocked, selected and locked states; the zi_ colours are the
    /// matching name text colours, and f_xuanZhong is the selected number text colour.
    /// </summary>
    private Color chuShi = new Color(0.996f, 0.929f, 0.623f);
    private Color xuanZhong = new Color(1f, 1f, 0.917f);
    private Color suo = new Color(0.466f, 0.552f, 0.541f);
    private Color zi_chuShi = new Color(0.423f, 0.262f, 0.172f);
    private Color zi_xuanZhong = new Color(0.972f, 0.698f, 0.105f);
    private Color zi_suo = new Color(0.827f, 0.831f, 0.831f);
    private Color f_xuanZhong = new Color(0.972f, 0.698f, 0.105f);

    protected override void Start() {
        base.Start();
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }
    public override void Open() {
    }

    public override void CloseUI(System.Action callback = null) {
        Close();
    }

    protected override void Close() {
        gameObject.SetActive(false);
        UIWindowManager.Instance.CloseBgMask();
    }

    private RoomData[] roomData;
    private int page = -1;
    public void Open(int n = 0) {
        gameObject.SetActive(true);
        roomData = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomDatas();
        Grid.anchoredPosition = Vector2.zero;
        for (int i = 0; i < tabe.Length; i++) {
            // Example: with RoomID 2, tabs 0 and 1 are unlocked and every later tab is locked.
            if(i < AquariumMainGame.Instance.RoomID) {
                tabe[i].image.color = chuShi;
                nameTxt[i].color = zi_chuShi;
                tabe[i].interactable = true;
                roomIocn[i].sprite = roomSprite[0];
            }
            else {
                tabe[i].image.color = suo;
                nameTxt[i].color = zi_suo;
                tabe[i].interactable = false;
                roomIocn[i].sprite = roomSprite[1];
            }
            numbTxt[i].color = Color.white;
        }
        // Resetting page makes OnTabBtn rebuild even when n matches the last page, and skips
        // restyling an old tab that the loop has already reset.
        page = -1;
        OnTabBtn(n);
    }
    public void OnTabBtn(int n) {
        if (page != n) {
            // A locked tab plays sound entry 34 and leaves the current page and grid as they are.
            if (n > (AquariumMainGame.Instance.RoomID - 1)) {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound);
            }
            else {
                if (page != -1) {
                    tabe[page].image.color = chuShi;
                    nameTxt[page].color = zi_chuShi;
                    numbTxt[page].color = Color.white;
                }
                page = n;

                tabe[page].image.color = xuanZhong;
                nameTxt[page].color = zi_xuanZhong;
                numbTxt[page].color = f_xuanZhong;

                Grid.DestoryAllChild();
                for (int i = 0; i < roomData[page].exhibition.Length; i++) {
                    GameObject go = GameObject.Instantiate<GameObject>(pre, Grid);
                    go.SetActive(true);
                    TaskItemUI taskItem = go.GetComponent<TaskItemUI>();
                    taskItem.Init(roomData[page].exhibition[i]);
                }

                
            }
            
        }

        // Plays on every call, including a repeat tab or a locked one.
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound);
    }

}
