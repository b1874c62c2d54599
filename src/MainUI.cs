/*
 * Runs the main HUD: it wires the settings, btn_yugang and scene-switch buttons, slides the HUD
 * panels out and in with DOTween, and shows a guide arrow when a newer scene is open to the
 * player. During a move-out the GraphicRaycaster is off, so the HUD takes no clicks. UIMoveIn
 * turns it back on two frames after the slide finishes and raises OnMainUIMoveIn, which AdBus
 * subscribes to. A fish-guide dialog keeps showing for each user until btn_yugang closes it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MainUI : MonoBehaviour
{
    [SerializeField] Button btn_setup;
    [SerializeField] Button btn_yugang;

    [SerializeField] RectTransform trans_top_right;
    [SerializeField] RectTransform trans_top_left;
    [SerializeField] RectTransform trans_btn_list;
    [SerializeField] RectTransform trans_bottom_left;
    [SerializeField] AnimationCurve curve;
    [SerializeField] GameObject gob_mask;

    public System.Action OnMainUIMoveIn;

    [SerializeField]
    GameObject dialog_fish_guide;
    [SerializeField] UnityEngine.UI.GraphicRaycaster rayCaster;

    [SerializeField] Button btn_nextScene;
    [SerializeField] Button btn_lastScene;

    bool hideSceneBtn = false;
    /// <summary>
    /// Setting true hides both scene buttons. Setting false recomputes them through
    /// OpenCloseSceneBtn rather than simply showing them.
    /// </summary>
    public bool HideSceneBtn { get => hideSceneBtn;
        set { 
            hideSceneBtn = value;
            if(hideSceneBtn)
            {
                btn_nextScene.gameObject.SetActive(false);
                btn_lastScene.gameObject.SetActive(false);
            }
            else
                OpenCloseSceneBtn();
        }
    }

    private void Awake()
    {
        Debug.LogError("mainUI  awake");
    }

    private void Start()
    {
        btn_setup.AddListener(OpenSetupUI);
        btn_yugang.AddListener(OnYugangClick);
        btn_nextScene.AddListener(OnNextSceneClick);
        btn_lastScene.AddListener(OnLastSceneClick);
        AquariumMainGame.Instance.CalcCharmCollect();

        // 魚图鉴 新手上手引导完成后触发
        if(SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            OpenFishGuideDialog();
        }

        rayCaster.enabled = true;

        // Scene buttons are re-evaluated whenever a scene unlocks, and once here for the current
        // state.
        AquariumMainGame.Instance.OnSceneUnlocked += OpenCloseSceneBtn;

        OpenCloseSceneBtn();

        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }

    private void OpenCloseSceneBtn()
    {
        // Next is shown only while the room is beyond the shown scene, and previous only above
        // scene 1. With RoomID 3, showing scene 2 shows both buttons; showing scene 1 shows only
        // next.
        btn_nextScene.gameObject.SetActive(!hideSceneBtn && AquariumMainGame.Instance.RoomID > SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID);
        btn_lastScene.gameObject.SetActive(!hideSceneBtn && SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID > 1);

        // The arrow shows only when the shown scene is the last unlocked one and the room has
        // moved past it.
        if(SingleTonBase<D3SceneManager>.Instance.LastUnlockSceneId == SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID && AquariumMainGame.Instance.RoomID > SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID)
        {
            ShowGuide(true);
        }
        else
        {
            ShowGuide(false);
        }
    }

    public void OpenFishGuideDialog()
    {
        // A per-user PlayerPrefs flag of 0, or no flag, means the dialog has not been closed yet.
        // CloseFishGuideDialog sets the flag to 1.
        if(PlayerPrefs.GetInt("FishDialog" + AquariumMainGame.Instance.UUId, 0) == 0)
        {
            dialog_fish_guide.gameObject.SetActive(true);
        }
    }

    public void CloseFishGuideDialog()
    {
        if(dialog_fish_guide.activeSelf)
        {
            PlayerPrefs.SetInt("FishDialog" + AquariumMainGame.Instance.UUId, 1);
            dialog_fish_guide.gameObject.SetActive(false);
        }
    }


    void OpenSetupUI()
    {
        UIWindowManager.Instance.OpenSetupUI();
    }
    
    void OnNextSceneClick()
    {
        // OpenCloseSceneBtn is passed as the callback so the buttons update after the switch.
        SingleTonBase<D3SceneManager>.Instance.SetShowScene(SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID + 1, true, OpenCloseSceneBtn);
    }

    void OnLastSceneClick()
    {
        SingleTonBase<D3SceneManager>.Instance.SetShowScene(SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID - 1, true, OpenCloseSceneBtn);
    }

    void OnYugangClick()
    {
        CloseFishGuideDialog();
        UIWindowManager.Instance.GetUI("SceneManagerUI").Open();
    }

    public void UIMoveOut(bool imm = false)
    {
        // Input is blocked from the start of the move-out, and only UIMoveIn enables it again.
        rayCaster.enabled = false;
        if (moveInOut_2 != null)
        {
            moveInOut_2.Kill();
            moveInOut_2 = null;
        }
        if (moveInOut_3 != null)
        {
            moveInOut_3.Kill();
            moveInOut_3 = null;
        }
        if (moveInOut_4 != null)
        {
            moveInOut_4.Kill();
            moveInOut_4 = null;
        }
        // The top-right panel is not tweened out: it jumps to y 150 and is hidden at once,
        // whatever imm is.
        trans_top_right.anchoredPosition = new Vector2(trans_top_right.anchoredPosition.x, 150);
        trans_top_right.gameObject.SetActive(false);
        if (imm)
        {
            // With imm, the lower panels snap to -400 and hide in the same frame. Otherwise they
            // slide there over 0.5 seconds and hide when the bottom-left tween completes.
            trans_btn_list.anchoredPosition = new Vector2(trans_btn_list.anchoredPosition.x, -400);
            trans_bottom_left.anchoredPosition = new Vector2(trans_bottom_left.anchoredPosition.x, -400);
            trans_btn_list.gameObject.SetActive(false);
            trans_bottom_left.gameObject.SetActive(false);
            return;
        }
        moveInOut_2 = trans_btn_list.DOAnchorPos3DY(-400, 0.5f);
        moveInOut_3 = trans_bottom_left.DOAnchorPos3DY(-400, 0.5f).OnComplete(() =>
        {
            trans_btn_list.gameObject.SetActive(false);
            trans_bottom_left.gameObject.SetActive(false);
        });
    }

    public void UIMoveIn()
    {
        // The window manager stays locked during the slide and is opened again in the completion
        // callback.
        UIWindowManager.Instance.Lock();
        trans_top_right.gameObject.SetActive(true);
        trans_btn_list.gameObject.SetActive(true);
        trans_bottom_left.gameObject.SetActive(true);

        // Running tweens are killed first so a move-in that interrupts a move-out doesn't compete
        // with it for the same positions.
        if (moveInOut_1 != null)
        {
            moveInOut_1.Kill();
            moveInOut_1 = null;
        }
        if (moveInOut_2 != null)
        {
            moveInOut_2.Kill();
            moveInOut_2 = null;
        }
        if (moveInOut_3 != null)
        {
            moveInOut_3.Kill();
            moveInOut_3 = null;
        }
        if (moveInOut_4 != null)
        {
            moveInOut_4.Kill();
            moveInOut_4 = null;
        }

        // Each panel slides back to the y stored on its UIIphone component.
        moveInOut_1 = trans_top_right.DOAnchorPos3DY(trans_top_right.GetComponent<UIIphone>().y, 0.5f);
        moveInOut_2 = trans_btn_list.DOAnchorPos3DY(trans_btn_list.GetComponent<UIIphone>().y, 0.5f);
        moveInOut_3 = trans_bottom_left.DOAnchorPos3DY(trans_bottom_left.GetComponent<UIIphone>().y, 0.5f).OnComplete(() =>
        {
            UIWindowManager.Instance.Open();
            StartCoroutine(DelayOpenRayCast());
            OnMainUIMoveIn?.Invoke();

            if (SingleTonBase<D3SceneManager>.Instance.LastUnlockSceneId == SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID && AquariumMainGame.Instance.RoomID > SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID)
            {
                ShowGuide(true);
            }
            else
            {
                ShowGuide(false);
            }
        });
        SingleTonBase<D3SceneManager>.Instance.HideInOutGo(false);
    }

    [SerializeField] GameObject guideArrow;
    private void ShowGuide(bool open)
    {
        guideArrow.SetActive(open);
    }


    /// <summary>
    /// Waits two frames after the slide before accepting clicks again.
    /// </summary>
    System.Collections.IEnumerator DelayOpenRayCast()
    {
        yield return null;
        yield return null;
        rayCaster.enabled = true;
    }

    Tween moveInOut_1;
    Tween moveInOut_2;
    Tween moveInOut_3;
    Tween moveInOut_4;
}
