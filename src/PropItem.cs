/*
 * A button in the fishing UI for one prop type (YuEr, YuWang or DianDan). It shows how many of
 * that prop the player holds and its cooldown, and it controls the weapon's sight mode. Pointer
 * callbacks from EventTriggerListener set flags (press after a hold, onDrag, isEnter, isExit,
 * inCoolTime). BtnUp, the enter and exit handlers, and the per-frame ShowAim read those flags to
 * choose between toggling the selection, handing the gesture to the ship controller, and
 * cancelling. CatchFishUIController.CurPropItem holds the one selected item, and SetChoseState
 * keeps it and the weapon's sight type in step. PropItemData holds the cost table, the cooldown
 * and the buff entry, all loaded from configuration.
 */
using System;
using CatchFish;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PropItem : MonoBehaviour
{
    [SerializeField]
    private GameObject goBtn;
    [SerializeField]
    private Image imgIcon;
    [SerializeField]
    private GameObject objChoseState;
    [SerializeField]
    private Image imgCD;
    [SerializeField]
    private Text txtCost;
    [SerializeField]
    private GameObject goMask;
    private Animator amim;
    public PropItemData propItemData;
    /// <summary>
    /// Mirrors whether this item is currently shown as selected, so a release over the button can
    /// toggle it.
    /// </summary>
    private bool beChoosed = false;
    /// <summary>
    /// Set on pointer down while a cooldown is running. The up, enter, exit and aim handlers then
    /// bail out for the rest of that gesture.
    /// </summary>
    private bool inCoolTime = false;
    private bool onDrag = false;
    /// <summary>
    /// press is set by the long-press callback and onDrag by a drag start. Either one marks the
    /// gesture as a hold rather than a tap.
    /// </summary>
    private bool press = false;
    /// <summary>
    /// Set when leaving the button during a hold has already fired the up trigger, so BtnUp does
    /// not fire it a second time.
    /// </summary>
    private bool onExistChangedChoseState = false;
    private bool isEnter = false;
    private bool isExit = false;
    void Start()
    {
        amim = GetComponent<Animator>();

        // Hold threshold after which the long-press callback OnPress marks the gesture as a press.
        EventTriggerListener.Get(goBtn).LongStartTimeMax = 0.2f;

        EventTriggerListener.Get(goBtn).onClick = BtnClick;
        EventTriggerListener.Get(goBtn).mOnPointerExitHandler = BtnExit;
        EventTriggerListener.Get(goBtn).mOnPointerEnterHandler = BtnEnter;
        EventTriggerListener.Get(goBtn).onUp = BtnUp;
        EventTriggerListener.Get(goBtn).onDown = BtnDown;
        EventTriggerListener.Get(goBtn).onDrag = BtnOnDrag;
        EventTriggerListener.Get(goBtn).beginDrag = BtnBeginDrag;
        EventTriggerListener.Get(goBtn).endDrag = BtnEndDrag;
        EventTriggerListener.Get(goBtn).SetLongFun(OnPress);
    }

    private void OnEnable()
    {
        // Subscribes on every enable and unsubscribes in OnDisable, so each subscription is
        // matched by one removal.
        SingleTonBase<CatchFishDataManager>.Instance.OnGoldChanged += OnFishGoldChanged;

        Init();
    }

    private void OnDisable()
    {
        SingleTonBase<CatchFishDataManager>.Instance.OnGoldChanged -= OnFishGoldChanged;
    }

    private void OnFishGoldChanged()
    {
        SetMoneyCost();
    }

    /// <summary>
    /// Because InitPropData builds a new PropItemData, every enable also restarts the cooldown at 0
    /// and the use count (and so the cost step) at 0.
    /// </summary>
    public void Init()
    {
        EventTriggerListener.Get(goBtn).EnableBtn(true);
        imgCD.gameObject.SetActive(false);

        InitPropData();
        SetMoneyCost();


        SetChoseState(false);
    }

    /// <summary>
    /// Keeps only the serialized Type and creates a new PropItemData bound to that type's buff id.
    /// </summary>
    void InitPropData()
    {
        switch (propItemData.Type)
        {
            case PropType.YuEr:
                propItemData = new PropItemData(propItemData.Type, 86);
                break;
            case PropType.YuWang:
                propItemData = new PropItemData(propItemData.Type, 87);
                break;
            case PropType.DianDan:
                propItemData = new PropItemData(propItemData.Type, 85);
                break;
        }
    }

    /// <summary>
    /// Shows how many of this prop the player holds. A count of zero or less disables the button
    /// and greys the icon; 3 shows "X 3".
    /// </summary>
    void SetMoneyCost()
    {
        if (propItemData.CanUseMaxCount <= 0)
        {
            EventTriggerListener.Get(goBtn).EnableBtn(false);
            imgIcon.material = UIWindowManager.GetUIGrayColorMaterial();
        }
        else
        {
            EventTriggerListener.Get(goBtn).EnableBtn(true);
            imgIcon.material = null;
        }

        txtCost.text = "X " + propItemData.CanUseMaxCount;
    }

    /// <summary>
    /// OnUseProp stays true for the whole gesture, so Weapon1.OnPress does not fire while the prop
    /// button is being touched. Every path through BtnUp clears it again.
    /// </summary>
    private void BtnDown(GameObject go)
    {
        if (propItemData.CD > 0)
        {
            inCoolTime = true;
        }

        CatchFishUIController.OnUseProp = true;
        onExistChangedChoseState = false;
        amim.SetTrigger("down");
    }

    private void BtnClick(GameObject go)
    {
    }

    private void BtnUp(GameObject go)
    {
        if (!onExistChangedChoseState)
        {
            amim.SetTrigger("up");
        }

        // Plays sound 34 or 7 on every release, whatever the release goes on to do.
        PlaySound();
        // The hold or drag branch. The else branch further down handles a plain tap.
        if (press || onDrag)
        {
            press = false;
            onDrag = false;
            // Released over this button. During a cooldown nothing changes. Otherwise the
            // selection toggles only if the pointer did not re-enter, because DoOnEnter has
            // already deselected on re-entry.
            if (IsOnBtn())
            {
                if (propItemData.CD > 0)
                {
                    isEnter = false;
                    inCoolTime = false;
                    CatchFishUIController.OnUseProp = false;
                    return;
                }
                if (!isEnter)
                {
                    SetChoseState(!beChoosed);
                }
                CatchFishScenesController.Instance.ShipController.Weapon.CloseGunSight();
            }
            else
            {
                // Released away from the button. A hold that began during a cooldown is dropped.
                // Otherwise, when CanUse passes, the release goes to ShipController.OnPressUp;
                // when it fails, the sight is closed.
                if (inCoolTime)
                {
                    inCoolTime = false;
                    isEnter = false;
                    CatchFishUIController.OnUseProp = false;
                    return;
                }

                if (CanUse())
                {
                    CatchFishScenesController.Instance.ShipController.OnPressUp();
                }
                else
                {
                    CatchFishScenesController.Instance.ShipController.Weapon.CloseGunSight();
                }
            }
        }
        else
        {
            // On a tap, a usable prop is selected, or deselected if it is already the current
            // item. A tap on an unusable prop changes nothing.
            if (CanUse())
            {
                if (CatchFishUIController.CurPropItem == null)
                {
                    SetChoseState(true);
                }
                else if (CatchFishUIController.CurPropItem != this)
                {
                    SetChoseState(true);
                }
                else
                {
                    SetChoseState(false);
                }
            }
        }

        // Resets the per-gesture flags so the next touch starts clean.
        isEnter = false;
        inCoolTime = false;
        CatchFishUIController.OnUseProp = false;
    }

    /// <summary>
    /// If the pointer left the button before the drag was recognised, BtnExit ran while neither
    /// press nor onDrag was set, so the exit handling is applied here instead.
    /// </summary>
    void BtnBeginDrag()
    {
        onDrag = true;
        if (isExit)
        {
            DoOnExit();
        }
    }

    private void BtnOnDrag(float offset)
    {
    }

    void BtnEndDrag()
    {
    }

    /// <summary>
    /// Raycasts from the UI camera through the mouse position, up to 300 units, on layer 13 only
    /// (mask 1 &lt;&lt; 13 = 8192). A hit matches by the "propitem" tag and by this object's name,
    /// so sibling items need distinct names.
    /// </summary>
    bool IsOnBtn()
    {
        RaycastHit roleHit;
        var layerHit = 1 << 13;
        if (Physics.Raycast(UIWindowManager.Instance.UICamera.ScreenPointToRay(Input.mousePosition), out roleHit, 300, layerHit))
        {
            if (roleHit.transform.tag == "propitem" && roleHit.transform.name == this.name)
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Checks gold against the current step of the cost table and requires the cooldown to be over.
    /// The held count is not checked here; SetMoneyCost disables the button when it reaches zero.
    /// </summary>
    bool CanUse()
    {
        if (SingleTonBase<CatchFishDataManager>.Instance.Gold < propItemData.Cost)
        {
            return false;
        }

        if (propItemData.CD > 0)
        {
            return false;
        }

        return true;
    }

    void OnPress(GameObject go)
    {
        press = true;
    }

    void BtnEnter(GameObject go)
    {
        isExit = false;

        if (press || onDrag)
        {
            DoOnEnter();
        }
    }

    /// <summary>
    /// Coming back onto the button during a hold deselects the prop, unless the gesture began
    /// during a cooldown. It also sets isEnter so that BtnUp does not toggle the prop back on.
    /// </summary>
    private void DoOnEnter()
    {
        isEnter = true;

        amim.SetTrigger("up");

        if (inCoolTime)
        {
            return;
        }

        SetChoseState(false);
    }

    void BtnExit(GameObject go)
    {
        isExit = true;
        isEnter = false;

        if (press || onDrag)
        {
            DoOnExit();
        }
    }

    /// <summary>
    /// Leaving the button during a hold selects the prop if CanUse passes, which switches the
    /// weapon sight to this prop's type.
    /// </summary>
    private void DoOnExit()
    {
        amim.SetTrigger("up");

        if (inCoolTime)
        {
            return;
        }

        onExistChangedChoseState = true;
        CheckState();
    }

    void CheckState()
    {
        if (CanUse())
        {
            SetChoseState(true);
        }
    }

    /// <summary>
    /// Deselects right after requesting the currency change. The cooldown and count refresh happen
    /// later, in UseProp's callback.
    /// </summary>
    public void UsePropItem()
    {
        UseProp();
        ResetState();
    }

    private void ResetState()
    {
        SetChoseState(false);
    }

    /// <summary>
    /// Selecting first resets any other current item (which clears CurPropItem and sets the sight
    /// to None), then makes this item current with its own sight type. Deselecting clears the
    /// shared state only when this item is the current one, so deselecting any other item leaves
    /// the active selection alone.
    /// </summary>
    void SetChoseState(bool beChoosed)
    {
        this.beChoosed = beChoosed;

        if (beChoosed)
        {
            objChoseState.SetActive(true);
            if (CatchFishUIController.CurPropItem != null && CatchFishUIController.CurPropItem != this)
            {
                CatchFishUIController.CurPropItem.ResetState();
            }

            CatchFishUIController.CurPropItem = this;
            CatchFishScenesController.Instance.ShipController.Weapon.SetSunsightType(propItemData.Type);
        }
        else
        {
            objChoseState.SetActive(false);
            if (CatchFishUIController.CurPropItem == this)
            {
                CatchFishUIController.CurPropItem = null;
                CatchFishScenesController.Instance.ShipController.Weapon.SetSunsightType(PropType.None);
            }
        }
    }

    /// <summary>
    /// Runs every frame. While a hold is off the button and over the fishing map, it tells the
    /// weapon whether to quit the attack (true when CanUse fails) and forwards a press to
    /// ShipController. While the hold is back over the button, it keeps the attack quit.
    /// </summary>
    void ShowAim()
    {
        if (inCoolTime)
        {
            return;
        }

        if (press || onDrag)
        {
            if (isExit)
            {
                if (IsOnMap())
                {
                    if (CanUse())
                    {
                        CatchFishScenesController.Instance.ShipController.Weapon.OnAttackQuit(false);
                    }
                    else
                    {
                        CatchFishScenesController.Instance.ShipController.Weapon.OnAttackQuit(true);
                    }

                    CatchFishScenesController.Instance.ShipController.OnPress();
                }
            }
            else if (isEnter)
            {
                CatchFishScenesController.Instance.ShipController.Weapon.OnAttackQuit(true);
            }
        }
    }

    /// <summary>
    /// Uses the same layer-13 raycast as IsOnBtn, but from the scene camera. It requires the
    /// "fishmap" tag and a name different from this item.
    /// </summary>
    bool IsOnMap()
    {
        RaycastHit roleHit;
        var layerHit = 1 << 13;
        if (Physics.Raycast(CatchFishScenesController.Instance.SceneCamera.ScreenPointToRay(Input.mousePosition), out roleHit, 300, layerHit))
        {
            if (roleHit.transform.tag == "fishmap"
                && roleHit.transform.name != this.name)
            {
                return true;
            }
        }
        return false;
    }

    private void PlaySound()
    {
        if (SingleTonBase<CatchFishDataManager>.Instance.Gold < propItemData.Cost)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1, false);
        }
        else
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound, 1, false);
        }
    }

    void ShowMask(bool show)
    {
        goMask.SetActive(show);
    }

    /// <summary>
    /// Asks to change this prop's currency (id 110, 111 or 112, from GetCurrency) by -1. When the
    /// request completes, it shows the cooldown overlay, restarts the cooldown, raises the use
    /// count, refreshes the held count and reports the buff's text to analytics.
    /// </summary>
    public void UseProp()
    {
        AquariumMainGame.Instance.RequestMoneyChange(GetCurrency(), -1, () =>
        {
            imgCD.gameObject.SetActive(true);
            propItemData.UseProp();
            SetMoneyCost();

            TalkingDataGameAnalyticsSDK.UsePropsCount(GetTypeName());
        });
    }
    private int GetCurrency()
    {
        switch (propItemData.Type)
        {
            case PropType.YuEr:
                return 110;
            case PropType.YuWang:
                return 111;
            case PropType.DianDan:
                return 112;
            default:
                // An unrecognised type logs an error and falls back to id 0.
                Debug.LogError("道具类型未初始化成功");
                return 0;
        }
    }
    private string GetTypeName()
    {
        return propItemData.BuffData.txt;
    }
    /// <summary>
    /// Example: a CD of 3 with a CDMax of 10 fills 0.3 of the overlay. The last tick can leave CD
    /// slightly below zero (0.01 - 0.016), and the else branch then shows the overlay empty.
    /// </summary>
    void Update()
    {
        propItemData.Update();

        if (propItemData.CD >= 0)
        {
            imgCD.fillAmount = propItemData.CD / propItemData.CDMax;
        }
        else
        {
            imgCD.fillAmount = 0;
        }

        ShowAim();
    }
}

/// <summary>
/// Per-prop state. Type is serialized; the cooldown countdown and the use count start at 0. The
/// cost table comes from config 92 and the cooldown length from config 96.
/// </summary>
[Serializable]
public class PropItemData
{
    [SerializeField]
    private PropType _type;
    private float _cd;
    private float _cdMax;
    private int _usedCount;
    private int[] _costArr;
    private int costConfId = 92;
    private int cdConfId = 96;

    public PropType Type
    {
        get
        {
            return _type;
        }
    }



    public float CD
    {
        get
        {
            return _cd;
        }
    }

    public float CDMax
    {
        get
        {
            return _cdMax;
        }
    }

    public int UsedCount
    {
        get
        {
            return _usedCount;
        }
    }

    /// <summary>
    /// The number of this prop the player holds, read from AquariumMainGame by type. Any other type
    /// holds 0.
    /// </summary>
    public int CanUseMaxCount
    {
        get { return GetMaxCount(); }
    }

    int GetMaxCount()
    {
        switch (Type)
        {
            case PropType.YuEr:
                return AquariumMainGame.Instance.YuEr;
            case PropType.YuWang:
                return AquariumMainGame.Instance.YuWang;
            case PropType.DianDan:
                return AquariumMainGame.Instance.DianDan;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Cost follows the use count through the configured table and sticks at the last entry. With a
    /// table of [10,20,40], uses 0, 1 and 2 cost 10, 20 and 40, and every later use costs 40.
    /// </summary>
    public long Cost
    {
        get
        {
            return _costArr[_usedCount < _costArr.Length ? _usedCount : _costArr.Length - 1];
        }
    }

    public BuffData BuffData { get; private set; }

    public PropItemData(PropType propType, int buffId)
    {
        _type = propType;
        // The cooldown length is parsed with int.Parse, so the config value must be a whole number
        // or the constructor throws.
        _costArr = StringUtility.GetIntValue(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(costConfId).configure);

        _cdMax = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(cdConfId).configure);

        BuffData = DataManagerBase<BuffDataManager, BuffVO>.Instance.GetBuffData(buffId);
    }

    /// <summary>
    /// Each use moves the cost one step along the table and restarts the full cooldown.
    /// </summary>
    public void UseProp()
    {
        _usedCount++;
        _cd = _cdMax;
    }

    /// <summary>
    /// Counts down only while the cooldown is positive, so an expired cooldown stays at its last
    /// value, which may be slightly negative.
    /// </summary>
    public void Update()
    {
        if (_cd > 0)
        {
            _cd -= Time.deltaTime;
        }
    }
}
