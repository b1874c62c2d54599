/*
 * Disconnect panel kept as a scene-level singleton. Awake registers the instance, and OnDestroy
 * clears it only if it is still this object. Open sets a language-table text, shows the panel
 * once, and flags CoinManager and locks the window manager when that manager exists. Relogin
 * disposes the audio and reloads the "Start" scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 用户强制退出游戏提示
/// </summary>
public class NetDisconnect : MonoBehaviour
{
    [SerializeField]
    bool uiwindow;
    [SerializeField]
    Button btnRelogin;
    [SerializeField]
    private GameObject gob_panel;
    [SerializeField]
    private Text des;
    protected static NetDisconnect _instance;
    public static NetDisconnect Instance
    {
       get
        {
            return _instance;
        }
    }

    private void Awake()
    {
        _instance = this;
    }

    private void OnDestroy()
    {
        // The check stops a destroyed older instance from clearing a newer one that registered in
        // its own Awake.
        if (_instance == this)
        { _instance = null; }
    }

    // Start is called before the first frame update
    void Start()
    {
        btnRelogin.AddListener(Relogin);
    }

    void Relogin()
    {
        SingleTonBase<AudioController>.Instance.Dispose();
        SceneManager.LoadScene("Start");
    }

    public void Open(int language= 54)
    {
        // Calls made while the panel is already visible return here, so the first message stays on
        // screen.
        if (gob_panel.activeSelf)
        {
            return;
        }
        // The UIWindowManager test uses Unity's object-to-bool conversion, which is false when the
        // manager is absent or destroyed.
        if (!gob_panel.activeSelf && UIWindowManager.Instance)
        {
            SingleTonBase<CoinManager>.Instance.Disconnect = true;
            UIWindowManager.Instance. Lock();
        }
        des.text= DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(language);
        gob_panel.SetActive(true);
       
    }
}
