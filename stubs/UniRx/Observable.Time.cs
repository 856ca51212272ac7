// Stand-in for UniRx's Observable.Interval on the main-thread scheduler: ticks counted on the engine stand-in's
// player loop (UnityEngine.EngineLoop.OnUpdate) in scaled time (Time.deltaTime).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
    public static partial class Observable
    {
        /// <summary>Emits 0, 1, 2, ... each time <paramref name="period"/> of scaled game time has passed, at most once
        /// a frame (after the frame's Update). Never completes; a period of zero or less ticks every frame.</summary>
        public static IObservable<long> Interval(TimeSpan period)
        {
            return new AnonymousObservable<long>(o => new IntervalTimer(o, period.TotalSeconds));
        }
    }

    /// <summary>A timer on the player loop. Every live timer is dropped when the loop is Reset.</summary>
    internal sealed class IntervalTimer : IDisposable
    {
        // Allows float frame times that add up a hair under the period (50 x 0.02f) to still tick on time.
        const double Tolerance = 1e-5;
        static readonly HashSet<IntervalTimer> live = new HashSet<IntervalTimer>();
        static bool resetHooked;

        readonly IObserver<long> observer;
        readonly double period;
        readonly Action onUpdate;
        double elapsed;
        long count;
        bool disposed;

        public IntervalTimer(IObserver<long> observer, double period)
        {
            this.observer = observer;
            this.period = period;
            if (!resetHooked)
            {
                resetHooked = true;
                EngineLoop.OnReset += DisposeAll;
            }
            onUpdate = Tick;
            live.Add(this);
            EngineLoop.OnUpdate += onUpdate;
        }

        void Tick()
        {
            if (disposed) return;
            elapsed += Time.deltaTime;
            if (elapsed + Tolerance < period) return;
            elapsed = period > 0 ? Math.Max(0, elapsed - period) % period : 0;
            observer.OnNext(count++);
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            live.Remove(this);
            EngineLoop.OnUpdate -= onUpdate;
        }

        static void DisposeAll()
        {
            foreach (IntervalTimer t in new List<IntervalTimer>(live)) t.Dispose();
        }
    }
}
