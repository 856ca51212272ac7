// Stand-in for DOTween's shortcut extension methods (DG.Tweening.ShortcutExtensions and its UI/audio
// modules): only the ones the game's files call, each tweening the engine stand-in's real member.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static Tweener Value<T>(UnityEngine.Object target, DOGetter<T> getter, DOSetter<T> setter, T endValue,
            Func<T, T, float, T> lerp, float duration)
        {
            return DOTween.Add(new ValueTweener<T>(getter, setter, endValue, lerp), duration, target);
        }

        static Tweener Float(UnityEngine.Object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Value(target, getter, setter, endValue, Lerps.Float, duration);
        }

        // Tweens one axis (0 = x, 1 = y, 2 = z) of a vector member; each step keeps the other two as they are then.
        static Tweener Axis(UnityEngine.Object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, int axis, float endValue,
            float duration)
        {
            return Float(target, () =>
            {
                Vector3 p = getter();
                return axis == 0 ? p.x : axis == 1 ? p.y : p.z;
            }, v =>
            {
                Vector3 p = getter();
                setter(new Vector3(axis == 0 ? v : p.x, axis == 1 ? v : p.y, axis == 2 ? v : p.z));
            }, endValue, duration);
        }

        // Tweens the alpha of a colour member; each step keeps its red, green and blue as they are then.
        static Tweener Alpha(UnityEngine.Object target, DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return Float(target, () => getter().a, v =>
            {
                Color c = getter();
                setter(new Color(c.r, c.g, c.b, v));
            }, endValue, duration);
        }

        // ---- Transform ----

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return Value(target, () => target.position, v => target.position = v, endValue, Lerps.V3, duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.position, v => target.position = v, 0, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.localPosition, v => target.localPosition = v, 1, endValue, duration);
        }

        /// <summary>Moves by the given amount, adding its change to the live position so it blends with other moves.</summary>
        public static Tweener DOBlendableMoveBy(this Transform target, Vector3 byValue, float duration)
        {
            return DOTween.Add(new BlendTweener<Vector3>(() => target.position, v => target.position = v,
                () => byValue, Lerps.AddScaled), duration, target);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Value(target, () => target.localScale, v => target.localScale = v, endValue, Lerps.V3, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.localScale, v => target.localScale = v, 0, endValue, duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.localScale, v => target.localScale = v, 1, endValue, duration);
        }

        public static Tweener DOScaleZ(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.localScale, v => target.localScale = v, 2, endValue, duration);
        }

        /// <summary>
        /// Punches localPosition toward punch and back: vibrato half-swings that die out over the duration
        /// (swings past the start are scaled by elasticity, 0..1); it ends exactly at the start position.
        /// </summary>
        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            float el = Mathf.Clamp01(elasticity);
            int vib = Math.Max(1, vibrato);
            return DOTween.Add(new OffsetTweener(() => target.localPosition, v => target.localPosition = v, t =>
            {
                float s = (float)Math.Sin(Math.PI * vib * t) * (1f - t);
                if (s < 0f) s *= el;
                return new Vector3(punch.x * s, punch.y * s, punch.z * s);
            }, false, false), duration, target);
        }

        /// <summary>Shakes localPosition up to strength on each axis; the shake dies out and ends where it began.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool snapping)
        {
            return Shake(target, target, duration, strength, vibrato, randomness, snapping);
        }

        // ---- Camera ----

        public static Tweener DOShakePosition(this Camera target, float duration, float strength, int vibrato, float randomness)
        {
            return Shake(target, target.transform, duration, new Vector3(strength, strength, 0f), vibrato, randomness, false);
        }

        public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
        {
            return Float(target, () => target.orthographicSize, v => target.orthographicSize = v, endValue, duration);
        }

        /// <summary>
        /// Deterministic shake: each axis swings vibrato times, the axes out of phase by randomness degrees,
        /// fading to zero; the offset changes are added to the live position, so shakes and camera follows mix.
        /// </summary>
        static Tweener Shake(UnityEngine.Object target, Transform tr, float duration, Vector3 strength, int vibrato,
            float randomness, bool snapping)
        {
            int vib = Math.Max(1, vibrato);
            double phase = randomness * Math.PI / 180.0;
            return DOTween.Add(new OffsetTweener(() => tr.localPosition, v => tr.localPosition = v, t =>
            {
                double a = Math.PI * vib * t;
                float fade = 1f - t;
                return new Vector3(strength.x * fade * (float)Math.Sin(a),
                    strength.y * fade * (float)Math.Sin(a + phase),
                    strength.z * fade * (float)Math.Sin(a + 2 * phase));
            }, true, snapping), duration, target);
        }

        // ---- RectTransform ----

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            return Value(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, Lerps.V2, duration);
        }

        // ---- colours and alpha ----

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return Alpha(target, () => target.color, c => target.color = c, endValue, duration);
        }

        /// <summary>Blendable colour tween: adds its change bit by bit, so other colour changes mix in.</summary>
        public static Tweener DOBlendableColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return DOTween.Add(new BlendTweener<Color>(() => target.color, v => target.color = v, () =>
            {
                Color c = target.color;
                return new Color(endValue.r - c.r, endValue.g - c.g, endValue.b - c.b, endValue.a - c.a);
            }, Lerps.AddScaled), duration, target);
        }

        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            return Alpha(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOFade(this Text target, float endValue, float duration)
        {
            return Alpha(target, () => target.color, c => target.color = c, endValue, duration);
        }

        // ---- audio ----

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            return Float(target, () => target.volume, v => target.volume = v, endValue, duration);
        }
    }
}
