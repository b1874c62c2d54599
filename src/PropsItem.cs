/*
 * Abstract base for one item row. In Awake, subclasses set id, confId and couldClick, and they
 * supply the current count through GetMoneyNum. Start wires the button and fills the name,
 * description and icon from config entries 1 to 3. A click spends one unit of id only when the
 * item is clickable and the count is positive; with a zero count it plays an error sound instead.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class PropsItem : MonoBehaviour {
    /// <summary>
    /// Hex colour without '#', handed to GetColorStr to tint the count text.
    /// </summary>
    protected string numColor =  "CAFB06";

    protected int id;
    protected int confId;
    protected bool couldClick;

    [SerializeField]
    private Image imgIcon;

    [SerializeField]
    protected Text txtName;

    [SerializeField]
    protected Text txtDes;

    [SerializeField]
    protected Text txtNum;

    [SerializeField]
    protected Button btnUse;

    protected int[] confData;
    protected int num;

    public int ID {
        get {
            return id;
        }
    }

    protected virtual void Awake() {

    }

    void Start() {
        btnUse.AddListener(BtnClick);

        Init();
    }

    /// <summary>
    /// Runs from Start, after the subclass Awake has already set confId and couldClick.
    /// </summary>
    private void Init() {
        btnUse.interactable = false;
        if (couldClick) {
            btnUse.interactable = true;
        }
        confData = Utility.GetCurrencyConfData(confId);
        txtName.text = LanguageDataManager.Instance.GetLanguage(confData[1]);
        txtDes.text = LanguageDataManager.Instance.GetLanguage(confData[2]);
        imgIcon.sprite = Utility.LoadFromResource<Sprite>(confData[3]);
    }

    protected virtual void BtnClick() {
        if (!couldClick) return;

        // num is refreshed only by SetNum; until that runs it stays 0, so a click plays the error
        // sound.
        if (num <= 0) {
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData((int) SoundType.BtnFalse).sound);
            return;
        }
        // Requests a change of -1 to currency id; UseSuccess only runs as the callback.
        AquariumMainGame.Instance.RequestMoneyChange(id, -1, UseSuccess);
    }

    protected virtual void UseSuccess() {
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData((int) SoundType.UseItem).sound);
    }

    protected abstract int GetMoneyNum();

    public virtual void SetNum() {
        num = GetMoneyNum();

        txtNum.text = numColor.GetColorStr("x" + num);

        SetState();
    }

    /// <summary>
    /// A count of zero or below turns red, anything positive white.
    /// </summary>
    protected void SetState() {
        if (num <= 0) {
            txtNum.color = UIWindowManager.Instance.red;
        } else {
            txtNum.color = Color.white;
        }
    }
}
