/*
 * Popup that shows a flying icon. Each Open overload places goPref at a start point, sets its
 * icon, fades it in, starts a scale tween and stores targetPos. MoveTo must come after one of
 * these because it moves the icon toward that stored targetPos, shrinking and fading it, and then
 * closes the view. Opening and closing the window also toggle the shared background mask.
 */
using DG.Tweening;
using UnityEngine;


public class PropEffectUI : UIBaseView
{
    [SerializeField]
    private GameObject goPref;
    [SerializeField]
    private Transform targetRectProp;
    [SerializeField]
    private Transform targetRectShip;

    /// <summary>
    /// All three are cached in Awake from goPref, so the fades and scales below act on the same
    /// object that moves.
    /// </summary>
    private UnityEngine.UI.Image imgIcon;
    private Tween tween;
    private PropEffectItem itemUI;
    private float duration = 2;
    private float moveDuration = 1f;
    private RectTransform goPrefRect;
    void Awake()
    {
        imgIcon = goPref.GetComponent<UnityEngine.UI.Image>();
        itemUI = goPref.GetComponent<PropEffectItem>();
        goPrefRect = goPref.GetComponent<RectTransform>();
    }

    private Vector3 targetPos;
    public void Open(Transform pos,int currencyId)
    {
        // A zero-length fade sets alpha to 0.5 at once; the later fade then raises it to full over
        // 0.1 seconds.
        imgIcon.DOFade(0.5f, 0f);
        Open();
        itemUI.Init(currencyId);
        goPref.SetActive(true);
        goPref.transform.position = pos.position;      
        // The target is 3 world units above the prop anchor.
        targetPos = new Vector3(targetRectProp.position.x, targetRectProp.position.y+3, targetRectProp.position.z);
        imgIcon.DOFade(1f, 0.1f);
        // Kept so MoveTo can kill it; imgIcon sits on goPref, so this tween and MoveTo's scale
        // would otherwise drive the same transform.
        tween = imgIcon.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), duration / 4);
    }
    public void Open(Vector3 origin,Vector3 target, Sprite iconSpr,System.Action openFinish)
    {
        imgIcon.DOFade(0.5f, 0f);
        Open();
        itemUI.Init(iconSpr);
        goPref.SetActive(true);
        goPrefRect.anchoredPosition = origin;
        // Takes x from the ship anchor but y and z from the prop anchor, again raised by 3 units.
        targetPos = new Vector3(targetRectShip.position.x, targetRectProp.position.y + 3, targetRectProp.position.z);
        imgIcon.DOFade(1f, 0.1f);
        // A zero-length scale that snaps the icon to its stretched size; openFinish runs from the
        // tween's completion.
        tween = imgIcon.transform.DOScale(new Vector3(3, 2.2f, 0.1f), 0).OnComplete(()=> {
            openFinish?.Invoke();

        });
    }
    
    public override void Open()
    {
        gameObject.SetActive(true);
        gameObject.transform.localScale = Vector3.one*1.05f;
        gameObject.transform.DOScale(Vector3.one, 0.12f).SetEase(curve).OnComplete(OnOpenComplete);
        UIWindowManager.Instance.OpenBgMask();
    }

    protected override void Close()
    {
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.DOScale(Vector3.one * 0.8f, 0.12f).OnComplete(() => {
            gameObject.SetActive(false);
            UIWindowManager.Instance.CloseBgMask();
        });
    }

    public void MoveTo()
    {
        // The move lasts duration (2 s) while the shrink and fade last moveDuration (1 s), so the
        // icon reaches 0.4 scale halfway along its path.
        goPrefRect.DOMove(targetPos, duration).OnComplete(()=> {
            goPref.SetActive(false);
            Close();
            gameObject.SetActive(false);
        });
        if (tween != null)
        {
            tween.Kill();
            tween = null;
        }
        goPrefRect.DOScale(new Vector3(0.4f, 0.4f, 0.4f), moveDuration);
        imgIcon.DOFade(0.3f, moveDuration).SetEase(Ease.InQuart);
    }
}
