/*
 * Shows one fish's progress toward its exhibition target: an icon, an optional description, a
 * count text from language entry 730, and a fill bar. Init sets the figures and ChangeNum shifts
 * them. AddNumTo animates up to a new count: it first tweens the bar, then sends one flying icon
 * per added unit toward the exhibition's FishMoveTo. SetBtnClick stores the action the button
 * runs.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class D3TgFish : ObjectBase {
    [SerializeField]
    private Text num;
    [SerializeField]
    private Text desc;
    [SerializeField]
    private Image iocn;
    [SerializeField]
    private Image jinDu;
    [SerializeField]
    private Button btn;
    [SerializeField]
    private GameObject movePre;

    private int value, max, addToNum;
    private FishItemData fishData;
    public FishItemData fishItemData {
        get {
            return fishData;
        }
    }

    private D3Exhibition exhibition;

    private System.Action callBack;
    /// <summary>
    /// Rises from 0 to 1 at the midpoint and back to 0, so the flying icon swells toward 1.3 and
    /// ends at its starting scale.
    /// </summary>
    private AnimationCurve curve1 = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1f), new Keyframe(1f, 0));
    private void Start() {
        btn.AddListener(OnClick);
    }
    public void Init(int id,int curNum,int maxNum) {
        value = curNum;
        max = maxNum;
        jinDu.fillAmount = (float)value / (float)max;
        num.text = string.Format(LanguageDataManager.Instance.GetLanguage(730), value, max);
        addToNum = 0;

        fishData = FishItemDataManager.Instance.GetFishByID(id);
        if (fishData != null) {
            iocn.sprite = Resources.Load<Sprite>(ModelDataManager.Instance.GetModelData(fishData.icon).model);

        }
        if (desc && fishData != null) {
            desc.text = LanguageDataManager.Instance.GetLanguage(fishData.questDesc);
        }
    }

    public void ChangeNum(int n) {
        value += n;
        // Example: value 4, max 5 and n 3 give 7, which is clamped to 5.
        value = Mathf.Clamp(value, 0, max);
        num.text = string.Format(LanguageDataManager.Instance.GetLanguage(730), value, max);

        jinDu.fillAmount = (float)value / (float)max;
    }

    public float AddNumTo(int num,D3Exhibition exhibition) {
        float t = 0;
        this.exhibition = exhibition;
        if (value != num) {
            addToNum = num;
            // Matches the coroutine's timing: 0.3 s of bar tween, then 1 s of flight plus 0.5 s of
            // fade per unit; going from 2 to 5 gives 0.3 + 3 × 1.5 = 4.8 s.
            t = 0.3f + (addToNum - value) * 1.5f;
            StartCoroutine(AddItemShow());
        }
        return t;
    }

    IEnumerator AddItemShow() {
        // A target below the current value makes this negative, so only the bar moves and no icons
        // spawn.
        int addNum = addToNum - value;
        jinDu.DOFillAmount((float)addToNum / (float)max, 0.3f);
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(200).sound);
        // Set before the waits, so later calls start from the target even while the animation is
        // still running.
        value = addToNum;

        yield return new WaitForSeconds(0.3f);
        num.text = string.Format(LanguageDataManager.Instance.GetLanguage(730), addToNum, max);

        for (int i = 0; i < addNum; i++) {
            GameObject go = GameObject.Instantiate<GameObject>(movePre, iocn.transform.parent);
            go.SetActive(true);
            Image img = go.GetComponent<Image>();
            img.sprite = Resources.Load<Sprite>(ModelDataManager.Instance.GetModelData(fishData.icon).model);
            // Placed at the icon first; assigning parent keeps the world position when the icon
            // moves under UiCameraRect.
            go.transform.position = iocn.transform.position;

            go.transform.parent = UIWindowManager.Instance.UiCameraRect;
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(26).sound);
            Vector2 v = exhibition.FishMoveTo.position.GetUIrectPos();
            RectTransform r = go.GetComponent<RectTransform>();
            r.DOAnchorPos(v, 1f).OnComplete(()=> {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(27).sound);
                 });
            r.DOScale(1.3f, 1f).SetEase(curve1);
            // Icons leave one after another: each waits out its 1 s flight, fades for 0.5 s, then
            // is destroyed.
            yield return new WaitForSeconds(1);
            img.DOColor(new Color(img.color.r, img.color.g, img.color.b, 0f), 0.5f)
                .OnComplete(() => {
                    Destroy(go);
                });
            yield return new WaitForSeconds(0.5f);
        }

    }

    public void SetBtnClick(System.Action act) {
        callBack = act;
    }

    void OnClick() {
        // Does nothing until SetBtnClick has supplied an action.
        callBack?.Invoke();
    }

    
}
