/*
 * Sets up one room scene. Awake maps each VisitPoses child, named by exhibition id, to its visit
 * points and binds the exit click handlers. Start turns each mapping into visitor data, subscribes
 * to exhibition changes and registers a visitor-creation controller. StartInit loads the room
 * model into the grid child only when this is the shown scene, then fits the camera and calls
 * back. Exits depend on exitState, which RefreshSceneInfo resets to Normal and GotoScene reads on
 * each click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class D3Scene : D3SceneBase
{
    [SerializeField] protected Transform[] VisitPoses;

    protected Dictionary<int, Transform[]> visitPos = new Dictionary<int, Transform[]>();

    public Dictionary<int, Transform[]> VisitPos
    {
        get { return visitPos; }
    }

    protected List<D3VisitorData> d3VisitorDatas = new List<D3VisitorData>();

    public List<D3VisitorData> GetVisitorData()
    {
        return d3VisitorDatas;
    }

    [SerializeField] private Transform[] qifenzuPos;

    public Transform[] QifenzuPos
    {
        get { return qifenzuPos; }
    }

    [SerializeField] private ClickHandler[] clickHandler;

    [SerializeField] private int[] gotoSceneID;

    [SerializeField] private VisitorDirection[] visitorDirection;

    private enum ExitState
    {
        Normal,
        Unlocked, //能走
        Needbuy, //需要购买
        End
    }

    [SerializeField] private GameObject[] jieSuoGo;
    [SerializeField] private GameObject shouTip;
    [SerializeField] private GameObject buyEffect;
    Transform gird;
    private ExitState exitState;
    private int unlockPrice;
    private GameObject inOutGo;

    [System.Serializable]
    class VisitorDirection
    {
        public int id;
        public D3Visitor.Forward forward;
    }

    void Awake()
    {
        buyEffect.SetActive(false);
        gird = transform.Find("grid").transform;
        inOutGo = transform.Find("in_out").gameObject;
        visitPos.Clear();
        for (int i = 0; i < VisitPoses.Length; i++)
        {
            // Each group's name must parse as an int and be unique: int.Parse throws on other
            // names, and Dictionary.Add throws on a repeated id.
            var index = int.Parse(VisitPoses[i].name);
            var pos = new Transform[VisitPoses[i].childCount];
            for (var j = 0; j < VisitPoses[i].childCount; j++)
            {
                pos[j] = VisitPoses[i].GetChild(j);
            }

            visitPos.Add(index, pos);
        }

        for (int i = 0; i < clickHandler.Length; i++)
        {
            // gotoSceneID is matched to clickHandler by index and must be at least as long; the
            // local copy gives each closure its own id.
            int id = gotoSceneID[i];
            clickHandler[i].onClick = () => { this.GotoScene(id); };
        }
    }


    void Start()
    {
        d3VisitorDatas.Clear();
        foreach (var item in visitPos)
        {
            D3VisitorData data = new D3VisitorData(item.Key, SceneID, item.Value);
            d3VisitorDatas.Add(data);
        }

        AquariumMainGame.Instance.OnExhibitionChanged += RefreshSceneInfo;
        var controller = new D3VisitorCreaterController(this);
        SingleTonBase<D3VisitorManager>.Instance.controllers.Add(controller);
    }

    public override void StartInit(System.Action end)
    {
        StartCoroutine(Init(end));
    }

    IEnumerator Init(System.Action end)
    {
        Utility.DestoryAllChild(gird);

        // Only the shown scene loads its model; other scenes just clear the grid and still call
        // end.
        if (SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID == this.SceneID)
        {
            var roomModel = DataManagerBase<ModelDataManager, ModelVO>.Instance
                .GetModelData(RoomData.roomModel);
            string path = roomModel.model;
            // The model path comes from the room's model data; the asset loads asynchronously and
            // is placed at the grid's local origin.
            ResourceRequest pre = Resources.LoadAsync<GameObject>(path);
            yield return pre;
            GameObject go = Object.Instantiate(pre.asset as GameObject, gird);
            go.transform.localPosition = Vector3.zero;
            RefreshSceneInfo();

            AdaptiveCamera();
        }

        yield return null;
        // end runs one frame later, whether or not a model was loaded.
        end?.Invoke();
    }

    void AdaptiveCamera()
    {
        Camera camera = SingleTonBase<CameraMove>.Instance.camera;
        // ratio1 compares the screen's height-to-width ratio against 1920:1080. At 1536x2048 it is
        // 0.75, giving orthographic size 7.2 and moving the camera 2.4 lower on z. Screens at
        // 1920:1080 or taller keep size 9.6 with no offset.
        float ratio1 = (float)camera.pixelHeight * 1080 / ((float)camera.pixelWidth * 1920);
        float ratio2 = Mathf.Min(1, ratio1);
        camera.orthographicSize = 9.6f * ratio2;
        SingleTonBase<CameraMove>.Instance.SetCameraPosition(transform.position -
                                                             new Vector3(0, 0, (960 - 960 * ratio2) * 0.01f));
    }

    public D3Visitor.Forward GetVisitorForward(int id)
    {
        // Returns the forward of the first entry with this id, or up when none matches.
        D3Visitor.Forward forward = D3Visitor.Forward.up;
        for (int i = 0; i < visitorDirection.Length; i++)
        {
            if (visitorDirection[i].id == id)
            {
                forward = visitorDirection[i].forward;
                break;
            }
        }

        return forward;
    }

    void RefreshSceneInfo()
    {
        if (SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID != this.SceneID)
        {
            return;
        }

        var lastExhibition = RoomData.exhibition[RoomData.exhibition.Length - 1];
        shouTip.SetActive(false);
        for (int i = 0; i < jieSuoGo.Length; i++)
        {
            jieSuoGo[i].SetActive(false);
        }

        // After this reset, clicks toward higher scene ids stop switching scenes until GotoScene
        // marks the exit Unlocked again.
        exitState = ExitState.Normal;

        for (int i = 0; i < d3VisitorDatas.Count; i++)
        {
            d3VisitorDatas[i].RefreshExhibitionInfo();
        }
    }

    public override void HideInOutGo(bool show)
    {
        // Inverted: true hides the in_out object and false shows it.
        inOutGo.SetActive(!show);
    }

    public override void ShowBuyEffect(bool show)
    {
        buyEffect.SetActive(show);
        // Showing the buy effect also hides every unlock marker.
        if (show)
        {
            for (int i = 0; i < jieSuoGo.Length; i++)
            {
                jieSuoGo[i].SetActive(false);
            }
        }
    }


    void GotoScene(int id)
    {
        // Clicks are ignored while the camera reports its UI lock.
        if (SingleTonBase<CameraMove>.Instance.LockUIed)
        {
            return;
        }

        // A scene id lower than the current room's counts as unlocked. The state persists until
        // RefreshSceneInfo resets it, so a later click on a higher id also switches scenes.
        if (id < this.RoomData.id) //之前
        {
            exitState = ExitState.Unlocked;
        }

        switch (exitState)
        {
            case ExitState.Unlocked:
                SingleTonBase<D3SceneManager>.Instance.SetShowScene(id, true);
                break;
            case ExitState.Needbuy:
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance
                    .GetSoundData(7)
                    .sound);
                break;
            case ExitState.Normal:
                // Normal exits store the player's current room under a key per player UUId and
                // play the same sound as Needbuy.
                PlayerPrefs.SetInt("lastScene" + AquariumMainGame.Instance.UUId, AquariumMainGame.Instance.RoomID);
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance
                    .GetSoundData(7)
                    .sound);
                break;
            default:
                // Only End reaches this branch, and it plays a different sound.
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance
                    .GetSoundData(34)
                    .sound);
                break;
        }
    }
}
