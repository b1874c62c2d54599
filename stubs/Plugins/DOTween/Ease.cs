// Stand-in for DOTween's DG.Tweening.Ease, LoopType and RotateMode enums, and its ease formulas.
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Unset, Linear,
        InQuad = 5, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart,
        InQuint, OutQuint, InOutQuint
    }

    public enum LoopType { Restart, Yoyo }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    internal static class EaseManager
    {
        // Maps the fraction t (0..1) of a loop to the eased fraction; a curve set by SetEase(AnimationCurve) wins (a null curve leaves the ease).
        internal static float Evaluate(Tween tween, float t)
        {
            if (tween.easeCurve != null) return tween.easeCurve.Evaluate(t);
            Ease e = tween.ease;
            if (e == Ease.Linear) return t;
            if (e < Ease.InQuad) e = Ease.OutQuad;
            int family = (int)e - (int)Ease.InQuad;
            int power = 2 + family / 3;
            switch (family % 3)
            {
                case 0: return Mathf.Pow(t, power);
                case 1: return 1f - Mathf.Pow(1f - t, power);
                default: return t < 0.5f ? Mathf.Pow(2f * t, power) / 2f : 1f - Mathf.Pow(2f - 2f * t, power) / 2f;
            }
        }
    }
}
