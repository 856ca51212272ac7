// Stand-in for UniRx.Triggers' ObservableTriggerBase: the trigger components' common end. Its OnDestroy ends what the
// trigger feeds; as a safety net (the engine sends no OnDestroy to a script that never woke, e.g. on an object destroyed
// while inactive) live triggers are also checked after each frame's LateUpdate and on EngineLoop.Reset.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx.Triggers
{
    public abstract class ObservableTriggerBase : MonoBehaviour
    {
        static readonly HashSet<ObservableTriggerBase> live = new HashSet<ObservableTriggerBase>();
        static bool hooked;

        bool ended;

        protected ObservableTriggerBase()
        {
            if (!hooked)
            {
                hooked = true;
                EngineLoop.OnLateUpdate += EndDestroyed;
                EngineLoop.OnReset += EndAll;
            }
            live.Add(this);
        }

        void OnDestroy()
        {
            End();
        }

        void End()
        {
            if (ended) return;
            ended = true;
            live.Remove(this);
            RaiseOnCompletedOnDestroy();
        }

        /// <summary>Called once, when the object is destroyed.</summary>
        protected abstract void RaiseOnCompletedOnDestroy();

        static void EndDestroyed()
        {
            if (live.Count == 0) return;
            foreach (ObservableTriggerBase t in new List<ObservableTriggerBase>(live))
                if (t == null) t.End();
        }

        static void EndAll()
        {
            foreach (ObservableTriggerBase t in new List<ObservableTriggerBase>(live)) t.End();
        }
    }
}
