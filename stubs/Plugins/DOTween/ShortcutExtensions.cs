// Stand-in for DOTween's DG.Tweening.ShortcutExtensions (the DO... methods on Unity components): each makes a tween from the current value to the end value.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        private static Tweener To<T>(object target, Func<T> get, Action<T> set, Func<T, T, float, T> lerp, T end, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                T from = get();
                return p => set(lerp(from, end, p));
            });
        }

        private static Tweener ToFloat(object target, Func<float> get, Action<float> set, float end, float duration)
        {
            return To(target, get, set, (a, b, p) => a + (b - a) * p, end, duration);
        }

        private static Tweener ToVector3(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            return To(target, get, set, Vector3.LerpUnclamped, end, duration);
        }

        private static Tweener ToVector2(object target, Func<Vector2> get, Action<Vector2> set, Vector2 end, float duration)
        {
            return To(target, get, set, (a, b, p) => a + (b - a) * p, end, duration);
        }

        private static Tweener ToColor(object target, Func<Color> get, Action<Color> set, Color end, float duration)
        {
            return To(target, get, set, (a, b, p) => a + (b - a) * p, end, duration);
        }

        private static Tweener ToAlpha(object target, Func<Color> get, Action<Color> set, float end, float duration)
        {
            return To(target, () => get().a, a => { Color c = get(); c.a = a; set(c); }, (a, b, p) => a + (b - a) * p, end, duration);
        }

        // Transform

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            // snapping is ignored here and in every other method of this class that takes it,
            // unlike DOTween, where true rounds the tweened values to whole numbers.
            return ToVector3(target, () => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.position.x, x => { Vector3 v = target.position; v.x = x; target.position = v; }, endValue, duration);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.position.y, y => { Vector3 v = target.position; v.y = y; target.position = v; }, endValue, duration);
        }

        public static Tweener DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.position.z, z => { Vector3 v = target.position; v.z = z; target.position = v; }, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return ToVector3(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.localPosition.x, x => { Vector3 v = target.localPosition; v.x = x; target.localPosition = v; }, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.localPosition.y, y => { Vector3 v = target.localPosition; v.y = y; target.localPosition = v; }, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return ToVector3(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(Vector3.one * endValue, duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return ToFloat(target, () => target.localScale.x, x => { Vector3 v = target.localScale; v.x = x; target.localScale = v; }, endValue, duration);
        }

        // Fast turns the short way to the end angles; FastBeyond360 turns the whole way; the AxisAdd modes add endValue to the current rotation.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, () => target.rotation, q => target.rotation = q, endValue, duration, mode);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, () => target.localRotation, q => target.localRotation = q, endValue, duration, mode);
        }

        private static Tweener Rotate(Transform target, Func<Quaternion> get, Action<Quaternion> set, Vector3 endValue, float duration, RotateMode mode)
        {
            return new Tweener(target, duration, () =>
            {
                Quaternion from = get();
                if (mode == RotateMode.LocalAxisAdd) return p => set(from * Quaternion.Euler(endValue * p));
                if (mode == RotateMode.WorldAxisAdd) return p => set(Quaternion.Euler(endValue * p) * from);
                Vector3 start = from.eulerAngles;
                Vector3 delta = endValue - start;
                if (mode == RotateMode.Fast) delta = new Vector3(Mathf.DeltaAngle(0f, delta.x), Mathf.DeltaAngle(0f, delta.y), Mathf.DeltaAngle(0f, delta.z));
                return p => set(Quaternion.Euler(start + delta * p));
            });
        }

        // Punches and shakes swing around the start value, dying out toward the end, where the start value is back.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            return Punch(target, () => target.localScale, v => target.localScale = v, punch, duration, vibrato, elasticity);
        }

        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f, bool snapping = false)
        {
            return Punch(target, () => target.localPosition, v => target.localPosition = v, punch, duration, vibrato, elasticity);
        }

        public static Tweener DOPunchRotation(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            return Punch(target, () => target.localEulerAngles, v => target.localEulerAngles = v, punch, duration, vibrato, elasticity);
        }

        private static Tweener Punch(Transform target, Func<Vector3> get, Action<Vector3> set, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            Tweener t = new Tweener(target, duration, () =>
            {
                Vector3 from = get();
                return p =>
                {
                    // The first swing goes the full punch; the back swings are scaled by elasticity.
                    float wave = Mathf.Sin(p * Mathf.PI * (vibrato + 1));
                    if (wave < 0f) wave *= Mathf.Clamp01(elasticity);
                    set(from + punch * (wave * (1f - p)));
                };
            });
            t.ease = Ease.Linear;
            return t;
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            // randomness is ignored in this stub, so every step takes a fresh uniform offset,
            // unlike DOTween, where it sets in degrees how far the shake direction may vary
            // between steps.
            System.Random random = new System.Random();
            Tweener t = new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                int lastStep = -1;
                Vector3 offset = Vector3.zero;
                return p =>
                {
                    int step = Mathf.Min(vibrato, (int)(p * vibrato));
                    if (step != lastStep)
                    {
                        lastStep = step;
                        offset = new Vector3((float)random.NextDouble() * 2f - 1f, (float)random.NextDouble() * 2f - 1f, 0f) * strength;
                    }
                    float fade = fadeOut ? 1f - p : (p >= 1f ? 0f : 1f);
                    target.localPosition = from + offset * fade;
                };
            });
            t.ease = Ease.Linear;
            return t;
        }

        // RectTransform

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return ToVector2(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.anchoredPosition.x, x => { Vector2 v = target.anchoredPosition; v.x = x; target.anchoredPosition = v; }, endValue, duration);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.anchoredPosition.y, y => { Vector2 v = target.anchoredPosition; v.y = y; target.anchoredPosition = v; }, endValue, duration);
        }

        public static Tweener DOAnchorPos3DY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.anchoredPosition3D.y, y => { Vector3 v = target.anchoredPosition3D; v.y = y; target.anchoredPosition3D = v; }, endValue, duration);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return ToVector2(target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration);
        }

        // UI graphics, sprites, materials, audio, camera

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return ToAlpha(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return ToColor(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return ToFloat(target, () => target.fillAmount, f => target.fillAmount = Mathf.Clamp01(f), Mathf.Clamp01(endValue), duration);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return ToAlpha(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return ToColor(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            return ToAlpha(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            return ToFloat(target, () => target.volume, v => target.volume = v, Mathf.Clamp01(endValue), duration);
        }

        public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
        {
            return ToFloat(target, () => target.orthographicSize, s => target.orthographicSize = s, endValue, duration);
        }
    }
}
