// Stand-in for DOTween's DG.Tweening.DOTween: To, Sequence, and the manager that runs every tween from the
// stand-in player loop (UnityEngine.EngineLoop.OnUpdate; cleared on EngineLoop.OnReset).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static bool hooked;

        /// <summary>Tweens a float reached through getter and setter (for example Time.timeScale).</summary>
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new ValueTweener<float>(getter, setter, endValue, Lerps.Float), duration, null);
        }

        public static Sequence Sequence()
        {
            return Add(new Sequence(), 0f, null);
        }

        internal static T Add<T>(T t, float duration, UnityEngine.Object target) where T : Tween
        {
            Hook();
            t.duration = Math.Max(0f, duration);
            if (!ReferenceEquals(target, null))
            {
                t.target = target;
                t.hasTarget = true;
            }
            tweens.Add(t);
            return t;
        }

        static void Hook()
        {
            if (hooked) return;
            hooked = true;
            EngineLoop.OnUpdate += Update;
            EngineLoop.OnReset += Reset;
        }

        static void Reset()
        {
            foreach (Tween t in tweens.ToArray()) { t.active = false; t.playing = false; }
            tweens.Clear();
            EngineLoop.OnUpdate -= Update;
            EngineLoop.OnReset -= Reset;
            hooked = false;
        }

        static void Update()
        {
            float dt = Time.deltaTime, udt = Time.unscaledDeltaTime;
            // Tweens made by callbacks during this pass wait for the next frame.
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active || t.parent != null) continue;
                if (t.hasTarget && t.target == null)
                {
                    // the target was destroyed: the tween stops quietly
                    t.Kill();
                    continue;
                }
                if (!t.playing || t.complete) continue;
                try
                {
                    t.Goto(t.elapsed + (t.isIndependentUpdate ? udt : dt));
                }
                catch (Exception e)
                {
                    Debug.LogWarning("DOTween: a tween was killed after an error in it or its callbacks: " + e);
                    t.Kill();
                }
            }
            tweens.RemoveAll(t => !t.active || t.parent != null);
        }
    }
}
