/*
 * Hides or shows this object's direct children as an effect. Close turns them off at once.
 * OpenEffect waits one second, then turns them on one at a time and fades each child's sprites in
 * from fully transparent.
 */
using DG.Tweening;
using UnityEngine;
public class EffectController : MonoBehaviour
{
    //关闭特效children
    public void Close()
    {
        // Stopping coroutines first keeps a pending OpenEffectIE from turning children back on
        // after the close.
        StopAllCoroutines();
        if (transform.childCount > 0)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    //开启特效
    public void OpenEffect()
    {
        StartCoroutine(OpenEffectIE());
    }
    System.Collections.IEnumerator OpenEffectIE()
    {
        if (transform.childCount > 0)
        {
            yield return new WaitForSeconds(1);
            //开启特效
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
                //透明度渐变效果
                SpriteRenderer[] sprites= transform.GetChild(i).GetComponentsInChildren<SpriteRenderer>();
                if (sprites != null)
                {
                    for (int j = 0; j < sprites.Length; j++)
                    {
                        // Tint is reset to white with alpha 0 before DOFade, so every fade starts
                        // from invisible and reaches alpha 1 over one second.
                        sprites[j].color = new Color(1, 1, 1, 0);
                        sprites[j].DOFade(1, 1);
                    }
                   
                }
                // Children are spaced 0.2 s apart. With three children they appear at 1.0, 1.2 and
                // 1.4 s, and each fades in over 1 s.
                yield return new WaitForSeconds(0.2f);
            }
        }
    }
}
