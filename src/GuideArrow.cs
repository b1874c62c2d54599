/*
 * Animates a guide arrow in two modes. StartDrag loops forever: it shows the arrow at the centre,
 * swaps sprites to mimic a press, tweens it to the target over 0.8 seconds, then releases and
 * hides it, about 2.35 seconds per cycle. StartClick stops any drag loop and tween, then swaps
 * press and release sprites every 0.5 seconds at the centre.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GuideArrow : MonoBehaviour {
    [SerializeField]
    private Image arrowImage;
    [SerializeField]
    private Sprite arrowDown;
    [SerializeField]
    private Sprite arrowUp;

    private Coroutine coroutine;
    private Tween dragTween;
    /// <summary>
    /// 拖动引导
    /// </summary>
    /// <param name="position"></param>
    public void StartDrag(Vector3 position)
    {
        gameObject.SetActive(true);
        // The handle is kept so that StartClick can stop this loop.
        coroutine = StartCoroutine(DragIE(position));
    }
    IEnumerator DragIE(Vector3 position)
    {
        while (true)
        {
            arrowImage.gameObject.SetActive(true);
            arrowImage.transform.localPosition = Vector3.zero;
            arrowImage.sprite = arrowUp;
            yield return new WaitForSeconds(0.5f);
            arrowImage.sprite = arrowDown;
            yield return new WaitForSeconds(0.35f);
            // DOMove targets a world position, while each cycle resets the arrow through
            // localPosition.
            dragTween = arrowImage.transform.DOMove(position, 0.8f);
            yield return new WaitForSeconds(0.8f);
            arrowImage.sprite = arrowUp;
            yield return new WaitForSeconds(0.5f);
            arrowImage.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// 点击引导
    /// </summary>
    public void StartClick()
    {
        gameObject.SetActive(true);
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }
        if (dragTween != null)
        {
            dragTween.Kill();
            dragTween = null;
        }
        arrowImage.transform.localPosition = Vector3.zero;
        // The handle is not kept, so this loop ends only when the object is deactivated or
        // destroyed.
        StartCoroutine(ClickIE());
    }
    IEnumerator ClickIE()
    {
        arrowImage.transform.localPosition = Vector3.zero;
        while (true)
        {
            arrowImage.gameObject.SetActive(true);
            arrowImage.sprite = arrowUp;
            yield return new WaitForSeconds(0.5f);
            arrowImage.sprite = arrowDown;
            yield return new WaitForSeconds(0.5f);
        }
    }


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
