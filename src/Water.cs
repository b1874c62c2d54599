/*
 * A clickable image that, when clicked while idle, reports its index through the callback given to
 * Init. It then dissolves over one second by raising its material's _DissolveThreshold and finally
 * hides the image.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Water : MonoBehaviour
{
    [SerializeField]
    private Image iocn;
    [SerializeField]
    private Material matOrigin;

    private bool playDissolve;
    private Action<int> CountEvent;

    public int Index { get; private set; }

    private RectTransform rectTrans;
    public RectTransform RectTrans
    {
        get
        {
            if (rectTrans == null)
            {
                rectTrans = GetComponent<RectTransform>();
            }
            return rectTrans;
        }
    }
    private float value;

    // Start is called before the first frame update
    void Start()
    {
        EventTriggerListener.Get(gameObject).onClick = DoEffectEvent;
    }

    /// <summary>
    /// Should run before clicks: it parses Index from the object's name (a name of "3" gives 3) and
    /// gives the image its own material copy, so the dissolve changes only this image.
    /// </summary>
    public void Init(Action<int> countEvent)
    {
        Index = int.Parse(gameObject.name);
        iocn.material = new Material(matOrigin);

        CountEvent = countEvent;
    }

    private void DoEffectEvent(GameObject go)
    {
        if (!playDissolve)
        {
            CountEvent?.Invoke(Index);
            value = Time.time;
            playDissolve = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (playDissolve)
        {
            float val = Time.time - value;

            // val is the number of seconds since the click, so the threshold climbs from 0 toward
            // 1; for example, it is 0.4 at 0.4 seconds.
            if (val < 1)
            {
                iocn.material.SetFloat("_DissolveThreshold", val);
            }
            else
            {
                iocn.gameObject.SetActive(false);
                playDissolve = false;
            }
        }
    }
}
