/*
 * Destroys a particle effect object once the longest duration among its particle systems has
 * elapsed, and can optionally move and scale it with DOTween first. MovePos has to be called
 * before Start runs, because Start reads the move settings that MovePos stores.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;

public class AutoDeleteEffect : MonoBehaviour
{
    Tween tweenPos;
    Tween tweenScale;
    bool isMove;
    Vector3 pos;
    float scale;
    float moveTime;
    Action moveEnd;
    void Start()
    {
        float timex = 0;
        bool isloop = false;
        var pars = transform.GetComponentsInChildren<ParticleSystem>();
        // Keeps the largest duration seen, so durations 1.5 and 2 give 2. Scanning stops at the
        // first looping system, so later systems are not counted and isloop stays true.
        for (int i = 0; i < pars.Length; i++)
        {
            isloop = pars[i].main.loop;
            if (pars[i].main.duration > timex)
            {
                timex = pars[i].main.duration;
            }
            if (isloop)
            {
                break;
            }
        }
        StartCoroutine(Delete(timex));
        if (isMove)
        {
            tweenPos = transform.DOMove(pos, moveTime).SetEase(Ease.Linear).OnComplete(() =>
            {
                // The end callback and the destruction here happen only when a looping system was
                // found.
                if (isloop)
                {
                    tweenPos = null;
                    moveEnd?.Invoke();
                    DestroyImmediate(gameObject);
                }
            });
            if (scale != 1)
            {
                tweenScale = transform.DOScale(scale, moveTime).SetEase(Ease.Linear);
            }
        }
    }
    public void MovePos(Vector3 v3, float time, float scale = 1f, Action end = null)
    {
        pos = v3;
        isMove = true;
        moveTime = time;
        moveEnd = end;
        this.scale = scale;
        this.gameObject.SetActive(true);
    }
    IEnumerator Delete(float wait)
    {
        yield return new WaitForSeconds(wait);
        DestroyImmediate(gameObject);
    }
    private void OnDestroy()
    {
        tweenPos?.Kill(false);
        tweenScale?.Kill(false);
    }
}
