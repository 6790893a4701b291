// Stand-in for DOTween (DG.Tweening): tweens advanced each frame by a hidden DontDestroyOnLoad runner.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    internal sealed class DOTweenComponent : MonoBehaviour
    {
        private void Update() { DOTween.Step(); }
    }
}

namespace DG.Tweening.Core.Easing { }

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Linear, OutQuad, InBack, OutBack, OutCubic, OutElastic }
    public enum LoopType { Restart, Yoyo }
    public enum PathType { CatmullRom }
    public enum PathMode { TopDown2D }

    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;
        static readonly List<Tween> tweens = new List<Tween>();
        static GameObject runner;

        /// <summary>
        /// DOTween's Init also takes settings and returns an init object; here it only makes the
        /// runner.
        /// </summary>
        public static void Init() { Add(null); }

        public static Sequence Sequence() { Sequence s = new Sequence(); Add(s); return s; }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Make(null, duration, () => { float s = getter(); return p => setter(s + (endValue - s) * p); });
        }

        /// <summary>
        /// Matches by target reference only and returns nothing. DOTween.Kill(targetOrId, complete)
        /// also matches ids, can complete tweens first and returns how many it killed.
        /// </summary>
        public static void Kill(object target)
        {
            foreach (Tween t in tweens) if (!t.inSeq && ReferenceEquals(t.target, target)) t.Kill();
        }

        internal static Tweener Make(UnityEngine.Object target, float duration, Func<Action<float>> start)
        {
            Tweener t = new Tweener { target = target, duration = duration, start = start, ease = defaultEaseType };
            Add(t);
            return t;
        }

        static void Add(Tween t)
        {
            // The runner is gone after an engine reset: its old tweens belong to a dead world.
            if (runner == null)
            {
                tweens.Clear();
                runner = new GameObject("[DOTween]");
                runner.AddComponent<DOTweenComponent>();
                UnityEngine.Object.DontDestroyOnLoad(runner);
            }
            if (t != null) tweens.Add(t);
        }

        internal static void Step()
        {
            for (int i = 0, n = tweens.Count; i < n && i < tweens.Count; i++) tweens[i].Tick();
            tweens.RemoveAll(t => t.killed || t.inSeq);
        }

        internal static float Eval(Ease e, float t)
        {
            const float s = 1.70158f;
            switch (e)
            {
                case Ease.OutQuad: return 1 - (1 - t) * (1 - t);
                case Ease.InBack: return t * t * ((s + 1) * t - s);
                case Ease.OutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
                case Ease.OutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
                case Ease.OutElastic: return t <= 0 || t >= 1 ? t : MathF.Pow(2, -10 * t) * MathF.Sin((10 * t - 0.75f) * 2 * MathF.PI / 3) + 1;
                default: return t;
            }
        }
    }

    public abstract class Tween
    {
        internal float duration, delay, elapsed, seqStart;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool unscaled, playing = true, killed, started, completed, inSeq;
        internal TweenCallback onUpdate, onComplete;
        internal UnityEngine.Object target;

        internal abstract void Setup();
        internal abstract void Apply(float v);
        internal virtual bool Dead() => (object)target != null && target == null;
        internal float Full => delay + duration * Math.Max(1, loops);

        public void Play() { if (!killed) playing = true; }
        public void Pause() { playing = false; }
        public void Kill() { killed = true; playing = false; }
        public bool IsPlaying() => playing && !killed;

        internal void Tick()
        {
            if (killed || inSeq || !playing) return;
            if (Dead()) { Kill(); return; }
            elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            if (Goto(elapsed)) Kill();
        }

        // Moves to time t (delay included); true once every loop is done.
        internal bool Goto(float t)
        {
            if (!started && t < delay) return false;
            if (!started) { started = true; Setup(); }
            float local = t - delay, p;
            bool done = duration <= 0 || (loops >= 0 && local >= duration * loops);
            if (done) p = loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : 1;
            else
            {
                int c = (int)(local / duration);
                p = local / duration - c;
                if (loopType == LoopType.Yoyo && c % 2 == 1) p = 1 - p;
            }
            Apply(DOTween.Eval(ease, p));
            onUpdate?.Invoke();
            if (done && !completed) { completed = true; onComplete?.Invoke(); }
            return done;
        }
    }

    public sealed class Tweener : Tween
    {
        internal Func<Action<float>> start;
        Action<float> apply;
        internal override void Setup() { apply = start(); }
        internal override void Apply(float v) { apply(v); }
    }

    public sealed class Sequence : Tween
    {
        readonly List<Tween> items = new List<Tween>();
        float last;

        internal Sequence() { ease = Ease.Linear; }

        public Sequence Append(Tween t) { last = duration; return Join(t); }

        public Sequence Join(Tween t)
        {
            t.inSeq = true;
            t.seqStart = last;
            duration = Math.Max(duration, last + t.Full);
            items.Add(t);
            return this;
        }

        internal override void Setup() { }
        internal override void Apply(float v) { foreach (Tween t in items) t.Goto(v >= 1 ? float.MaxValue : v * duration - t.seqStart); }
        internal override bool Dead() => items.Exists(t => t.Dead());
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        /// <summary>
        /// A loop count of -1 stays -1 here even inside a Sequence, where the child's own Goto then
        /// never counts as done; DOTween turns infinite loops of a nested tween into 1.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        static Tweener V3(Transform target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end)
        {
            return DOTween.Make(target, duration, () => { Vector3 s = get(); return p => set(s + (end - s) * p); });
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) => V3(target, duration, () => target.position, v => target.position = v, endValue);
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) => V3(target, duration, () => target.localPosition, v => target.localPosition = v, endValue);
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) => V3(target, duration, () => target.localScale, v => target.localScale = v, endValue);

        // Each angle turns the short way round, as RotateMode.Fast does.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, duration, () =>
            {
                Vector3 s = target.localRotation.eulerAngles;
                Vector3 d = new Vector3(Turn(s.x, endValue.x), Turn(s.y, endValue.y), Turn(s.z, endValue.z));
                return p => target.localRotation = Quaternion.Euler(s + d * p);
            });
        }
        static float Turn(float a, float b) => ((b - a) % 360f + 540f) % 360f - 180f;

        // Runs from the current position through the waypoints on a Catmull-Rom curve, evenly by chord length.
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode)
        {
            // pathType and pathMode are not read. DOTween moves along a path at constant speed
            // over the measured curve length, so timing here differs where the curve bends away
            // from its chords.
            return DOTween.Make(target, duration, () =>
            {
                List<Vector3> pts = new List<Vector3> { target.localPosition };
                pts.AddRange(path);
                float[] len = new float[pts.Count - 1];
                float total = 0;
                for (int i = 0; i < len.Length; i++) total += len[i] = (pts[i + 1] - pts[i]).magnitude;
                return p =>
                {
                    if (len.Length == 0) return;
                    float dist = p * total, acc = 0;
                    int i = 0;
                    while (i < len.Length - 1 && dist > acc + len[i]) acc += len[i++];
                    float u = len[i] > 0 ? (dist - acc) / len[i] : 1;
                    Vector3 p0 = pts[Math.Max(i - 1, 0)], p1 = pts[i], p2 = pts[i + 1], p3 = pts[Math.Min(i + 2, pts.Count - 1)];
                    target.localPosition = (p1 * 2 + (p2 - p0) * u + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (u * u) + (p1 * 3 - p0 - p2 * 3 + p3) * (u * u * u)) * 0.5f;
                };
            });
        }

        /// <summary>
        /// Unlike DOTween's DOKill, this has no complete argument and returns no count.
        /// </summary>
        public static void DOKill(this Component target) { DOTween.Kill(target); }

        static Tweener Fade(UnityEngine.Object target, float duration, Func<float> get, Action<float> set, float end)
        {
            return DOTween.Make(target, duration, () => { float s = get(); return p => set(s + (end - s) * p); });
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) => Fade(target, duration, () => target.alpha, a => target.alpha = a, endValue);
        public static Tweener DOFade(this Image target, float endValue, float duration) => Fade(target, duration, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue);
        public static Tweener DOFade(this TextMeshProUGUI target, float endValue, float duration) => Fade(target, duration, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue);
    }
}
