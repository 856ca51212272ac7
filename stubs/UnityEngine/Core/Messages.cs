// Stand-in for the engine's message dispatch: lifecycle methods, Invoke and SendMessage find script methods by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Cache = new Dictionary<(Type, string, int), MethodInfo>();

        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // The most derived method with that name and parameter count, private ones of base classes included.
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            MethodInfo found;
            if (s_Cache.TryGetValue(key, out found)) return found;
            found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == paramCount) { found = m; break; }
                }
                if (found != null) break;
            }
            s_Cache[key] = found;
            return found;
        }

        static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        // Awake, OnEnable, Start, Update, ... : no receiver is fine. Start may be a coroutine.
        internal static void CallLifecycle(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m != null) CallRunningRoutine(mb, m, name);
        }

        internal static void CallLifecycle(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 1);
            if (m != null) { Call(mb, m, new[] { arg }); return; }
            m = FindMethod(mb.GetType(), name, 0);
            if (m != null) Call(mb, m, null);
        }

        // Invoke(name, time): a parameterless method.
        internal static void CallByName(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
                return;
            }
            CallRunningRoutine(mb, m, name);
        }

        // Calls a parameterless method; one that returns an IEnumerator runs on as a coroutine (while the script lives
        // on an active object).
        static void CallRunningRoutine(MonoBehaviour mb, MethodInfo m, string name)
        {
            IEnumerator routine = Call(mb, m, null) as IEnumerator;
            if (routine != null && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) Coroutines.Start(mb, routine, name);
        }

        // SendMessage: every script on the object (enabled or not) that has the method; inactive objects get nothing.
        internal static bool Send(GameObject go, string name, object value)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return false;
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb == null || mb.m_Destroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), name, 1);
                object[] args = null;
                if (m != null)
                {
                    Type p = m.GetParameters()[0].ParameterType;
                    if (value == null ? (p.IsValueType && Nullable.GetUnderlyingType(p) == null) : !p.IsInstanceOfType(value)) m = null;
                    else args = new[] { value };
                }
                if (m == null) m = FindMethod(mb.GetType(), name, 0);
                if (m == null) continue;
                received = true;
                IEnumerator routine = Call(mb, m, m.GetParameters().Length == 0 ? null : args) as IEnumerator;
                if (routine != null && !mb.m_Destroyed && go.activeInHierarchy) Coroutines.Start(mb, routine, name);
            }
            return received;
        }
    }
}
