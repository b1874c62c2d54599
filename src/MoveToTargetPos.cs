/*
 * Moves the object it is added to toward a target with DOTween, then destroys it. The first Move
 * waits 0.5s, may play a sound, then moves and scales together and calls animEnd before
 * destroying. The second Move plays its sound at once, scatters the object up to 100 units per
 * anchored axis, then flies it to the target.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;

public class MoveToTargetPos : MonoBehaviour
{
    public void Move(Transform targetPos, float duration, Vector3 endScale, int soundId = 0, Action animEnd = null)
    {
        StartCoroutine(Delay(targetPos, duration, endScale, soundId, animEnd));
    }

    IEnumerator Delay(Transform targetPos, float duration, Vector3 endScale, int soundId = 0, Action animEnd = null)
    {
        yield return new WaitForSeconds(0.5f);
        if (soundId != 0)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(soundId).sound);
        }

        // targetPos.position is read once, so a target that moves later is not followed; only the
        // scale tween's completion ends the animation.
        transform.DOMove(targetPos.position, duration);
        transform.DOScale(endScale, duration).OnComplete(() =>
        {
            animEnd?.Invoke();
            Destroy(gameObject);
        });
    }

    public void Move(Transform targetPos, float duration, float waiTime, int soundId = 0)
    {
        if (soundId != 0)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(soundId).sound, 1, true);
        }

        RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
        // Example: anchoredPosition (0,0) may scatter to (73,-40) over 0.4 to 0.6 seconds before
        // the flight.
        Vector2 oriPos = rectTransform.anchoredPosition + new Vector2(UnityEngine.Random.Range(-100f, 100f), UnityEngine.Random.Range(-100f, 100f));

        rectTransform.DOAnchorPos(oriPos, 0.4f + UnityEngine.Random.Range(0, 0.2f)).OnComplete(() =>
        {
            transform.DOMove(targetPos.position, duration).OnComplete(() =>
            {
                Destroy(gameObject);
            });
        });
    }

    /// <summary>
    /// Waits waiTime in scaled time and, unlike the first overload, moves without scaling.
    /// </summary>
    IEnumerator Delay(Transform targetPos, float duration, float waiTime, int soundId = 0)
    {
        yield return new WaitForSeconds(waiTime);
        if (soundId != 0)
        {
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(soundId).sound, 1, true);
        }

        transform.DOMove(targetPos.position, duration).OnComplete(() =>
        {
            Destroy(gameObject);
        });
    }
}
