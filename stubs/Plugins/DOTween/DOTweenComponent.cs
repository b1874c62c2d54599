// Stand-in for DOTween's DG.Tweening.Core.DOTweenComponent and tween manager: a hidden object whose Update advances every live tween.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            TweenManager.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }
    }
}

namespace DG.Tweening
{
    internal static class TweenManager
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static Core.DOTweenComponent component;

        internal static void Add(Tween tween)
        {
            // The ticker is made again when it is gone (e.g. after every object was destroyed).
            if (component == null)
            {
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(go);
                component = go.AddComponent<Core.DOTweenComponent>();
            }
            tweens.Add(tween);
        }

        // Tweens made during this update (e.g. in OnComplete) wait for the next frame. A tween whose target was destroyed is dropped.
        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            Tween[] current = tweens.ToArray();
            foreach (Tween tween in current)
            {
                if (tween.active && tween.TargetDestroyed) tween.active = false;
                tween.Update(tween.ignoreTimeScale ? unscaledDeltaTime : deltaTime);
            }
            tweens.RemoveAll(t => !t.active);
        }
    }
}
