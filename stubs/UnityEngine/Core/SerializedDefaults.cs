// Stand-in for the engine's serializer on a scene object: a component added to an object gets, before Awake, what the
// engine's data would give the fields it serializes and the script left null (an empty array or list, a new instance
// of a [Serializable] class such as UnityEvent, filled the same way).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class SerializedDefaults
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const int MaxDepth = 7;   // the engine's serialization depth limit

        internal static void Fill(object target, int depth)
        {
            for (Type t = target.GetType(); t != null && t != typeof(object) && !IsEngineType(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (!IsSerializedField(f)) continue;
                    if (f.GetValue(target) != null) continue;
                    object value = Default(f.FieldType, depth);
                    if (value != null) f.SetValue(target, value);
                }
            }
        }

        // What the engine gives a null field of this type; null for a type it does not serialize.
        static object Default(Type ft, int depth)
        {
            if (depth >= MaxDepth) return null;
            if (ft.IsArray)
                return ft.GetArrayRank() == 1 && IsElement(ft.GetElementType()) ? Array.CreateInstance(ft.GetElementType(), 0) : null;
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                return IsElement(ft.GetGenericArguments()[0]) ? (IList)Activator.CreateInstance(ft) : null;
            if (!IsSerializableClass(ft)) return null;
            object instance = ft.GetConstructor(Flags & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(ft, true) : RuntimeHelpers.GetUninitializedObject(ft);
            Fill(instance, depth + 1);
            return instance;
        }

        // An array or list item the engine serializes (no nested arrays or lists).
        static bool IsElement(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.IsValueType && !t.IsGenericType) || IsSerializableClass(t);
        }

        // A plain [Serializable] class: not generic (the engine serializes no generic type but List<T>), not abstract,
        // not an engine object, not one of the runtime's own.
        static bool IsSerializableClass(Type t)
        {
            if (!t.IsClass || t.IsAbstract || t.IsGenericType || t.IsArray || typeof(Object).IsAssignableFrom(t)
                || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (IsSystemType(t)) return false;
            return IsMarkedSerializable(t);
        }

        // The rules below are the engine's for which fields it serializes; the cloner (Instantiate) copies by them too.

        // A field the engine serializes on a game class, by its declaration: public or [SerializeField], and not
        // readonly, const or [NonSerialized].
        internal static bool IsSerializedField(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        internal static bool IsMarkedSerializable(Type t) { return t.IsDefined(typeof(SerializableAttribute), false); }

        internal static bool IsEngineType(Type t) { return InNamespace(t, "UnityEngine"); }

        internal static bool IsSystemType(Type t) { return InNamespace(t, "System"); }

        static bool InNamespace(Type t, string root)
        {
            string ns = t.Namespace;
            return ns != null && (ns == root || ns.StartsWith(root + ".", StringComparison.Ordinal));
        }
    }
}
