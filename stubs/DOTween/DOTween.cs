// Stand-in for the DOTween package (DG.Tweening), which no registry serves: a small tween engine
// driven by the engine stand-in's frames, with the members the game calls. Linear easing only.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener
    {
        internal TweenerCore(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool angles = false)
            : base(getter, setter, endValue, duration, angles) { }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct VectorOptions { }
    public struct QuaternionOptions { }
}

namespace DG.Tweening
{
    public enum LogBehaviour { Default, Verbose, ErrorsOnly }
    /// <summary>
    /// DOTween also offers LoopType.Incremental, which this stub lacks.
    /// </summary>
    public enum LoopType { Restart, Yoyo }
    /// <summary>
    /// DOTween also has FastBeyond360, WorldAxisAdd and LocalAxisAdd; only Fast exists here, and it
    /// turns each axis the short way round.
    /// </summary>
    public enum RotateMode { Fast }

    public interface IDOTweenInit { }

    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool relative;
        float elapsed;

        protected Tween() => PlayerLoop.Tick += Step;

        // A tween put into a sequence is played by the sequence, no longer by the frames.
        internal void Adopt() => PlayerLoop.Tick -= Step;

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        void Step(float deltaTime)
        {
            elapsed = Math.Min(elapsed + deltaTime, FullDuration);
            Goto(elapsed);
            if (elapsed >= FullDuration) Adopt();
        }

        // Puts the tween where it is `time` seconds after its start, loops included.
        internal void Goto(float time)
        {
            if (duration <= 0f)
            {
                Evaluate(1f);
                return;
            }
            int loop = (int)(time / duration);
            float inLoop = time - loop * duration;
            if (loops >= 0 && loop >= loops)
            {
                loop = loops - 1;
                inLoop = duration;
            }
            float progress = inLoop / duration;
            Evaluate(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1f - progress : progress);
        }

        internal abstract void Evaluate(float progress);
    }

    public class Tweener : Tween
    {
        readonly DOGetter<Vector3> getter;
        readonly DOSetter<Vector3> setter;
        readonly Vector3 endValue;
        readonly bool angles;
        Vector3 from, to;
        internal bool begun;

        internal Tweener(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool angles)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.angles = angles;
        }

        internal override void Evaluate(float progress)
        {
            if (!begun)
            {
                begun = true;
                from = getter();
                to = relative ? from + endValue : endValue;
                if (angles) to = from + new Vector3(Shortest(to.x - from.x), Shortest(to.y - from.y), Shortest(to.z - from.z));
            }
            // Progress is applied linearly here, while DOTween shapes it with the tween's ease,
            // which defaults to OutQuad. Start and end values match, but the values in between
            // differ.
            setter(Vector3.Lerp(from, to, progress));
        }

        static float Shortest(float degrees)
        {
            degrees %= 360f;
            return degrees > 180f ? degrees - 360f : degrees < -180f ? degrees + 360f : degrees;
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(Tween tween, float at)> items = new List<(Tween, float)>();
        internal float lastAt;

        internal Sequence Add(Tween tween, float at)
        {
            tween.Adopt();
            items.Add((tween, at));
            lastAt = at;
            duration = Math.Max(duration, at + tween.FullDuration);
            return this;
        }

        internal override void Evaluate(float progress)
        {
            float time = progress * duration;
            foreach (var (tween, at) in items)
                if (time >= at || tween is Tweener { begun: true }) tween.Goto(Math.Clamp(time - at, 0f, tween.FullDuration));
        }
    }

    public static class DOTween
    {
        /// <summary>
        /// Ignores its arguments and returns null, whereas DOTween's Init sets up the engine and
        /// returns an IDOTweenInit for chaining capacity settings.
        /// </summary>
        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null) => null;

        public static Sequence Sequence() => new Sequence();

        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration);
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored here and in DOMoveX and DOMoveY, while DOTween rounds
        /// the tweened values to whole numbers when it is true.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.position, v => target.position = v, endValue, duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.position, v => target.position = new Vector3(v.x, target.position.y, target.position.z), new Vector3(endValue, 0f, 0f), duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.To(() => target.position, v => target.position = new Vector3(target.position.x, v.y, target.position.z), new Vector3(0f, endValue, 0f), duration);

        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => new TweenerCore<Quaternion, Vector3, QuaternionOptions>(() => target.eulerAngles, v => target.rotation = Quaternion.Euler(v), endValue, duration, true);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
            => DOTween.To(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration)
            => DOTween.To(() => target.localScale, v => target.localScale = new Vector3(target.localScale.x, v.y, target.localScale.z), new Vector3(0f, endValue, 0f), duration);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween => t.SetRelative(true);

        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween
        {
            t.relative = isRelative;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t) => s.Add(t, s.duration);
        public static Sequence Join(this Sequence s, Tween t) => s.Add(t, s.lastAt);
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) => s.Add(t, atPosition);
    }

    public static class TweenExtensions
    {
        public static float Duration(this Tween t, bool includeLoops = true) => includeLoops ? t.FullDuration : t.duration;
    }
}
