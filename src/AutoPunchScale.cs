using UnityEngine;
using DG.Tweening;

/// <summary>
/// Punches the scale every 3 seconds.
/// </summary>
public class AutoPunchScale : MonoBehaviour
{
    private float timeCount;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // timeCount starts at 0, so the first punch fires on the first frame.
        timeCount -= Time.deltaTime;
        if (timeCount < 0)
        {
            timeCount = 3;
            transform.DOPunchScale(Vector3.one * 0.15f, 0.2f);
        }
    }
}
