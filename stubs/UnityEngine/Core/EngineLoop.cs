// Stand-in for the engine's player loop (not engine API): the host steps frames; this runs the MonoBehaviour
// lifecycle, coroutines, Invoke timers, deferred Destroy, and keeps the lists of live objects.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Drives frames for a host that calls Step. Time advances; each live behaviour not yet started
    /// gets Start; then come Update, coroutines and timers, LateUpdate, end-of-frame coroutines and
    /// any destroys that are due. After that, destroyed behaviours and assets are pruned from the
    /// lists. While BeginBuild calls are nested, added components are parked in a deferred list.
    /// They are woken, if still alive and active, only when the outermost EndBuild runs. Destroying
    /// an object gathers its whole subtree and calls DoDisable on its scripts, then OnDestroy on
    /// the awoken ones; it then marks everything destroyed and stops its coroutines and timers.
    /// Reset tears down every root this way, clears all lists and raises OnReset.
    /// </summary>
    public static class EngineLoop
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();       // live (non-asset) objects, creation order
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Component> s_Deferred = new List<Component>();       // added while a scene was being built
        static readonly List<KeyValuePair<Object, double>> s_PendingDestroy = new List<KeyValuePair<Object, double>>();
        static readonly Stack<int> s_BuildScenes = new Stack<int>();

        // Raised each frame after Update (tweens, observables, agents ...).
        public static event Action OnUpdate;
        // Raised each frame after LateUpdate.
        public static event Action OnLateUpdate;
        // Raised by Reset so libraries clear their static state.
        public static event Action OnReset;

        // Set when the game called Application.Quit: the host should stop.
        public static bool QuitRequested { get; internal set; }

        // One frame: Time advances, Start, Update, OnUpdate, coroutines and Invoke timers,
        // LateUpdate, OnLateUpdate, end-of-frame coroutines, deferred Destroy.
        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            RunStarts();
            RunUpdates("Update");
            Raise(OnUpdate);
            Coroutines.RunPhase(false);
            Invokes.RunPhase();
            RunUpdates("LateUpdate");
            Raise(OnLateUpdate);
            Coroutines.RunPhase(true);
            RunDestroys();
            s_Behaviours.RemoveAll(mb => mb.m_Destroyed || mb.m_GameObject.m_IsAsset);
            s_Objects.RemoveAll(go => go.m_Destroyed || go.m_IsAsset);
        }

        // Destroys every object, forgets the loaded scenes, puts Time back to 0 (for tests). Registered scenes and
        // registered Resources stay.
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.m_Destroyed && (object)go.transform.parent == null) DestroyNow(go);
            }
            foreach (GameObject go in s_Objects) go.m_Destroyed = true;
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_Deferred.Clear();
            s_PendingDestroy.Clear();
            s_BuildScenes.Clear();
            Coroutines.Clear();
            Invokes.Clear();
            Time.Reset();
            global::UnityEngine.SceneManagement.SceneManager.ResetLoaded();
            Resources.ResetPlaceholders();
            QuitRequested = false;
            Raise(OnReset);
        }

        // OnApplicationQuit to every live script, then PlayerPrefs.Save().
        public static void Quit()
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (IsRunning(mb)) Messages.CallLifecycle(mb, "OnApplicationQuit");
            }
            PlayerPrefs.Save();
        }

        // OnApplicationPause(paused) to every live script, as the engine does when the app goes to / comes back from the background.
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (IsRunning(mb)) Messages.CallLifecycle(mb, "OnApplicationPause", paused);
            }
        }

        // A prefab asset: an object that is not in the scene (no lifecycle, not found by Find, survives scene loads).
        // Components may be added to it freely; Instantiate makes live clones.
        public static GameObject NewPrefab(string name)
        {
            GameObject go = new GameObject(name, true);
            Transform t = new Transform();
            go.AttachComponent(t);
            go.m_Transform = t;
            go.m_IsAsset = true;
            return go;
        }

        // Turns an object built in the scene into a prefab asset (see NewPrefab). Build it inactive (or via NewPrefab)
        // if its scripts must not wake up.
        public static void MakePrefab(GameObject go)
        {
            if (go == null) return;
            if ((object)go.transform.parent != null) go.transform.SetParent(null, true);
            if (!go.m_IsAsset) SetAssetFlag(go, true);
        }

        static bool IsRunning(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && !mb.m_GameObject.m_IsAsset && mb.m_GameObject.activeInHierarchy;
        }

        static void Raise(Action handlers)
        {
            if (handlers == null) return;
            foreach (Delegate d in handlers.GetInvocationList())
            {
                try { ((Action)d)(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        static void RunStarts()
        {
            for (int i = 0; i < s_Behaviours.Count; i++)
            {
                MonoBehaviour mb = s_Behaviours[i];
                if (mb.m_Live && !mb.m_Started && !mb.m_Destroyed)
                {
                    mb.m_Started = true;
                    Messages.CallLifecycle(mb, "Start");
                }
            }
        }

        static void RunUpdates(string method)
        {
            int count = s_Behaviours.Count;
            for (int i = 0; i < count; i++)
            {
                MonoBehaviour mb = s_Behaviours[i];
                if (mb.m_Live && mb.m_Started && !mb.m_Destroyed) Messages.CallLifecycle(mb, method);
            }
        }

        // ---- Registration ----

        internal static void RegisterGameObject(GameObject go)
        {
            if (!go.m_IsAsset) s_Objects.Add(go);
        }

        internal static void RegisterComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null && !c.m_GameObject.m_IsAsset) s_Behaviours.Add(mb);
        }

        // AddComponent: wake at once if the object is active (or when the scene being built is complete).
        internal static void ComponentAdded(Component c)
        {
            GameObject go = c.m_GameObject;
            if (go.m_IsAsset) return;
            if (s_BuildScenes.Count > 0)
            {
                c.m_PendingBuild = true;
                s_Deferred.Add(c);
            }
            else if (go.activeInHierarchy) c.ActivateComponent();
        }

        // Instantiate: wake a freshly cloned tree.
        internal static void TreeAdded(GameObject root, List<GameObject> all)
        {
            foreach (GameObject go in all)
            {
                RegisterGameObject(go);
                foreach (Component c in go.m_Components) RegisterComponent(c);
            }
            if (root.m_IsAsset) return;
            if (s_BuildScenes.Count > 0)
            {
                foreach (GameObject go in all)
                    foreach (Component c in go.m_Components) { c.m_PendingBuild = true; s_Deferred.Add(c); }
            }
            else if (root.activeInHierarchy) root.ActivateTree();
        }

        internal static void SetAssetFlag(GameObject go, bool asset)
        {
            if (asset && !go.m_IsAsset) go.DeactivateTree();
            SetAssetFlagTree(go, asset);
        }

        static void SetAssetFlagTree(GameObject go, bool asset)
        {
            if (go.m_IsAsset != asset)
            {
                go.m_IsAsset = asset;
                if (asset) s_Objects.Remove(go);
                else
                {
                    s_Objects.Add(go);
                    foreach (Component c in go.m_Components) RegisterComponent(c);
                }
            }
            foreach (Transform child in go.transform.m_Children) SetAssetFlagTree(child.gameObject, asset);
        }

        // While a scene is built, Awake/OnEnable wait until the build is complete (as when the engine loads a scene).
        internal static void BeginBuild(int sceneHandle) { s_BuildScenes.Push(sceneHandle); }

        internal static void EndBuild()
        {
            s_BuildScenes.Pop();
            if (s_BuildScenes.Count > 0) return;
            Component[] list = s_Deferred.ToArray();
            s_Deferred.Clear();
            foreach (Component c in list) c.m_PendingBuild = false;
            foreach (Component c in list)
            {
                if (!c.m_Destroyed && !c.m_GameObject.m_Destroyed && c.m_GameObject.activeInHierarchy) c.ActivateComponent();
            }
        }

        internal static GameObject[] LiveObjects()
        {
            List<GameObject> list = new List<GameObject>(s_Objects.Count);
            foreach (GameObject go in s_Objects)
                if (!go.m_Destroyed && !go.m_IsAsset) list.Add(go);
            return list.ToArray();
        }

        internal static int RootIndex(GameObject go)
        {
            int i = 0;
            foreach (GameObject o in s_Objects)
            {
                if (o.m_Destroyed || (object)o.transform.m_Parent != null) continue;
                if ((object)o == go) return i;
                i++;
            }
            return -1;
        }

        internal static Object[] FindObjects(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                else
                {
                    foreach (Component c in go.m_Components)
                        if (!c.m_Destroyed && type.IsInstanceOfType(c)) found.Add(c);
                }
            }
            return found.ToArray();
        }

        // Roots of the live objects that a Single scene load destroys.
        internal static GameObject[] RootsToUnload()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Destroyed || go.m_IsAsset || (object)go.transform.m_Parent != null || go.m_DontDestroyOnLoad) continue;
                list.Add(go);
            }
            return list.ToArray();
        }

        // ---- Destroy ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, double>(obj, delay > 0f ? Time.TimeD + delay : -1.0));
        }

        static void RunDestroys()
        {
            if (s_PendingDestroy.Count == 0) return;
            KeyValuePair<Object, double>[] snapshot = s_PendingDestroy.ToArray();
            s_PendingDestroy.Clear();
            foreach (KeyValuePair<Object, double> p in snapshot)
            {
                if (p.Value < 0.0 || Time.TimeD + Time.Tolerance >= p.Value) DestroyNow(p.Key);
                else s_PendingDestroy.Add(p);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if ((object)go != null) { DestroyGameObject(go); return; }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            Component c = obj as Component;
            if ((object)c != null) { DestroyComponent(c); return; }
            obj.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if ((object)mb != null && !mb.m_Destroyed) mb.DoDisable();
                }
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if ((object)mb != null && !mb.m_Destroyed && mb.m_Awoken) Messages.CallLifecycle(mb, "OnDestroy");
                }
            foreach (GameObject go in tree)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components)
                {
                    c.m_Destroyed = true;
                    MonoBehaviour mb = c as MonoBehaviour;
                    if ((object)mb != null)
                    {
                        mb.m_Live = false;
                        Coroutines.StopAll(mb);
                        Invokes.Cancel(mb, null);
                    }
                }
            }
            Transform p = root.transform.m_Parent;
            if ((object)p != null) p.m_Children.Remove(root.transform);
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            if (go.m_Destroyed) return;
            into.Add(go);
            foreach (Transform child in go.transform.m_Children.ToArray()) Collect(child.gameObject, into);
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null)
            {
                mb.DoDisable();
                if (mb.m_Awoken && !mb.m_Destroyed) Messages.CallLifecycle(mb, "OnDestroy");
                Coroutines.StopAll(mb);
                Invokes.Cancel(mb, null);
                mb.m_Live = false;
            }
            c.m_Destroyed = true;
            if ((object)c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
        }
    }
}
