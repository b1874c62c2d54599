/*
 * Toggle in the scene bar for one sceneId. Start highlights it if it is the shown scene, locks it
 * while RoomID is below sceneId, and listens for unlocks to enable it and show its effect.
 * Selecting it sets the shown scene and an orange title; deselecting turns the title grey.
 * External scene changes also switch it on, and for scenes above 3 they shift the parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneBarItem : MonoBehaviour
{
    [SerializeField]
    private int sceneId;
    [SerializeField]
    private GameObject effect;
    [SerializeField]
    private Text tittle;

    public System.Action onSelect;

    private Toggle toggle;
    // Start is called before the first frame update
    void Start()
    {

        toggle = GetComponent<Toggle>();
        if (sceneId == SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID)
        {
            // isOn is set before the listener is added, so OnSelect is not called here and the
            // colour is set by hand.
            toggle.isOn = true;
            tittle.color = new Color(1f, 0.5f, 0, 1);
        }
        else
        {
            tittle.color = new Color(0.3f, 0.3f, 0.3f, 1);
        }
        toggle.AddListener(OnSelect, "Audio/tongyongdianji");
        // Unlocked when RoomID is at least sceneId; e.g. RoomID 3 opens scenes 1 to 3.
        bool isOpen = AquariumMainGame.Instance.RoomID >= sceneId;
        if (!isOpen)
        {
            // Subscribed only while locked; OnSceneUnlocked removes it once RoomID reaches this
            // scene.
            AquariumMainGame.Instance.OnSceneUnlocked += OnSceneUnlocked;
        }
        toggle.interactable = isOpen;
        tittle.gameObject.SetActive(isOpen);
        SingleTonBase<D3SceneManager>.Instance.OnSceneChanged += () =>
        {
            if (SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID == sceneId)
            {
                toggle.isOn = true;
                if (sceneId > 3)
                    transform.parent.localPosition = new Vector3(-transform.parent.GetComponent<RectTransform>().sizeDelta.x / 7 * (sceneId - 1), 0, 0);
            }
        };
    }

    void OnSceneUnlocked()
    {
        if (AquariumMainGame.Instance.RoomID >= sceneId)
        {
            AquariumMainGame.Instance.OnSceneUnlocked -= OnSceneUnlocked;
            UnlockSceneBarItem();
        }
    }

    void UnlockSceneBarItem()
    {
        toggle.interactable = true;
        tittle.gameObject.SetActive(true);
        effect.SetActive(true);
    }

    private void OnDisable()
    {
        // toggle is null before Start runs, so the check also skips items that never started.
        if(toggle && toggle.interactable)
            GameObject.Destroy(effect);
    }

    private void OnSelect(bool select)
    {
        if (select)
        {
            onSelect?.Invoke();
            SingleTonBase<D3SceneManager>.Instance.SetShowScene(sceneId);
            tittle.color = new Color(1f, 0.5f, 0, 1);
        }
        else
        {
            tittle.color = new Color(0.3f, 0.3f, 0.3f, 1);
        }

    }

// Update is called once per frame
void Update()
    {

    }

}
