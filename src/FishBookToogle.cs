/*
 * One stage toggle in the fish book. It stores its zero-based index, locks itself when its stage
 * is above the current room, and passes clicks on after updating its label colour.
 */
#pragma warning disable
using UnityEngine;
using UnityEngine.UI;

public class FishBookToogle : MonoBehaviour
{
    [SerializeField]
    GameObject goLocked;
    [SerializeField]
    Text txtLable;

    Toggle toggle;

    Color colorLable_NotChose;
    Color colorLable_Locked;

    System.Action<int,bool> callBack;

    int index;
    bool isLock;
    private void Awake()
    {
        colorLable_NotChose = "#6C432C".GetColorFromHtml();
        colorLable_Locked = "#D3D4D4".GetColorFromHtml();
        toggle = GetComponent<Toggle>();
        toggle.AddListener(OnToggleClick, "Audio/tongyongdianji");
    }

    public void Init(int index, System.Action<int,bool> onToggleClick)
    {
        this.index = index;
        callBack = onToggleClick;
    }

    public void SetLock(int index) {
        // Index 0 is stage 1, so with RoomID 3, toggles 0 to 2 are open and the rest are locked.
        isLock = (index + 1) > AquariumMainGame.Instance.RoomID;
        goLocked.SetActive(isLock);
        toggle.interactable = !isLock;
        SetLableColor(toggle.isOn);
    }

    private void SetLableColor(bool isOn) {
        //Lock 1  Chose 1 NotChose 0
        if (isLock) txtLable.color = colorLable_Locked;
        else txtLable.color = isOn ? Color.white : colorLable_NotChose;
    }

    private void OnToggleClick(bool isOn)
    {
        SetLableColor(isOn);

        // Passes both turn-on and turn-off events on; the panel acts only on turn-on.
        callBack?.Invoke(index, isOn);
    }

    public void UseToggle(bool v)
    {
        toggle.isOn = v;
    }
}
