/*
 * Singleton that owns the top UI canvas and coordinates its windows. Awake takes over Instance,
 * activates mainUI and builds a name-to-view lookup; Start loads the gray materials and the idle
 * timeout, and Update then watches input every frame. Views opened through UIBaseView register
 * themselves in uilist, and the shared background mask and mainUI move-in are restored only when
 * that list empties. It also wraps the loading screen, toggling CameraMove.Instance.LockUIed
 * around it, and tracks how long the app was out of focus to drop the connection.
 */
using System;
using System.Collections.Generic;
using CatchFish;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI窗口管理器 （挂载到顶层界面上）
/// </summary>
public class UIWindowManager : MonoBehaviour
{
    [SerializeField]
    Camera uiCamera;
    public Camera UICamera
    {
        get { return uiCamera; }
    }

    /// <summary>
    /// 所有ui窗口名 (重要表，一键检索打开关闭所有的窗口，实例化)
    /// </summary>
    private Dictionary<string, UIBaseView> UIDic = new Dictionary<string, UIBaseView>();

    [SerializeField] Transform effectRoot;

    public Transform EffectRoot => effectRoot;


    /// <summary>
    /// 设置主界面隐藏显示
    /// </summary>
    public void Hide(bool isHide) 
    {
        // Hide(true) deactivates mainUI; Hide(false) reactivates it.
        this.mainUI.gameObject.SetActive(!isHide);
    }

    [SerializeField] MainUI mainUI;
    [SerializeField] NiudanResult niudanResultUI;

    public NiudanResult NiudanResultUI => niudanResultUI;


    [SerializeField] ZhuangshiGameResultUI zhuangshiResultUI;

    public ZhuangshiGameResultUI ZhuangshiResultUI => zhuangshiResultUI;


    public bool Catching { get; set; } = false;

    public UnityEngine.UI.CanvasScaler UICanvasScaler => canvasScaler;
    public MainUI MainUI => mainUI;

    public void UnlockMainUI()
    { 
        // Re-enables mainUI's GraphicRaycaster so its controls receive clicks again; nothing in
        // this class disables it.
        mainUI.GetComponent<GraphicRaycaster>().enabled = true;
    }

    [SerializeField] SetupUI setupUI;
    [SerializeField] GameObject lockSceneEffect;
    [SerializeField] GameObject lockExhibitionEffect;
    [SerializeField] ZhuangshipinShopUI decorateMarketUI;
    [SerializeField] D3ExhibitionUI exhibitionUI;
    [SerializeField] OutlineTipsUI outlineTipsUI;
    [Header("捕鱼")]
    [SerializeField] CatchFish.CatchFishUI catchFishUI;
    [SerializeField] CatchFishGameEndUI catchFishGameEndUI;
    [SerializeField] SceneManagerUI SceneManagerUI;
    [SerializeField] CacthFishPlayAdUI cacthFishPlayAdUI;
    [SerializeField] CatchFishActivityUI catchFishActivityUI;
    [SerializeField] RandomShipUI randomShipUI;
    [Space(10)]
    [SerializeField] LoadSceneUI loadSceneUI;
    [SerializeField] LongFragmentUI longFragmentUI;
    [SerializeField] DailyMissionUINew dailyMissionUINew;
    [SerializeField] GuideTipsUI guideTips;

    [SerializeField] GameObject gob_bg;

    [SerializeField] GameObject ui_lock_panel;


    public Material UIGrayColorMaterial { get; set; }
    Material grayColorMaterial;

    UnityEngine.UI.CanvasScaler canvasScaler;
    public Color red = new Color(0.99f, 0.27f, 0.27f, 1f);
    /// <summary>
    /// Views currently open through UIBaseView.Open or OpenWithoutAnim; CloseBgMask uses its count
    /// to decide whether the mask can go.
    /// </summary>
    public List<UIBaseView> uilist = new List<UIBaseView>();

    #region ui管理器单例
    private static UIWindowManager _instance;
    public static UIWindowManager Instance
    {
        get
        {
            return _instance;
        }
    }
    private void Awake()
    {
        // A newer manager wins: the previous instance's whole GameObject is destroyed immediately
        // before Instance is reassigned, so Instance always points at the most recently awakened
        // one.
        if (_instance != null && _instance != this)
        {
            DestroyImmediate(_instance.gameObject);
        }
        _instance = this;
        mainUI.gameObject.SetActive(true);
        name = typeof(UIWindowManager).Name;
        canvasScaler = this.GetComponent<UnityEngine.UI.CanvasScaler>();
        // InitUIDic uses Dictionary.Add, which throws on a duplicate key; it runs once per
        // instance on a fresh dictionary.
        InitUIDic();
    }
    #endregion

    long unfocusTime;
    private void Start()
    {
        UIGrayColorMaterial = Utility.LoadFromResource<Material>($"UI/Shader/UIGray");
        grayColorMaterial = Utility.LoadFromResource<Material>($"UI/Shader/Gray");
        // Starting the idle clock here matters: left at 0, the first Update would count the whole
        // Unix time as idle and open the disconnect prompt at once.
        lastClickTime = TimeManager.Instance.CurUnixTime;
        // The idle limit comes from configuration row 128 as a string, and int.Parse throws if it
        // is not a plain integer. It is compared against differences of TimeManager.CurUnixTime,
        // so it shares that clock's units.
        unOperTime = int.Parse(ConfigueDataManager.Instance.GetConfigueData(128).configure);
        dailyMissionUINew.InitMissionData();
        // outlineTipsUI opens each time AquariumMainGame reports a scene load; the handler is
        // never removed here.
        AquariumMainGame.Instance.OnSceneLoadComplete += outlineTipsUI.Open;

    }

    long lastClickTime;
    int unOperTime;

    void Update()
    {
        // A held button or press refreshes the timestamp on every frame, not only on the first
        // click.
        if (Input.GetMouseButton(0))
        {
            lastClickTime = TimeManager.Instance.CurUnixTime;
        }
        // Example: with unOperTime 300 and the last press at 1000, the prompt opens once
        // CurUnixTime passes 1300, and the call repeats every frame until a press resets
        // lastClickTime.
        if (TimeManager.Instance.CurUnixTime - lastClickTime > unOperTime)
        {
            NetDisconnect.Instance.Open(493);
        }

        // The date check runs every frame, whatever the input.
        AquariumMainGame.Instance.GameConditionManager.CheckDate();


    }

    /// <summary>
    /// Keys are type names from nameof, except the ZhuangshipinShopUI field, which is registered as
    /// DecorateMarketUI; GetUI must be called with exactly these strings.
    /// </summary>
    private void InitUIDic()
    {
        //初始化ui字典
        UIDic.Add(nameof(SetupUI), setupUI);
        UIDic.Add(nameof(CatchFishUI), catchFishUI);
        UIDic.Add(nameof(CatchFishGameEndUI), catchFishGameEndUI);
        UIDic.Add(nameof(SceneManagerUI), SceneManagerUI);
        UIDic.Add(nameof(CacthFishPlayAdUI), cacthFishPlayAdUI);
        UIDic.Add(nameof(RandomShipUI), randomShipUI);
        UIDic.Add(nameof(CatchFishActivityUI), catchFishActivityUI);
        UIDic.Add(nameof(LongFragmentUI), longFragmentUI);
        UIDic.Add(nameof(DailyMissionUINew), dailyMissionUINew);
        UIDic.Add("DecorateMarketUI", decorateMarketUI);
    }

    public UIBaseView GetUI(string uiName)
    {
        // Unknown names log an error and return null, so callers must check the result.
        if (UIDic.ContainsKey(uiName)) 
        {
            return UIDic[uiName];
        }
        DebugUtil.LogError("uiName不存在：" + uiName);
        return null;
    }

    public void OpenExhibitionUI(D3Exhibition exhibition = null)
    {
        // Calls HideInOutGo(true) on D3SceneManager and pushes mainUI out before the exhibition
        // view opens; a null exhibition is passed through unchanged.
        SingleTonBase<D3SceneManager>.Instance.HideInOutGo(true);
        mainUI.UIMoveOut(false);
        exhibitionUI.OpenExhibitionUI(exhibition);
    }


    /// <summary>
    /// 当应用程序获得/失去焦点时发送到所有游戏对象
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
        DebugUtil.Log("失去焦点： " + focusStatus.ToString() + "  时间：" + unfocusTime);
        if (focusStatus)
        {
            // On regaining focus, the connection is dropped only if a loss time was recorded and
            // more than 180 clock units passed: lost at 1000 and back at 1200 (difference 200)
            // disconnects, back at 1150 does not.
            if (unfocusTime != 0 && TimeManager.Instance.CurUnixTime - unfocusTime > 180)
            {
                SingleTonBase<MessageSenderController>.Instance.Disconnect();
            }
        }
        else
        {
            // Focus lost while an ad plays clears the stamp, so returning from the ad never counts
            // as absence.
            if (SingleTonBase<AdManager>.Instance.Playing)
            {
                unfocusTime = 0;
                return;
            }
            unfocusTime = TimeManager.Instance.CurUnixTime;
        }
    }

    /// <summary>
    /// Raised each time CloseBgMask actually hides the mask; unlike UIBaseView.OnClose, it is not
    /// cleared after firing.
    /// </summary>
    public Action OnMainUIOpen;
    public void OpenGuideTips()
    {
        guideTips.Open();
    }
    /// <summary>
    /// Toggles only the mask, without moving mainUI or consulting uilist.
    /// </summary>
    public void SetBgMask(bool open) 
    {
        if (gob_bg == null)
        {
            return;
        }
        gob_bg.SetActive(open);
    }
    public void OpenBgMask()
    {
        if (gob_bg == null)
        {
            return;
        }
        gob_bg.SetActive(true);
        mainUI.UIMoveOut(false);
    }
    public void CloseBgMask()
    {
        // The mask stays while any view is listed. With two windows open, closing the first leaves
        // count 1 and returns here; closing the second drops it to 0, hides the mask, moves mainUI
        // back in and raises OnMainUIOpen.
        if (gob_bg == null || uilist.Count > 0)
        {
            return;
        }
        gob_bg.SetActive(false);
        mainUI.UIMoveIn();
        OnMainUIOpen?.Invoke();
    }
    public void OpenSetupUI()
    {
        setupUI.Open();
    }

    public static Material GetUIGrayColorMaterial()
    {
        // Both static getters read through Instance, so Awake must have run; before Start loads
        // the materials they return null.
        return Instance.UIGrayColorMaterial;
    }
    public static Material GetGrayColorMaterial()
    {
        return Instance.grayColorMaterial;
    }

    public void Open()
    {
        // Opens no window: it hides ui_lock_panel, the reverse of Lock.
        if (ui_lock_panel)
            ui_lock_panel.SetActive(false);
    }
    public void Lock()
    {
        if (ui_lock_panel)
            ui_lock_panel.SetActive(true);
    }

    /// <summary>
    /// 添加一个UI对象
    /// </summary>
    /// <param name="parent">父物体</param>
    /// <param name="pref">添加对象的预制物体</param>
    /// <returns></returns>
    public GameObject CreateNewUIItem(Transform parent, GameObject pref)
    {
        GameObject go = null;
        // With a null parent nothing is instantiated and null is returned after logging. Otherwise
        // pref must carry a RectTransform, whose scale and rotation are reset after parenting.
        if (parent != null)
        {
            go = GameObject.Instantiate(pref, parent);
            RectTransform rect = go.GetComponent<RectTransform>();
            rect.localScale = Vector3.one;
            rect.localRotation = Quaternion.identity;
        }
        else
        {
            Debug.LogError("父物体为空");
        }
        return go;
    }

    public void loadSceneShow(Action callback = null, bool imm = false)
    {
        // The camera lock is set before the loading screen starts, whereas LoadCatchFishShow sets
        // it only inside the loading callback.
        CameraMove.Instance.LockUIed = true;
        loadSceneUI.ShowSceneLoading(() =>
        {
            if (callback != null)
            {
                callback();
            }
        }, imm);
    }

    public void LoadCatchFishShow(Action callback = null)
    {
        loadSceneUI.ShowCatchFishLoading(() =>
        {
            CameraMove.Instance.LockUIed = true;
            if (callback != null)
            {
                callback();
            }
        });
    }

    public void loadSceneHide(Action callback = null)
    {
        loadSceneUI.Hide(() =>
        {
            // Scene 1002 keeps the camera locked after the loading screen hides; every other scene
            // releases it.
            if(D3SceneManager.Instance.ShowScene.SceneID != 1002)
                CameraMove.Instance.LockUIed = false;
            if (callback != null)
            {
                callback();
            }
        });
    }

    public void ShowlockSceneEffect(bool show = true)
    {
        lockSceneEffect.SetActive(show);
    }

    public void ShowlockExhibitionEffect(bool show)
    {
        lockExhibitionEffect.SetActive(show);
    }

    RectTransform uiCameraRect;
    public RectTransform UiCameraRect
    {
        get
        {
            // Cached on first use; this manager's own RectTransform supplies the canvas size used
            // to rescale the safe area.
            if (uiCameraRect == null) 
            {
                uiCameraRect = gameObject.GetComponent<RectTransform>();
            }
            return uiCameraRect;
        }
    }
    Rect safeArea;
    public Rect SafeArea 
    {
        get 
        {
            // Computed on first access and then cached, so later changes to Screen.safeArea are
            // not picked up.
            if (!isSafeInit)
            {
                safeArea = GetSafeArea();
                isSafeInit = true;
            }
            return safeArea;
        }
    }
    bool isSafeInit = false;

    Rect GetSafeArea()
    {
        Rect screenSafe = Screen.safeArea;
        float x = screenSafe.x;
        float y = screenSafe.y;
        float w = screenSafe.width;
        float h = screenSafe.height;
        DebugUtil.Log("00000===     x = " + x + "  y = "+ y + "  w == " + w + "    h == " + h);

        // x and y are rescaled into canvas units when non-zero; width and height stay in pixels.
        if (x != 0) 
        {
            // Example: Screen.width 1080 with a canvas 720 wide and a safe-area x of 60 gives 60 ×
            // 720 / 1080 = 40.
            x *= UiCameraRect.sizeDelta.x / Screen.width;
        }
        if (y != 0) 
        {
            y *= UiCameraRect.sizeDelta.y / Screen.height;
        }

        DebugUtil.Log("UiCameraRect.sizeDelta x =   " + UiCameraRect.sizeDelta.x + "  y =   " + UiCameraRect.sizeDelta.y);
        DebugUtil.Log("11111===     x = " + x + "  y = "+ y + "  w == " + w + "    h == " + h);

        return new Rect(x,y,w,h);
    }

}
