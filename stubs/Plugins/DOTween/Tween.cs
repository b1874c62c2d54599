// Stand-in for DOTween's DG.Tweening.Tween, Tweener and TweenCallback: a tween that moves a value over time on the player loop.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve easeCurve;
        internal bool ignoreTimeScale;
        internal TweenCallback onStart, onUpdate, onComplete;

        internal bool active = true;
        internal bool playing = true;
        private bool started;
        private float delayElapsed;
        private float position;
        private int completedLoops;
        private Action<float> apply;
        private readonly Func<Action<float>> setup;

        internal Tween(object target, float duration, Func<Action<float>> setup)
        {
            this.target = target;
            this.duration = duration;
            this.setup = setup;
            TweenManager.Add(this);
        }

        // True while the tween's target is a Unity object that has been destroyed.
        internal bool TargetDestroyed
        {
            get { UnityEngine.Object o = target as UnityEngine.Object; return target is UnityEngine.Object && o == null; }
        }

        internal void Update(float dt)
        {
            if (!active || !playing) return;
            if (delayElapsed < delay)
            {
                delayElapsed += dt;
                if (delayElapsed < delay) return;
                dt = delayElapsed - delay;
            }
            if (!started)
            {
                started = true;
                apply = setup();
                onStart?.Invoke();
                if (!active) return;
            }
            position += dt;
            while (position >= duration)
            {
                if (loops >= 0 && completedLoops + 1 >= loops)
                {
                    Render(1f);
                    Complete();
                    return;
                }
                if (duration <= 0f)
                {
                    Render(1f);
                    return;
                }
                position -= duration;
                completedLoops++;
            }
            Render(position / duration);
        }

        // Shows the value at fraction t of the current loop (a yoyo loop runs backwards every other time) and fires OnUpdate.
        private void Render(float t)
        {
            if (loopType == LoopType.Yoyo && completedLoops % 2 == 1) t = 1f - t;
            apply(EaseManager.Evaluate(this, t));
            onUpdate?.Invoke();
        }

        // Marked done before the callback runs, so a callback that throws is not run again next frame.
        private void Complete()
        {
            active = false;
            onComplete?.Invoke();
        }

        // Kill(true) first jumps to the end and fires OnComplete.
        internal void DoKill(bool complete)
        {
            if (!active) return;
            if (complete)
            {
                if (!started) { started = true; apply = setup(); }
                completedLoops = loops < 0 ? completedLoops : Math.Max(0, loops - 1);
                Render(1f);
                Complete();
            }
            active = false;
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(object target, float duration, Func<Action<float>> setup) : base(target, duration, setup) { }
    }
}
