// Stand-in for the Unity player's start and account parts of the scenes: the update and reconnect panels closed, the
// terms and settings text panels, the tutorial's objects in Scene3d.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The update notice (VersionInfoUI, opened by GameStart when the version is refused) lies closed in "Start".
    /// </summary>
    static void StartScene(GameStart start)
    {
        ((Component)GetField(start, "versionfoUI")).gameObject.SetActive(false);
    }

    /// <summary>
    /// The terms of "Start" (FuwuxiyiShow, LoginManager's): the terms text (gob_fuwuwenben) lies closed until Open
    /// shows it to a player who never accepted them, with its confirm, cancel and two text buttons on it; the two
    /// text panels, the terms and the privacy policy, are each its own.
    /// </summary>
    static void TermsScene(LoginManager login)
    {
        FuwuxiyiShow terms = (FuwuxiyiShow)GetField(login, "fuwuxiyiShow");
        terms.gob_yinsizhengce = Child(terms.gameObject, "gob_yinsizhengce").gameObject.AddComponent<TextScrollUI>();
        foreach (Button button in new[] { terms.btn_confirm, terms.btn_cancle, terms.btn_fuwuxieyi, terms.btn_yinsizhengce })
            button.transform.SetParent(terms.gob_fuwuwenben.transform);
        terms.gob_fuwuwenben.SetActive(false);
    }

    /// <summary>
    /// The settings screen (SetupUI) has its own terms and privacy panels on the main canvas, beside it (it closes as
    /// they open); the main screen's fish guide dialog (MainUI's dialog_fish_guide) lies closed until the tutorial's
    /// end opens it.
    /// </summary>
    static void SetupScene(GameObject windows)
    {
        SetupUI setup = windows.GetComponentInChildren<SetupUI>(true);
        SetField(setup, "gob_fuwuxieyi", Child(windows, "gob_fuwuxieyi").gameObject.AddComponent<TextScrollUI>());
        SetField(setup, "gob_yinsizhengce", Child(windows, "gob_yinsizhengce").gameObject.AddComponent<TextScrollUI>());
        ((GameObject)GetField(windows.GetComponentInChildren<MainUI>(true), "dialog_fish_guide")).SetActive(false);
    }

    /// <summary>
    /// The reconnect notice of both scenes lies closed (Open does nothing while it is shown); its text and its
    /// relogin button are on the panel.
    /// </summary>
    static void DisconnectScene(NetDisconnect netDisconnect)
    {
        GameObject panel = (GameObject)GetField(netDisconnect, "gob_panel");
        ((Component)GetField(netDisconnect, "des")).transform.SetParent(panel.transform);
        ((Component)GetField(netDisconnect, "btnRelogin")).transform.SetParent(panel.transform);
        panel.SetActive(false);
    }

    /// <summary>
    /// The tutorial (GuideManager with its GuideController) belongs to Scene3d, so it lives as long as the aquarium.
    /// Its mask, arrow, dialog, character, click target and end banner lie hidden until a step shows them; the end
    /// banner is an image (it fades out).
    /// </summary>
    static void GuideScene()
    {
        GuideManager guide = Root<GuideManager>();
        ((Transform)GetField(guide, "begain")).gameObject.AddComponent<Image>();
        ((Transform)GetField(guide, "begain")).gameObject.SetActive(false);
        ((GameObject)GetField(guide, "gob_kaiqi")).SetActive(false);
        GuideController controller = (GuideController)GetField(guide, "guideController");
        controller.gob_mask.SetActive(false);
        foreach (string part in new[] { "arrow", "dialogTrans", "roleTrans", "virtualBtn" })
            ((Component)GetField(controller, part)).gameObject.SetActive(false);
    }
}
