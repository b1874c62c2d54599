/*
 * Settings view. Open wires the close, quit-login, service-terms, privacy and bind buttons and
 * loads both sliders from AudioController volumes. The slider handlers write the volumes back.
 * Quitting clears the stored login data and returns to the Start scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SetupUI : UIBaseView {

    [SerializeField]
    private Button btn_close_2;

    [SerializeField]
    private Button btn_exit;

    [SerializeField]
    private Button btn_wechat;

    [SerializeField]
    private Slider slider_music;

    [SerializeField]
    private Slider slider_sound;

    [SerializeField]
    private Button btn_fuwuxieyi;

    [SerializeField]
    private Button btn_yinsizhengce;

    [SerializeField]
    private TextScrollUI gob_fuwuxieyi;

    [SerializeField]
    private TextScrollUI gob_yinsizhengce;

    public override void Open() {
        base.Open();
        btn_close_2.AddListener(Close);
        btn_exit.AddListener(BtnQuitLoginClick);
        btn_fuwuxieyi.AddListener(BtnFuwuxieyiClick);
        btn_yinsizhengce.AddListener(BtnYinsizhengceClick);
        btn_wechat.AddListener(BtnWeChatClick);

        slider_music.value = AudioController.Instance.PlayerBGMVolume;
        slider_sound.value = AudioController.Instance.SoundEffectVolume;
    }


    private void BtnWeChatClick() {
        // The callback passed here is what switches the current login type to SDK.
        JTSDKManager.Instance.PlayerBind(OnPlayerBindingSuccess);
    }

    private void OnPlayerBindingSuccess() {
        DebugUtil.LogError(GetType() + "/OnPlayerBindingSuccess()/ ：绑定成功，界面操作");
        LoginManager.CurrentloginType = LoginType.SDK;
    }



    private void BtnYinsizhengceClick() {
        // The settings view closes before the text panel opens, so only one of them is shown at a
        // time.
        Close();
        gob_yinsizhengce.Open();
    }

    private void BtnFuwuxieyiClick() {
        Close();
        gob_fuwuxieyi.Open();
    }

    /// <summary>
    /// Reads the slider itself rather than taking a value, so it can be hooked to a parameterless
    /// slider event.
    /// </summary>
    public void MusicVolumeChanged() {
        AudioController.Instance.PlayerBGMVolume = slider_music.value;
    }

    public void SoundVolumeChanged() {
        AudioController.Instance.SoundEffectVolume = slider_sound.value;
    }

    private void BtnQuitLoginClick() {
        // LoginType is stored as Quit, and the username and localWebInfo keys are removed before
        // the music stops.
        PlayerPrefs.SetInt("LoginType", (int) LoginType.Quit);
        PlayerPrefs.DeleteKey("username");
        PlayerPrefs.DeleteKey("localWebInfo");
        AudioController.Instance.BGMStop();
        // The connection is dropped before the Start scene loads.
        MessageSenderController.Instance.SetDisconnect();
        SceneManager.LoadScene("Start");
    }
}
