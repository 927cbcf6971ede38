// Stand-in for the DOTween tweening library (DG.Tweening): tweens run on the engine stand-in's clock, linearly, then call OnComplete.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T value);
    public enum Ease { Linear, InBack, OutBack }

    public abstract class Tween
    {
        internal float delay, duration, elapsed;
        internal bool killed, done;
        internal TweenCallback onComplete;
        internal Ease ease;

        /// <summary>Puts the tween at a time from its start; completes it at its end.</summary>
        internal abstract void Goto(float t);

        internal void Advance(float dt)
        {
            if (killed || done) return;
            if (delay > 0) { delay -= dt; if (delay > 0) return; dt = -delay; delay = 0; }
            elapsed += dt;
            Goto(Math.Min(elapsed, duration));
            if (elapsed >= duration) Finish();
        }

        internal void Finish()
        {
            if (done) return;
            done = true;
            if (onComplete != null) onComplete();
        }

        public void Kill() { killed = true; }
    }

    public class Tweener : Tween
    {
        readonly Action start;
        readonly Action<float> apply;
        bool started;
        internal Tweener(Action start, Action<float> apply, float duration) { this.start = start; this.apply = apply; this.duration = duration; }
        internal override void Goto(float t)
        {
            if (!started) { started = true; start(); }
            apply(duration <= 0 ? 1 : t / duration);
        }
    }

    public class Sequence : Tween
    {
        class Entry { public float at; public Tween tween; public TweenCallback callback; public bool fired; }
        readonly List<Entry> entries = new List<Entry>();
        float lastStart;

        public Sequence Append(Tween t) { lastStart = duration; return Join(t); }
        public Sequence Join(Tween t)
        {
            DOTween.running.Remove(t);
            entries.Add(new Entry { at = lastStart, tween = t });
            duration = Math.Max(duration, lastStart + t.duration);
            return this;
        }
        public Sequence AppendInterval(float interval) { duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) { entries.Add(new Entry { at = duration, callback = callback }); return this; }

        internal override void Goto(float t)
        {
            foreach (Entry e in entries)
            {
                if (e.at > t || e.fired) continue;
                if (e.callback != null) { e.fired = true; e.callback(); continue; }
                e.tween.Goto(Math.Min(t - e.at, e.tween.duration));
                if (t - e.at >= e.tween.duration) { e.fired = true; e.tween.Finish(); }
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> running = new List<Tween>();

        static DOTween()
        {
            World.frameHooks.Add(() =>
            {
                foreach (Tween t in running.ToArray()) t.Advance(Time.deltaTime);
                running.RemoveAll(t => t.killed || t.done);
            });
            World.OnReset += running.Clear;
        }

        internal static T Play<T>(T t) where T : Tween { running.Add(t); return t; }

        internal static Tweener Run<T>(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            T from = default(T);
            return Play(new Tweener(() => from = getter(), k => setter(lerp(from, end, k)), duration));
        }

        public static Sequence Sequence() { return Play(new Sequence()); }
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float end, float duration) { return Run(getter, setter, end, duration, (a, b, k) => a + (b - a) * k); }
        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 end, float duration) { return Run(getter, setter, end, duration, (a, b, k) => a + (b - a) * k); }
        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color end, float duration) { return Run(getter, setter, end, duration, Color.Lerp); }
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float end, float duration)
        {
            return Run(getter, setter, new Color(0, 0, 0, end), duration, (a, b, k) => new Color(a.r, a.g, a.b, a.a + (b.a - a.a) * k));
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// The ease is stored but Goto never reads it, so every tween here runs linearly, whereas
        /// DOTween shapes the progress by the chosen ease.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        /// <summary>
        /// The curve is ignored and the tween's ease is left as it was, whereas DOTween eases along
        /// the given curve.
        /// </summary>
        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween { return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform t, Vector3 end, float duration)
        {
            return DOTween.Run(() => t.position, v => t.position = v, end, duration, (a, b, k) => a + (b - a) * k);
        }
        public static Tweener DOMoveX(this Transform t, float end, float duration)
        {
            return DOTween.To(() => t.position.x, x => t.position = new Vector3(x, t.position.y, t.position.z), end, duration);
        }
        /// <summary>
        /// snapping is ignored here, whereas DOTween rounds the moved value to whole numbers when
        /// it is true.
        /// </summary>
        public static Tweener DOLocalMoveX(this Transform t, float end, float duration, bool snapping = false)
        {
            return DOTween.To(() => t.localPosition.x, x => t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z), end, duration);
        }
        public static Tweener DOLocalMoveY(this Transform t, float end, float duration)
        {
            return DOTween.To(() => t.localPosition.y, y => t.localPosition = new Vector3(t.localPosition.x, y, t.localPosition.z), end, duration);
        }
        public static Tweener DOFade(this SpriteRenderer s, float end, float duration) { return DOTween.ToAlpha(() => s.color, c => s.color = c, end, duration); }
        public static Tweener DOFade(this TextMeshPro s, float end, float duration) { return DOTween.ToAlpha(() => s.color, c => s.color = c, end, duration); }
        public static Tweener DOColor(this TextMeshPro s, Color end, float duration) { return DOTween.To(() => s.color, c => s.color = c, end, duration); }
        public static Tweener DOFade(this tk2dBaseSprite s, float end, float duration) { return DOTween.ToAlpha(() => s.color, c => s.color = c, end, duration); }
        public static Tweener DOColor(this tk2dBaseSprite s, Color end, float duration) { return DOTween.To(() => s.color, c => s.color = c, end, duration); }
    }
}
