// Stand-in for the DOTween tweening package (DG.Tweening): sequences, Material colour and Transform scale tweens and
// delayed calls, advanced every frame by a hidden updater behaviour, honouring Time.timeScale.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// This stub has only four eases, while DOTween's Ease enum has many more (sine, cubic,
    /// elastic, bounce and others). InOutQuad still follows the usual quadratic curve: p = 0.25
    /// gives 2·0.0625 = 0.125.
    /// </summary>
    public enum Ease { Linear, InQuad, OutQuad, InOutQuad }

    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;             // -1 = infinite
        internal Ease ease = Ease.Linear;
        internal bool ignoreTimeScale, started, killed;
        internal Sequence owner;            // set when appended to a sequence
        internal TweenCallback onComplete;
        float elapsed, seekedTime = -1f;
        int passedLoops;

        /// <summary>
        /// Kill here takes no argument and only sets a flag. The updater then drops the tween on
        /// its next Update without calling onComplete. DOTween's Kill also accepts a complete flag
        /// that jumps the tween to its end first.
        /// </summary>
        public void Kill() { killed = true; }

        internal virtual bool TargetGone { get { return false; } }
        internal virtual void Begin() { }
        // Shows the state at `time` seconds into one loop.
        internal abstract void Goto(float time);

        internal float Eased(float p)
        {
            switch (ease)
            {
                case Ease.InQuad: return p * p;
                case Ease.OutQuad: return 1f - (1f - p) * (1f - p);
                case Ease.InOutQuad: return p < 0.5f ? 2f * p * p : 1f - 2f * (1f - p) * (1f - p);
                default: return p;
            }
        }

        // Puts the tween at t seconds of play (loops included); true once it has played to its end.
        internal bool Seek(float t)
        {
            if (!started) { started = true; Begin(); }
            bool done = loops >= 0 && t >= duration * loops;
            if (t == seekedTime) return done;
            seekedTime = t;
            float local = duration;
            if (!done && duration > 0f)
            {
                int loop = (int)(t / duration);
                if (loop > passedLoops) Goto(duration);   // finish the loop just played before starting over
                passedLoops = loop;
                local = t - loop * duration;
            }
            Goto(local);
            return done;
        }

        // Advances a top-level tween; true when it has completed (its callback has then run).
        internal bool Step(float dt)
        {
            elapsed += dt;
            if (!Seek(elapsed)) return false;
            killed = true;
            if (onComplete != null) onComplete();
            return true;
        }
    }

    public class Tweener : Tween
    {
        internal UnityEngine.Object target;
        internal Action begin;
        internal Action<float> apply;

        internal Tweener(UnityEngine.Object target, float duration)
        {
            this.target = target;
            this.duration = Math.Max(0f, duration);
            TweenUpdater.Add(this);
        }

        internal override bool TargetGone { get { return !ReferenceEquals(target, null) && target == null; } }
        internal override void Begin() { if (begin != null) begin(); }
        internal override void Goto(float time)
        {
            if (apply != null) apply(Eased(duration > 0f ? Math.Min(1f, time / duration) : 1f));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<Tween> items = new List<Tween>();

        internal Sequence() { TweenUpdater.Add(this); }

        internal void Add(Tween t)
        {
            if (t.loops < 0) t.loops = 1;   // nested tweens cannot loop forever
            t.owner = this;
            items.Add(t);
            duration += t.duration * t.loops;
        }

        internal override bool TargetGone
        {
            get { foreach (Tween t in items) if (t.TargetGone) return true; return false; }
        }

        internal override void Goto(float time)
        {
            if (duration > 0f) time = duration * Eased(time / duration);
            float start = 0f;
            foreach (Tween t in items)
            {
                if (time < start) break;
                float full = t.duration * t.loops;
                t.Seek(Math.Min(time - start, full));
                start += full;
            }
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence() { return new Sequence(); }
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            Tweener t = new Tweener(null, delay);
            t.ignoreTimeScale = ignoreTimeScale;
            t.onComplete = callback;
            return t;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (t != null) s.Add(t);
            return s;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            Color from = default(Color);
            Tweener t = new Tweener(target, duration);
            t.ease = Ease.OutQuad;
            t.begin = () => from = target.color;
            t.apply = p => target.color = Color.Lerp(from, endValue, p);
            return t;
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = default(Vector3);
            Tweener t = new Tweener(target, duration);
            t.ease = Ease.OutQuad;
            t.begin = () => from = target.localScale;
            t.apply = p => target.localScale = Vector3.Lerp(from, endValue, p);
            return t;
        }
    }

    // The hidden behaviour that plays every top-level tween; it lives on a DontDestroyOnLoad object made on demand.
    internal sealed class TweenUpdater : MonoBehaviour
    {
        static TweenUpdater instance;
        readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenUpdater>();
            }
            instance.tweens.Add(t);
        }

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed || t.owner != null || t.TargetGone) { tweens.Remove(t); continue; }
                if (t.Step(t.ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime)) tweens.Remove(t);
            }
        }
    }
}
