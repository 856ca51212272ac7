// Stand-in for the engine's Instantiate: clones a GameObject hierarchy with its components. Fields are copied the way
// the engine serializes them (public or [SerializeField] fields of the game's classes; every field of the engine's own
// classes), with references that point inside the source hierarchy remapped to the clone's objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const int MaxDepth = 10;

        sealed class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        // The clone is placed at pos/rot: in the world under a parent, else as its local pose.
        internal static Object Clone(Object original, Transform parent, Vector3 pos, Quaternion rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = Object.GameObjectOf(original);
            Component srcComp = original as Component;

            Dictionary<object, object> map = new Dictionary<object, object>(new RefComparer());
            if ((object)srcGo == null)
            {
                Object copy = (Object)CreateInstance(original.GetType());
                map[original] = copy;
                CopyFields(original, copy, original.GetType(), map, 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            List<GameObject> all = new List<GameObject>();
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(srcGo, map, all, pairs);
            root.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                Behaviour sb = p.Key as Behaviour;
                if ((object)sb != null) ((Behaviour)p.Value).m_Enabled = sb.m_Enabled;
                CopyFields(p.Key, p.Value, p.Key.GetType(), map, 0);
            }

            Transform rt = root.transform;
            if ((object)parent != null && parent != null)
            {
                rt.m_Parent = parent;
                parent.m_Children.Add(rt);
                root.m_IsAsset = parent.gameObject.m_IsAsset;
                foreach (GameObject go in all) go.m_IsAsset = root.m_IsAsset;
                rt.position = pos;
                rt.rotation = rot;
            }
            else { rt.localPosition = pos; rt.localRotation = rot; }

            EngineLoop.TreeAdded(root, all);
            if ((object)srcComp != null) return (Object)map[srcComp];
            return root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<GameObject> all, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(src.name, true);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            map[src] = go;
            all.Add(go);
            foreach (Component c in src.m_Components)
            {
                if (c.m_Destroyed) continue;
                Component copy = (Component)CreateInstance(c.GetType());
                copy.m_GameObject = go;
                go.m_Components.Add(copy);
                map[c] = copy;
                Transform t = c as Transform;
                if ((object)t != null)
                {
                    go.m_Transform = (Transform)copy;
                    go.m_Transform.CopyLocalFrom(t);
                }
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in src.transform.m_Children)
            {
                if (child.m_Destroyed || child.gameObject.m_Destroyed) continue;
                GameObject childCopy = CloneTree(child.gameObject, map, all, pairs);
                childCopy.transform.m_Parent = go.transform;
                go.transform.m_Children.Add(childCopy.transform);
            }
            return go;
        }

        static object CreateInstance(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
        }

        static bool IsStop(Type t)
        {
            return t == null || t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(Transform);
        }

        // Fields the engine would serialize on a game class.
        static bool IsSerializedField(FieldInfo f)
        {
            return SerializedDefaults.IsSerializedField(f) && IsSerializableType(f.FieldType, 0);
        }

        static bool IsSerializableType(Type ft, int depth)
        {
            if (depth > 3) return false;
            if (ft.IsPrimitive || ft.IsEnum || ft == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(ft)) return true;
            if (typeof(Delegate).IsAssignableFrom(ft)) return false;
            // This check passes every value type, whereas Unity serializes a custom struct only
            // when it carries [Serializable].
            if (ft.IsValueType) return true;
            // Element types are checked recursively, so a jagged array or a List of Lists passes
            // here, unlike Unity, which serializes neither kind of nested container.
            if (ft.IsArray) return ft.GetArrayRank() == 1 && IsSerializableType(ft.GetElementType(), depth + 1);
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(ft.GetGenericArguments()[0], depth + 1);
            if (ft.IsAbstract || ft.IsInterface || ft == typeof(object) || SerializedDefaults.IsSystemType(ft)) return false;
            return SerializedDefaults.IsMarkedSerializable(ft) || SerializedDefaults.IsEngineType(ft);
        }

        static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
        {
            for (Type t = type; !IsStop(t); t = t.BaseType)
            {
                bool engine = SerializedDefaults.IsEngineType(t);
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsLiteral) continue;
                    if (!engine && !IsSerializedField(f)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), engine, map, depth));
                }
            }
        }

        static object CopyValue(object v, bool engine, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            Object uo = v as Object;
            if ((object)uo != null)
            {
                object mapped;
                return map.TryGetValue(uo, out mapped) ? mapped : uo;
            }
            Type vt = v.GetType();
            Delegate call = v as Delegate;
            object copyTarget;
            // An event's listener on an object of the cloned hierarchy calls its copy, as the engine's persistent calls do.
            if (call != null && call.Target is Object && map.TryGetValue(call.Target, out copyTarget))
                return Delegate.CreateDelegate(call.GetType(), copyTarget, call.Method);
            if (vt.IsValueType || v is string || v is Delegate || v is Type || v is MemberInfo) return v;
            object done;
            // A plain object reached again through another field gets the copy made the first
            // time, so shared references and cycles between game-class objects survive the clone
            // here. Unity serializes plain [Serializable] classes by value, so after its
            // Instantiate two fields that shared one instance hold separate copies.
            if (map.TryGetValue(v, out done)) return done;
            if (depth >= MaxDepth) return engine ? v : null;

            Array arr = v as Array;
            if (arr != null)
            {
                if (arr.Rank != 1) return engine ? v : null;
                Array copy = Array.CreateInstance(vt.GetElementType(), arr.Length);
                map[v] = copy;
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), engine, map, depth + 1), i);
                return copy;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(vt);
                map[v] = list;
                foreach (object item in (IList)v) list.Add(CopyValue(item, engine, map, depth + 1));
                return list;
            }
            if (engine)
            {
                IDictionary dict = v as IDictionary;
                if (dict != null && vt.GetConstructor(Type.EmptyTypes) != null)
                {
                    IDictionary copy = (IDictionary)Activator.CreateInstance(vt);
                    map[v] = copy;
                    foreach (DictionaryEntry e in dict) copy[CopyValue(e.Key, true, map, depth + 1)] = CopyValue(e.Value, true, map, depth + 1);
                    return copy;
                }
                if (!SerializedDefaults.IsEngineType(vt)
                    && (!SerializedDefaults.IsMarkedSerializable(vt) || SerializedDefaults.IsSystemType(vt))) return v;
            }
            else if (!SerializedDefaults.IsMarkedSerializable(vt) || SerializedDefaults.IsSystemType(vt) || vt.IsAbstract)
            {
                return null;
            }
            object inst = CreateInstance(vt);
            map[v] = inst;
            CopyFields(v, inst, vt, map, depth + 1);
            return inst;
        }
    }
}
