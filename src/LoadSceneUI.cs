/*
 * Plays a full-screen transition by driving the "size" float on the material of one of two images.
 * ShowCatchFishLoading uses image1 and ShowSceneLoading uses image2; each first hides the image
 * used before. Show jumps straight to endSize when imm is set. Otherwise it enables Update to
 * tween from startSize to endSize over time seconds. Hide reverses the tween over twice that time,
 * and Update stays disabled except while a tween runs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LoadSceneUI : ObjectBase {

    [SerializeField]
    private float time = 2;

    [SerializeField]
    private Image image1;
    [SerializeField]
    private Image image2;

    private Image image;

    [SerializeField]
    private float startSize = 8;
    [SerializeField]
    private float openRate = 0.08f;
    [SerializeField]
    private float hideRate = 10;
    public bool IsOpen { get; private set; }
    private float _time,_duration;
    private float _startSize;
    [SerializeField]
    private float endSize;
    private float _endSize;
    private float _size;
    private float t;
    private float _rate;
    void Start() {
        enabled = false;
    }
    System.Action callback;
    public void ShowCatchFishLoading(System.Action callback = null) {
        if (image) {
            image.gameObject.SetActive(false);
        }
        image = image1;
        Show(callback);
    }

    public void ShowSceneLoading(System.Action callback = null,bool imm = false) {
        if (image) {
            image.gameObject.SetActive(false);
        }
        image = image2;
        Show(callback,imm);
    }

    void Show(System.Action callback = null,bool imm = false) {
        if (imm) {
            _endSize = endSize;
            image.gameObject.SetActive(true);
            image.material.SetFloat("size", _endSize);
            // With raycast target on, the overlay blocks input below it until a Hide passes its
            // halfway point.
            image.raycastTarget = true;
            if (callback != null) {
                callback();
            }
        }
        else {
            _time = 0;
            _duration = time;
            _startSize = startSize;
            _endSize = endSize;
            image.gameObject.SetActive(true);
            image.material.SetFloat("size", _startSize);
            image.raycastTarget = true;

            _rate = openRate;
            this.callback = callback;
            enabled = true;
            IsOpen = true;
        }
        
    }

    public void Hide(System.Action callback = null) {
        _time = 0;
        _startSize = endSize;
        _endSize = startSize;
        _duration = time * 2;
        image.gameObject.SetActive(true);
        image.material.SetFloat("size", _startSize);

        _rate = hideRate;
        this.callback = callback;
        enabled = true;
        IsOpen = false;
    }

    void Update() {
        _time += Time.unscaledDeltaTime;
        // The exponent shapes the curve. With openRate 0.08, half the time gives 0.5^0.08 ≈ 0.95,
        // so opening changes early. With hideRate 10, the same point gives about 0.001, so hiding
        // changes late.
        t = Mathf.Pow((_time / _duration), _rate);
        _size = Mathf.Lerp(_startSize, _endSize, t);
        image.material.SetFloat("size", _size);
        // Mathf.Lerp clamps t to 1, so once the duration passes the size equals the end value
        // exactly and the tween stops.
        if (_size == _endSize) {
            enabled = false;
            if (!IsOpen) {
                image.gameObject.SetActive(false);
            }
            if (callback != null) {
                callback();
            }
        }

        if (!IsOpen) {
            // When hiding, the callback fires once at the halfway mark and is cleared, so the
            // finish check does not run it again.
            if(_time > _duration * 0.5f) {
                if (callback != null) {
                    callback();
                    callback = null;
                }
                image.raycastTarget = false;
            }
        }
    }
}
