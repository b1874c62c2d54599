using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TextFadeBreatheAnim : MonoBehaviour
{
    [SerializeField] float animDuration = 0.2f;
    [SerializeField] Ease animEase = Ease.InQuad;
    [Tooltip("循环次数")]
    [SerializeField] int loops = -1;
    [SerializeField] float fadeEndValue;
    Text txt;

    // Start is called before the first frame update
    void Start()
    {
        txt = GetComponent<Text>();
        // SetUpdate(true) keeps the breathing running when time scale is zero; -1 loops forever.
        txt.DOFade(fadeEndValue, animDuration).SetEase(animEase).SetLoops(loops, LoopType.Yoyo).SetUpdate(true);
    }
    // Update is called once per frame
    void Update()
    {
        if (txt != null)
        {
        }
    }
}
