/*
 * Repeats an animation on a RectTransform every repeatRate seconds through InvokeRepeating, using
 * the enum member's name as the method to call. Shake punches the rotation. SclaeAndShake scales
 * up, scales back and then punches the rotation. With enableSelf set, SclaeAndShake starts on
 * enable and stops on disable.
 */
using DG.Tweening;
using UnityEngine;

public class ShakeAnim : MonoBehaviour {

    /// <summary>
    /// Member names must match the private method names exactly, because they are invoked by
    /// string.
    /// </summary>
    public enum ShakeAnimType {
        Shake,
        SclaeAndShake
    }

    [SerializeField]
    public bool enableSelf = true;

    [SerializeField]
    private float repeatRate = 6f;

    [SerializeField]
    public Vector3 scaleEndValue = new Vector3(1.4f, 1.4f, 1f);

    [SerializeField]
    public float scaleDuration = 0.1f;

    [SerializeField]
    public Vector3 shakePunch = new Vector3(0f, 0f, 15f);

    [SerializeField]
    public float shakeDuration = 3f;

    [SerializeField]
    public int shakeVibroto = 4;

    [SerializeField]
    public float shakeElasticity = 1f;

    private RectTransform rect;
    private Tweener tweener;
    private ShakeAnimType animType;

    void Awake() {
        rect = GetComponent<RectTransform>();
    }

    void OnEnable() {
        if (enableSelf) {
            BeginPlay(ShakeAnimType.SclaeAndShake);
        }
    }

    public void BeginPlay(ShakeAnimType animType) {
        this.animType = animType;
        // For example, SclaeAndShake becomes InvokeRepeating("SclaeAndShake", 0, repeatRate).
        Play(animType.ToString());
    }

    private void Play(string funName) {
        // The last punch tween is killed and the rotation reset, so a restart doesn't begin from a
        // tilted pose.
        if (tweener != null) {
            tweener.Kill();
            rect.localRotation = Quaternion.identity;
        }
        InvokeRepeating(funName, 0f, repeatRate);
    }

    public void StopPlay() {
        // Only the invoke for the current animType is cancelled; a tween already running plays on.
        CancelInvoke(animType.ToString());
    }

    void OnDisable() {
        if (enableSelf) {
            StopPlay();
        }
    }

    private void SclaeAndShake() {
        // With the defaults, this takes 0.1 s up to 1.4, 0.1 s back and a 3 s punch, so 3.2 s fits
        // inside the 6 s repeat.
        rect.DOScale(scaleEndValue, scaleDuration).OnComplete(() => {
            rect.DOScale(Vector3.one, scaleDuration).OnComplete(() => {
                tweener = rect.DOPunchRotation(shakePunch, shakeDuration, shakeVibroto, shakeElasticity);
            });
        });
    }

    private void Shake() {
        tweener = rect.DOPunchRotation(shakePunch, shakeDuration, shakeVibroto, shakeElasticity);
    }
}
