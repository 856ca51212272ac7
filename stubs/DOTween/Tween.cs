// Stand-in for DOTween's DG.Tweening.Tween: the timing core (delay, loops, callbacks, play state) shared by
// tweeners and sequences. Driven by the stand-in player loop through DOTween's manager.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal const float Eps = 1e-5f;

        // settings
        internal float delay;
        internal float duration;          // one loop
        internal int loops = 1;           // -1: infinite
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool isIndependentUpdate;
        internal bool autoKill = true;
        internal UnityEngine.Object target;
        internal bool hasTarget;
        internal Sequence parent;
        internal TweenCallback onUpdate, onStepComplete, onComplete;

        // state
        internal bool active = true;      // false once killed
        internal bool playing = true;     // tweens play as soon as they are made
        internal bool started;            // start values taken
        internal bool complete;
        internal float elapsed;           // time since the delay began
        internal int completedLoops;

        internal Tween() { }

        /// <summary>Delay plus every loop (infinite for infinite loops).</summary>
        internal float FullDuration
        {
            get { return loops < 0 ? float.PositiveInfinity : delay + duration * loops; }
        }

        /// <summary>Takes the start values when the delay is over.</summary>
        internal abstract void Startup();

        /// <summary>Applies the values at position (0..duration) of loop loopIndex.</summary>
        internal abstract void ApplyLoop(int loopIndex, float position);

        public bool IsPlaying()
        {
            return active && playing && !complete;
        }

        public Tween Play()
        {
            if (active) playing = true;
            return this;
        }

        internal void Pause()
        {
            playing = false;
        }

        /// <summary>Jumps to the end (OnUpdate, OnStepComplete and OnComplete fire). Infinite loops are left as they are.</summary>
        public void Complete()
        {
            if (!active || complete || loops < 0) return;
            Goto(FullDuration);
        }

        /// <summary>Stops the tween for good; with complete true it is first sent to its end.</summary>
        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete) Complete();
            Sequence seq = this as Sequence;
            if (seq != null) seq.KillChildren();
            active = false;
            playing = false;
        }

        /// <summary>Moves the tween to time (delay included) and fires the callbacks that this crosses.</summary>
        internal void Goto(float time)
        {
            if (!active) return;
            if (time < 0f) time = 0f;
            elapsed = time;
            if (time + Eps < delay) return;
            if (!started)
            {
                started = true;
                Startup();
                if (!active) return;
            }

            float inner = Math.Max(0f, time - delay);
            int loopsDone;
            float pos;
            bool finished;
            if (duration <= 0f)
            {
                finished = true;
                loopsDone = Math.Max(loops, 1);
                pos = 0f;
            }
            else
            {
                double done = Math.Floor((inner + Eps * Math.Max(1f, duration)) / duration);
                loopsDone = done > int.MaxValue ? int.MaxValue : (int)done;
                if (loops >= 0 && loopsDone >= loops)
                {
                    loopsDone = loops;
                    finished = true;
                    pos = duration;
                }
                else
                {
                    finished = false;
                    pos = Math.Min(duration, Math.Max(0f, inner - loopsDone * duration));
                }
            }

            if (finished) ApplyLoop(loopsDone - 1, duration);
            else ApplyLoop(loopsDone, pos);
            if (!active) return;
            if (onUpdate != null) { onUpdate(); if (!active) return; }

            if (loopsDone < completedLoops)
            {
                completedLoops = loopsDone;
                complete = false;
            }
            while (completedLoops < loopsDone)
            {
                completedLoops++;
                if (onStepComplete != null) { onStepComplete(); if (!active) return; }
            }

            if (!finished)
            {
                complete = false;
                return;
            }
            if (complete) return;
            complete = true;
            if (onComplete != null) { onComplete(); if (!active) return; }
            if (autoKill && parent == null) Kill();
        }
    }
}
