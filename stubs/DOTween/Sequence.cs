// Stand-in for DOTween's DG.Tweening.Sequence: tweens placed one after another on a timeline and driven by it.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        readonly List<Tween> children = new List<Tween>();
        readonly List<float> insertTimes = new List<float>();

        internal Sequence() { }

        /// <summary>Places t at the current end of the sequence; from then on the sequence drives it.</summary>
        public Sequence Append(Tween t)
        {
            if (t == null || !t.active || t.parent != null || t == this) return this;
            t.parent = this;
            float at = duration;
            children.Add(t);
            insertTimes.Add(at);
            float span = t.loops < 0 ? t.delay + t.duration : t.FullDuration;
            duration = Math.Max(duration, at + span);
            return this;
        }

        internal override void Startup() { }

        internal override void ApplyLoop(int loopIndex, float position)
        {
            for (int i = 0; i < children.Count; i++)
            {
                if (!active) return;
                Tween c = children[i];
                float local = position - insertTimes[i];
                if (local < -Eps || !c.active) continue;
                if (c.complete && local >= c.FullDuration) continue;
                c.Goto(Math.Min(Math.Max(local, 0f), c.FullDuration));
            }
        }

        internal void KillChildren()
        {
            foreach (Tween c in children) c.Kill();
        }
    }
}
