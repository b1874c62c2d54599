// Stand-in for the Unity player's start and account parts of the scenes: the update and reconnect panels closed, the tutorial's objects in Scene3d.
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
