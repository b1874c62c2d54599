/*
 * Animates a horizontal bar by tweening its RectTransform width between zero and the width it had
 * in the editor. Awake records that full width and collapses the bar to zero, so SetFillAmount
 * maps 0..1 onto 0..imgWidth. An optional upEffect bar of the same type shows growth: it extends
 * first and the main bar then catches up. All tweens share the imgTw handle, which is killed
 * before a new one starts so only one runs at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ImageFillAmount : MonoBehaviour
{
    [SerializeField]
    private ImageFillAmount upEffect;
    private RectTransform rect;
    private float imgWidth;
    private float duration = 0.4f;
    private float upDuration = 0.2f;
    private Tweener imgTw;
    private float fillAmountCache;

    public RectTransform Rect { get => rect; }

    private void Awake()
    {

        rect = GetComponent<RectTransform>();
        imgWidth = rect.sizeDelta.x;
        rect.sizeDelta = new Vector2(0, rect.sizeDelta.y);
    }

    public void SetFillAmount(float fillAmount,bool up=false)
    {
        if (upEffect != null)
        {
            if (up)
            {
                upEffect.gameObject.SetActive(true);
            }
            else
            {
                upEffect.gameObject.SetActive(false);
            }
        }
        if (!up)
        {
            DoMove(fillAmount,up);
        }
        else
        {
            SetFillAmountUp(fillAmount);
        }

        fillAmountCache = fillAmount;
    }

    private void DoMove(float fillAmount,bool up)
    {
        // E.g. imgWidth 200 and fillAmount 0.5 give a target width of 100 over 0.4 s; when it
        // finishes, the effect bar is snapped to the same width.
        float endWidth = imgWidth*fillAmount;
        if (imgTw!=null)
        {
            imgTw.Kill();
            imgTw = null;
        }
        imgTw = rect.DOSizeDelta(new Vector2(endWidth, rect.sizeDelta.y), duration).OnComplete(()=> { ResetEffectFillAmount(fillAmount); });
    }

    private void SetFillAmountUp( float fillAmount)
    {
        float endWidth = imgWidth *fillAmount;
        if (imgTw != null)
        {
            imgTw.Kill();
            imgTw = null;
        }
        // The effect bar's target is computed from this bar's imgWidth, so both bars need the same
        // full width to line up.
        imgTw = upEffect.rect.DOSizeDelta(new Vector2(endWidth, upEffect.rect.sizeDelta.y), upDuration).OnComplete(() => { DoMove(fillAmount, true); });
    }

    private void ResetEffectFillAmount(float fillAmount=0)
    {
        if (upEffect == null) return;
        float endWidth = imgWidth * fillAmount;
        if (imgTw != null)
        {
            imgTw.Kill();
            imgTw = null;
        }
        imgTw = upEffect.rect.DOSizeDelta(new Vector2(endWidth, upEffect.rect.sizeDelta.y), 0);
    }
}
