// Stand-in for the engine's UnityEngine.Events (UnityAction, UnityEventBase, UnityEvent, UnityEvent<T0>, UnityEvent<T0,T1>): listener lists invoked in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// Holds the listeners added at run time. Invoke calls a snapshot, so a listener may add or
    /// remove listeners while the event runs; an exception in a listener reaches the caller.
    /// </summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        private List<Delegate> listeners;

        protected void AddDelegate(Delegate call)
        {
            if (call == null)
                return;
            if (listeners == null)
                listeners = new List<Delegate>();
            listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            if (listeners != null)
                listeners.Clear();
        }

        protected Delegate[] Snapshot()
        {
            return listeners == null ? new Delegate[0] : listeners.ToArray();
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddDelegate(call); }

        public void Invoke()
        {
            foreach (Delegate d in Snapshot())
                ((UnityAction)d)();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddDelegate(call); }

        public void Invoke(T0 arg0)
        {
            foreach (Delegate d in Snapshot())
                ((UnityAction<T0>)d)(arg0);
        }
    }

    /// <summary>The game only declares fields of this type: no listener is ever added or invoked.</summary>
    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
    }
}
