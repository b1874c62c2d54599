/*
 * Plays a one-shot reward flight as three chained DOTween steps. First the object scales to 2 over
 * one second on the curve. Then it shakes for 0.3 seconds. Then it swaps the gold object for the
 * effect object and moves to endPos over one second. At the end it hides the backdrop, destroys
 * itself and runs the callback.
 */
using DG.Tweening;
using System;
using UnityEngine;
public class GoldItemEffect : MonoBehaviour
{
    [SerializeField]
    GameObject gold;
    [SerializeField]
    GameObject effect;
    [SerializeField]
    GameObject gob_bg;
    [SerializeField]
    AnimationCurve curve;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Move(Vector3 endPos, Action callback=null)
    {
        gob_bg.SetActive(true);
        transform.DOScale(new Vector3(2, 2, 2), 1).SetEase(curve).OnComplete(() => {
          
            // The shake arguments are 0.3 seconds, strength 1, vibrato 10 and randomness 90.
            transform.DOShakePosition(0.3f, 1,10, 90).OnComplete(() => {
                gold.SetActive(false);
                effect.SetActive(true);
                
                transform.DOMove(endPos, 1).OnComplete(() => {
                    gob_bg.SetActive(false);
                    // Destroy is deferred to the end of the frame, so the callback on the next
                    // line still runs while the object exists.
                    Destroy(this.gameObject);
                    callback?.Invoke();
                });
            });
        });
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
