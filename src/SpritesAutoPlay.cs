/*
 * Plays a sprite sequence once and then invokes the callback given to StartShow. If the object
 * carries an enabled DOTweenAnimation, StartShow restarts that tween instead of frame playback,
 * and DOComplete ends it and fires the callback.
 */
using DG.Tweening;
using PathologicalGames;
using System;
using System.Collections.Concurrent;
using UnityEngine;

public class SpritesAutoPlay : ObjectBase
{
    [SerializeField] private float frameSpeed = 0.15f;

    [SerializeField] private Sprite[] Images;

    private DOTweenAnimation tween;

    private SpriteRenderer sprite;

    private float timeCount;

    private bool isPlay = false;

    private int index = 0;

    private Action action;

    public void SetSpriteLayer(int num)
    {
        if (sprite == null)
        {
            sprite = Trans.GetComponent<SpriteRenderer>();
        }
        // Adds to the current order, so repeated calls accumulate.
        sprite.sortingOrder = sprite.sortingOrder + num;
    }

    public void StartShow(Action act = null)
    {
        if (sprite == null)
        {
            sprite = Trans.GetComponent<SpriteRenderer>();
        }
        action = act;
        index = 0;
        timeCount = 0;
        sprite.sprite = Images[index];
        // A single image is just shown: no playback runs, and Update never invokes the callback.
        isPlay = Images.Length > 1;
        tween = Trans.GetComponent<DOTweenAnimation>();
        if (tween != null && tween.enabled)
        {
            isPlay = false;
            tween.DORestart();
        }
    }

    public void SetPlay(bool show)
    {
        isPlay = show;
        if(tween != null && tween.enabled)
        {
            if (show)
            {
                tween.DOPlay();
            }
            else
            {
                tween.DOPause();
            }
        }
    }

    public void DOComplete()
    {
        isPlay = false;
        action?.Invoke();
    }

    private void Update()
    {
        if (isPlay)
        {
            timeCount -= Time.deltaTime;
            // With three images, StartShow shows frame 0 and the first Update shows it again.
            // Frames 1 and 2 follow at frameSpeed intervals. Then index wraps, playback stops on
            // the last frame and the callback fires.
            if (timeCount <= 0)
            {
                sprite.sprite = Images[index];
                index++;
                if (index >= Images.Length)
                {
                    index = 0;
                    isPlay = false;
                    action?.Invoke();
                }
                timeCount = frameSpeed;
            }
        }
    }
}
