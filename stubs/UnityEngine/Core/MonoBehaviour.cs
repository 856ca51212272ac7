// Stand-in for the engine's UnityEngine.MonoBehaviour (no renderer): lifecycle messages called by name, coroutines,
// Invoke/InvokeRepeating by method name, driven by EngineLoop.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;     // Awake has been called
        internal bool m_Live;       // OnEnable called and OnDisable not since: the script runs
        internal bool m_Started;    // Start has been called

        /// <summary>
        /// Creating a script with new gives no warning in this stub, unlike Unity, which warns that
        /// a MonoBehaviour must be added with AddComponent.
        /// </summary>
        public MonoBehaviour() { }

        // ---- Lifecycle (called by the player loop) ----

        internal override void ActivateComponent()
        {
            if (m_Destroyed || m_PendingBuild || m_GameObject.m_IsAsset || !m_GameObject.activeInHierarchy) return;
            if (!m_Awoken)
            {
                m_Awoken = true;
                Messages.CallLifecycle(this, "Awake");
            }
            if (m_Enabled && !m_Destroyed && m_GameObject.activeInHierarchy) DoEnable();
        }

        internal override void OnEnabledChanged()
        {
            if (m_Destroyed) return;
            if (m_Enabled)
            {
                if (m_Awoken && !m_PendingBuild && !m_GameObject.m_IsAsset && m_GameObject.activeInHierarchy) DoEnable();
            }
            else DoDisable();
        }

        internal void DoEnable()
        {
            if (m_Live) return;
            m_Live = true;
            Messages.CallLifecycle(this, "OnEnable");
        }

        internal void DoDisable()
        {
            if (!m_Live) return;
            m_Live = false;
            Messages.CallLifecycle(this, "OnDisable");
        }

        // ---- Coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
            if (!CanStartCoroutine()) return null;
            return Coroutines.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            if (!CanStartCoroutine()) return null;
            MethodInfo m = Messages.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null && value == null) m = Messages.FindMethod(GetType(), methodName, 1);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            IEnumerator routine;
            try { routine = (IEnumerator)m.Invoke(this, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
            if (routine == null) return null;
            return Coroutines.Start(this, routine, methodName);
        }

        bool CanStartCoroutine()
        {
            if (m_Destroyed || (object)m_GameObject == null) return false;
            if (!m_GameObject.activeInHierarchy || m_GameObject.m_IsAsset)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return false;
            }
            return true;
        }

        public void StopCoroutine(Coroutine routine) { Coroutines.Stop(this, routine); }
        public void StopCoroutine(string methodName) { Coroutines.Stop(this, methodName); }
        public void StopAllCoroutines() { Coroutines.StopAll(this); }

        // ---- Invoke ----

        public void Invoke(string methodName, float time) { Invokes.Add(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0f)
            {
                Debug.LogError("InvokeRepeating: repeat rate must be greater than zero. Used " + repeatRate);
                return;
            }
            Invokes.Add(this, methodName, time, repeatRate);
        }

        public void CancelInvoke() { Invokes.Cancel(this, null); }
        public void CancelInvoke(string methodName) { Invokes.Cancel(this, methodName); }
        public bool IsInvoking(string methodName) { return Invokes.Has(this, methodName); }
    }
}
