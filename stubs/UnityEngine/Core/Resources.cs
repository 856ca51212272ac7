// Stand-in for the engine's UnityEngine.Resources: assets the host registers by path; a missing one is a blank
// placeholder of the requested type (art, audio, prefabs), the same object for the same path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Object> s_Placeholders = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        // Stand-in only: what Resources.Load(path) returns. A GameObject (or a component's object) becomes a prefab
        // asset (see EngineLoop.MakePrefab). Paths are matched without case, as the engine does.
        public static void Register(string path, Object asset)
        {
            GameObject go = Object.GameObjectOf(asset);
            if ((object)go != null) EngineLoop.MakePrefab(go);
            s_Assets[Normalize(path)] = asset;
        }

        internal static void ResetPlaceholders() { s_Placeholders.Clear(); }

        static string Normalize(string path) { return (path ?? "").Replace('\\', '/').Trim('/'); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = Normalize(path);
            Object asset;
            if (s_Assets.TryGetValue(key, out asset) && asset != null)
            {
                Object typed = AsType(asset, systemTypeInstance);
                if (typed != null) return typed;
            }
            if (systemTypeInstance == typeof(Object)) return null;
            string pkey = systemTypeInstance.FullName + ":" + key;
            if (s_Placeholders.TryGetValue(pkey, out asset) && asset != null) return asset;
            asset = Placeholder(key, systemTypeInstance);
            if (asset != null) s_Placeholders[pkey] = asset;
            return asset;
        }

        static Object AsType(Object asset, Type type)
        {
            if (type.IsInstanceOfType(asset)) return asset;
            GameObject go = Object.GameObjectOf(asset);
            if ((object)go != null && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }

        static Object Placeholder(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                GameObject go = EngineLoop.NewPrefab(name);
                if (type == typeof(GameObject)) return go;
                return go.AddComponent(type);
            }
            if (type.IsAbstract) return null;
            Object o;
            try { o = (Object)Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { return null; }
            o.name = name;
            return o;
        }
    }
}
