/*
 * Static coroutine helpers that animate a material color, a position, a rotation or a number from
 * its value at start to a target over a given duration. Progress is reshaped through an
 * AnimationCurve. Each must be run with StartCoroutine, applies one step per frame and ends by
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LerpUtility  {

    /// <summary>
    /// 变色
    /// </summary>
    /// <param name="mt">图片材质</param>
    /// <param name="endColor">结束颜色</param>
    public static IEnumerator FadeOut(Material mt, Color endColor, AnimationCurve curve,float duration)
    {
        Color originColr = mt.color;

        float t = 0f;
        while (t <= 1f)
        {
            mt.color = Color.Lerp(originColr, endColor, curve.Evaluate(t));
            yield return null;
            // Progress t grows by deltaTime/duration, so it passes 1 after about duration seconds;
            // duration 2 at 60 fps takes about 120 frames. The loop then stops, so only samples
            // with t at or below 1 are applied. With duration 0, t becomes infinite after the
            // first frame.
            t += Time.deltaTime / duration;
        }
    }

    /// <summary>
    /// 移动
    /// </summary>
    /// <param name="trans">要移动的物体</param>
    /// <param name="endPos">结束位置</param>
    public static IEnumerator MoveTo(Transform trans, Vector3 endPos, AnimationCurve curve, float duration)
    {
        Vector3 originColr = trans.position;

        float t = 0f;
        while (t <= 1f)
        {
            trans.position = Vector3.Lerp(originColr, endPos, curve.Evaluate(t));
            yield return null;
            t += Time.deltaTime / duration;
        }
    }

    /// <summary>
    /// 旋转
    /// </summary>
    public static IEnumerator RotateTo(Transform qt, Quaternion endRotation, AnimationCurve curve, float duration)
    {
        Quaternion originColr = qt.rotation;

        float t = 0f;
        while (t <= 1f)
        {
            qt.rotation = Quaternion.Lerp(originColr, endRotation, curve.Evaluate(t));
            yield return null;
            t += Time.deltaTime / duration;
        }
    }

    /// <summary>
    /// 变换
    /// </summary>
    public static IEnumerator ChangeNumTo(Text txt, float originNum,float endNum, AnimationCurve curve, float duration)
    {
        float t = 0f;
        while (t <= 1f)
        {
            float num = Mathf.Lerp(originNum, endNum, curve.Evaluate(t));
            txt.text = num.ToString();
            Debug.LogError(num);
            yield return null;
            t += Time.deltaTime / duration;
        }
    }
    public static IEnumerator ChangeNumTo(Text txt, int originNum, int endNum, AnimationCurve curve, float duration)
    {
        float t = 0f;
        while (t <= 1f)
        {
            // The value is rounded up, so going from 0 to 20 at a curve value of 0.51 shows 11
            // rather than 10.2.
            txt.text = Mathf.CeilToInt( Mathf.Lerp(originNum, endNum, curve.Evaluate(t))).ToString();
            yield return null;
            t += Time.deltaTime / duration;
        }
    }


}
