/*
 * Wraps a UI Button with a highlight image. Clicking shows the image and then runs the single
 * stored callback, and re-enabling the object hides it again. AutoShowChoseState shows the image
 * for a given number of seconds, after which a coroutine hides it. Start fetches the Button, so
 * EnebleBtn only works after Start has run.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BtnHelper : MonoBehaviour
{
    [SerializeField]
    private Image imgChoseStage;
    Button btn;
    Action action;

    void Start()
    {
        btn = GetComponent<Button>();
        btn.AddListener(() =>
        {
            imgChoseStage.gameObject.SetActive(true);
            action?.Invoke();
        });
    }

    private void OnEnable()
    {
        if (imgChoseStage != null)
        {
            imgChoseStage.gameObject.SetActive(false);
        }
    }
    public void AddListener(Action action)
    {
        // Replaces any earlier callback, so only the last one registered runs on click.
        this.action = action;
    }

    public void SetChoseState()
    {
        imgChoseStage.gameObject.SetActive(true);
    }

    internal void AutoShowChoseState(float duration)
    {
        imgChoseStage.gameObject.SetActive(true);
        StartCoroutine(DelayHide(duration));
    }

    IEnumerator DelayHide(float duration)
    {
        yield return new WaitForSeconds(duration);
        imgChoseStage.gameObject.SetActive(false);
    }

    public void EnebleBtn(bool eneble)
    {
        btn.interactable = eneble;
    }
}
