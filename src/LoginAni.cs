/*
 * Moves the image back and forth along x between anchored positions -1280 and 1280 forever, each
 * DOTween leg calling RandomMove again when it completes.
 */
using UnityEngine;
using DG.Tweening;

public class LoginAni : MonoBehaviour
{
    private RectTransform rtrans;
    private UnityEngine.UI.Image image;

    [SerializeField]
    private float speed;
    // Use this for initialization
    void Start()
    {
        rtrans = gameObject.GetComponent<RectTransform>();
        image = gameObject.GetComponent<UnityEngine.UI.Image>();
        RandomMove();
    }

    void RandomMove()
    {
        // The sign of the x scale marks the last direction: the rightward leg leaves it negative,
        // so the next call flips it positive and heads left; a leg lasts distance over speed, so
        // from x 0 at speed 320 it takes 4 seconds.
        if(image.transform.localScale.x<0)
        {
            image.transform.localScale = new Vector3(Mathf.Abs(image.transform.localScale.x), image.transform.localScale.y, image.transform.localScale.z);
            rtrans.DOAnchorPosX(-1280, (rtrans.localPosition.x + 1280)/speed , false).OnComplete(RandomMove);
        }
        else
        {
            rtrans.anchoredPosition = new Vector2(rtrans.anchoredPosition.x,rtrans.anchoredPosition.y);
            image.transform.localScale = new Vector3(-Mathf.Abs(image.transform.localScale.x), image.transform.localScale.y, image.transform.localScale.z);
            rtrans.DOAnchorPosX(1280, (1280 - rtrans.localPosition.x)/ speed, false).OnComplete(RandomMove);
        }
    }
}
