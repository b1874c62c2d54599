/*
 * Shows a pop-up image for an event id: it scales the image in, holds it, then shrinks it while
 * flying it to a target position, hides it and runs an optional callback. ShowEvent starts the
 * sequence and Update runs the timed second half; Init records the target position one frame after
 * Start.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EventTriggerShow : MonoBehaviour
{
    [SerializeField]
    private Image showImage;
    [SerializeField]
    private Transform target;
    [SerializeField]
    private GameObject showGob;

    Vector3 targetPos;

    void Start()
    {
        StartCoroutine(Init());
    }

    IEnumerator Init()
    {
        // Captured once, one frame after Start, and never refreshed, so later moves of target are
        // not followed.
        yield return null;
        targetPos = target.position;
    }

    float timer;

    System.Action callback;

	[SerializeField]
    Dropdown dropDown;

    public void ShowEvent(int id, System.Action callback = null)
    {
        // A later call replaces any callback still waiting from an earlier call.
        this.callback = callback;
        dropDown.Hide();
        AudioController.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(2).sound,1);
        showGob.SetActive(true);
        // Ids 1 to 5 each load a sprite path from model data; any other id keeps the previous
        // sprite.
        switch (id)
        {
            case 1:
                showImage.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(6776).model);
                break;
            case 2:
                showImage.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(6777).model);
                break;
            case 3:
                showImage.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(6778).model);
                break;
            case 4:
                showImage.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(6774).model);
                break;
            case 5:
                showImage.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(6775).model);
                break;
        }
        showImage.transform.localPosition = Vector3.zero;
        showImage.SetNativeSize();
        showImage.transform.localScale = Vector3.zero;
        showImage.transform.DOScale(Vector3.one, 1);
        // Starts the 2.5 s hold counted down in Update, which covers the 1 s scale-in.
        timer = 2.5f;
    }

    void Update()
    {
        if(timer > 0)
        {
            timer -= Time.deltaTime;
            // Fires once: the frame that takes timer below zero starts the exit tweens, and later
            // frames fail the timer > 0 test.
            if(timer < 0)
            {
                showImage.transform.DOScale(new Vector3(0.35f, 0.35f, 0.35f), 1f);
                showImage.transform.DOMove(targetPos, 1f)
                    .OnComplete(
                    () => {
                        showGob.SetActive(false);
                        callback?.Invoke();
                    });
            }
        }
    }
}
