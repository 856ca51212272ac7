// Stand-in for the engine's coroutine types (Coroutine, YieldInstruction, WaitForSeconds, WaitForEndOfFrame) and the
// scheduler that resumes them from EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each Coroutine keeps a stack of enumerators, so a yielded IEnumerator runs in place inside
    /// its parent, and it records what its last yield waits for. Coroutines.RunPhase takes a
    /// snapshot of the running list, advances each ready coroutine and drops finished ones;
    /// EngineLoop runs it once after Update and once at end of frame. When a coroutine finishes,
    /// Finish resumes the coroutines waiting on it at once. One stopped by setting m_Done is only
    /// noticed by its waiters at the next non-end-of-frame phase. Invokes fires due timers from a
    /// snapshot in the same way and moves a repeating timer on by its rate, so each timer fires at
    /// most once per phase.
    /// </summary>
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        enum Wait { None, Frame, Seconds, EndOfFrame, Routine }

        internal readonly MonoBehaviour m_Owner;
        internal readonly string m_MethodName;
        internal bool m_Done;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        readonly List<Coroutine> m_Waiters = new List<Coroutine>();
        Wait m_Wait;
        double m_Until;
        int m_YieldFrame;
        Coroutine m_WaitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }

        internal bool IsReady(bool endOfFrame)
        {
            if (m_Done) return false;
            if (m_Wait == Wait.EndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            bool nextFrame = m_YieldFrame < Time.frameCount;
            switch (m_Wait)
            {
                case Wait.Frame: return nextFrame;
                case Wait.Seconds: return nextFrame && Time.TimeD + Time.Tolerance >= m_Until;
                case Wait.Routine: return m_WaitFor.m_Done;
            }
            return false;
        }

        // Runs the routine until its next yield (nested enumerators run in place).
        internal void Advance()
        {
            while (!m_Done)
            {
                if (m_Owner.m_Destroyed) { m_Done = true; return; }
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish();
                    return;
                }
                if (m_Done) return;
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) { Finish(); return; }
                    continue;
                }
                object y = top.Current;
                m_YieldFrame = Time.frameCount;
                if (y == null) { m_Wait = Wait.Frame; return; }
                WaitForSeconds ws = y as WaitForSeconds;
                if (ws != null) { m_Wait = Wait.Seconds; m_Until = Time.TimeD + ws.m_Seconds; return; }
                if (y is WaitForEndOfFrame) { m_Wait = Wait.EndOfFrame; return; }
                Coroutine co = y as Coroutine;
                if (co != null)
                {
                    if (co.m_Done) { m_Wait = Wait.Frame; return; }
                    m_Wait = Wait.Routine;
                    m_WaitFor = co;
                    co.m_Waiters.Add(this);
                    return;
                }
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { m_Stack.Push(nested); continue; }
                m_Wait = Wait.Frame;   // anything else waits one frame
                return;
            }
        }

        void Finish()
        {
            m_Done = true;
            Coroutine[] waiters = m_Waiters.ToArray();
            m_Waiters.Clear();
            foreach (Coroutine w in waiters)
            {
                if (!w.m_Done && w.m_Wait == Wait.Routine && w.m_WaitFor == this)
                {
                    w.m_Wait = Wait.None;
                    w.m_WaitFor = null;
                    w.Advance();
                }
            }
        }
    }

    // The list of running coroutines, resumed by EngineLoop.
    internal static class Coroutines
    {
        static readonly List<Coroutine> s_All = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine(owner, routine, methodName);
            s_All.Add(c);
            c.Advance();
            return c;
        }

        internal static void RunPhase(bool endOfFrame)
        {
            Coroutine[] snapshot = s_All.ToArray();
            foreach (Coroutine c in snapshot)
            {
                if (c.IsReady(endOfFrame)) c.Advance();
            }
            s_All.RemoveAll(c => c.m_Done);
        }

        internal static void Stop(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && routine.m_Owner == (object)owner) routine.m_Done = true;
        }

        internal static void Stop(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine c in s_All)
                if (c.m_Owner == (object)owner && c.m_MethodName == methodName) c.m_Done = true;
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_All)
                if (c.m_Owner == (object)owner) c.m_Done = true;
        }

        internal static void Clear()
        {
            foreach (Coroutine c in s_All) c.m_Done = true;
            s_All.Clear();
        }
    }

    // Invoke / InvokeRepeating timers (scaled time), fired by EngineLoop.
    internal static class Invokes
    {
        sealed class Entry
        {
            public MonoBehaviour Owner;
            public string Method;
            public double Due;
            public float Rate;
            public bool Cancelled;
        }

        static readonly List<Entry> s_All = new List<Entry>();

        internal static void Add(MonoBehaviour owner, string method, float delay, float rate)
        {
            if (owner.m_Destroyed) return;
            s_All.Add(new Entry { Owner = owner, Method = method, Due = Time.TimeD + Math.Max(0f, delay), Rate = rate });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            foreach (Entry e in s_All)
                if (e.Owner == (object)owner && (method == null || e.Method == method)) e.Cancelled = true;
            s_All.RemoveAll(e => e.Cancelled);
        }

        internal static bool Has(MonoBehaviour owner, string method)
        {
            return s_All.Exists(e => !e.Cancelled && e.Owner == (object)owner && e.Method == method);
        }

        internal static void RunPhase()
        {
            Entry[] snapshot = s_All.ToArray();
            foreach (Entry e in snapshot)
            {
                if (e.Cancelled) continue;
                if (e.Owner.m_Destroyed) { e.Cancelled = true; continue; }
                if (Time.TimeD + Time.Tolerance < e.Due) continue;
                if (e.Rate > 0f) e.Due += e.Rate;
                else e.Cancelled = true;
                Messages.CallByName(e.Owner, e.Method);
            }
            s_All.RemoveAll(e => e.Cancelled);
        }

        internal static void Clear() { s_All.Clear(); }
    }
}
