// Stand-in for DOTween's DG.Tweening.Tweener: a tween that changes one value (plus the internal kinds used by
// the shortcuts: plain value, blendable by-delta, punch and shake).
using System;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class Tweener : Tween
    {
        internal Tweener() { }

        /// <summary>Applies eased progress t (0 = start, 1 = end).</summary>
        internal abstract void ApplyEased(float t);

        /// <summary>Swaps start and end and sets the from value at once (From()).</summary>
        internal virtual void MakeFrom() { }

        internal override void ApplyLoop(int loopIndex, float position)
        {
            float t = duration > 0f ? position / duration : 1f;
            if (loopType == LoopType.Yoyo && (loopIndex & 1) == 1) t = 1f - t;
            ApplyEased(EaseCurves.Evaluate(ease, t));
        }
    }

    /// <summary>Goes from the value read at start to the end value.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly Func<T, T, float, T> lerp;
        T startValue, endValue;
        bool captured;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, Func<T, T, float, T> lerp)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.lerp = lerp;
        }

        internal override void Startup()
        {
            if (captured) return;
            startValue = getter();
            captured = true;
        }

        internal override void MakeFrom()
        {
            T current = getter();
            startValue = endValue;
            endValue = current;
            captured = true;
            setter(startValue);
        }

        internal override void ApplyEased(float t)
        {
            setter(lerp(startValue, endValue, t));
        }
    }

    /// <summary>Blendable: adds its change bit by bit to the live value, so several can run on one target.</summary>
    internal sealed class BlendTweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly Func<T> makeChange;
        readonly Func<T, T, float, T> addScaled;
        T change;
        float applied;

        internal BlendTweener(DOGetter<T> getter, DOSetter<T> setter, Func<T> makeChange, Func<T, T, float, T> addScaled)
        {
            this.getter = getter;
            this.setter = setter;
            this.makeChange = makeChange;
            this.addScaled = addScaled;
        }

        internal override void Startup()
        {
            change = makeChange();
            applied = 0f;
        }

        internal override void ApplyEased(float t)
        {
            setter(addScaled(getter(), change, t - applied));
            applied = t;
        }
    }

    /// <summary>Punch (absolute from the start value) or shake (adds its offset changes, so it blends with
    /// other moves); both offsets are zero at the end, so the value comes back to where it was.</summary>
    internal sealed class OffsetTweener : Tweener
    {
        readonly DOGetter<UnityEngine.Vector3> getter;
        readonly DOSetter<UnityEngine.Vector3> setter;
        readonly Func<float, UnityEngine.Vector3> offset;
        readonly bool additive, snapping;
        UnityEngine.Vector3 startValue, lastOffset;

        internal OffsetTweener(DOGetter<UnityEngine.Vector3> getter, DOSetter<UnityEngine.Vector3> setter,
            Func<float, UnityEngine.Vector3> offset, bool additive, bool snapping)
        {
            this.getter = getter;
            this.setter = setter;
            this.offset = offset;
            this.additive = additive;
            this.snapping = snapping;
            ease = Ease.Linear;
        }

        internal override void Startup()
        {
            startValue = getter();
            lastOffset = new UnityEngine.Vector3(0f, 0f, 0f);
        }

        internal override void ApplyEased(float t)
        {
            UnityEngine.Vector3 off = offset(t);
            UnityEngine.Vector3 v = additive ? Lerps.Add(getter(), Lerps.Sub(off, lastOffset)) : Lerps.Add(startValue, off);
            lastOffset = off;
            if (snapping) v = new UnityEngine.Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
            setter(v);
        }
    }

    /// <summary>Component-wise maths for the value types tweened (kept here so only fields and constructors are needed).</summary>
    internal static class Lerps
    {
        internal static float Float(float a, float b, float t) { return a + (b - a) * t; }

        internal static UnityEngine.Vector2 V2(UnityEngine.Vector2 a, UnityEngine.Vector2 b, float t)
        {
            return new UnityEngine.Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        internal static UnityEngine.Vector3 V3(UnityEngine.Vector3 a, UnityEngine.Vector3 b, float t)
        {
            return new UnityEngine.Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        internal static UnityEngine.Color Color(UnityEngine.Color a, UnityEngine.Color b, float t)
        {
            return new UnityEngine.Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        internal static UnityEngine.Vector3 AddScaled(UnityEngine.Vector3 a, UnityEngine.Vector3 d, float k)
        {
            return new UnityEngine.Vector3(a.x + d.x * k, a.y + d.y * k, a.z + d.z * k);
        }

        internal static UnityEngine.Color AddScaled(UnityEngine.Color a, UnityEngine.Color d, float k)
        {
            return new UnityEngine.Color(a.r + d.r * k, a.g + d.g * k, a.b + d.b * k, a.a + d.a * k);
        }

        internal static UnityEngine.Vector3 Add(UnityEngine.Vector3 a, UnityEngine.Vector3 b)
        {
            return new UnityEngine.Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        internal static UnityEngine.Vector3 Sub(UnityEngine.Vector3 a, UnityEngine.Vector3 b)
        {
            return new UnityEngine.Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }
}
