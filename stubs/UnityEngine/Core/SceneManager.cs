// Stand-in for the engine's UnityEngine.SceneManagement (SceneManager, Scene, LoadSceneMode) and AsyncOperation:
// scenes are built by code the host registers under each scene name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            progress = 1f;
            isDone = true;
            Action<AsyncOperation> h = completed;
            if (h != null) h(this);
        }

        internal static AsyncOperation Done()
        {
            AsyncOperation op = new AsyncOperation();
            op.progress = 1f;
            op.isDone = true;
            return op;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        readonly int m_Handle;
        readonly string m_Name;
        readonly int m_BuildIndex;

        internal Scene(int handle, string name, int buildIndex) { m_Handle = handle; m_Name = name; m_BuildIndex = buildIndex; }

        public int handle { get { return m_Handle; } }
        public string name { get { return m_Name; } }
        public int buildIndex { get { return m_BuildIndex; } }
        public bool isLoaded { get { return m_Handle != 0 && SceneManager.IsLoaded(m_Handle); } }
        public bool IsValid() { return m_Handle != 0; }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in EngineLoop.LiveObjects())
            {
                if ((object)go.transform.parent != null) continue;
                if (go.scene.handle == m_Handle) list.Add(go);
            }
            return list.ToArray();
        }

        public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
        public bool Equals(Scene other) { return m_Handle == other.m_Handle; }
        public override bool Equals(object other) { return other is Scene && Equals((Scene)other); }
        public override int GetHashCode() { return m_Handle; }
        public override string ToString() { return m_Name ?? ""; }
    }

    public static class SceneManager
    {
        sealed class Entry
        {
            public string Name;
            public int BuildIndex;
            public Action Build;
        }

        sealed class Pending
        {
            public string Name;
            public LoadSceneMode Mode;
            public AsyncOperation Op;
        }

        static readonly List<Entry> s_Registry = new List<Entry>();
        static readonly List<Scene> s_Loaded = new List<Scene>();
        static readonly List<Pending> s_Pending = new List<Pending>();
        static int s_NextHandle = 1;
        static Scene s_Active;

        internal static readonly Scene DontDestroyScene = new Scene(-1, "DontDestroyOnLoad", -1);

        // Raised after a scene has been built and woken.
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        // Stand-in only: the host says what each scene holds; build creates that scene's GameObjects.
        public static void Register(string sceneName, Action build)
        {
            foreach (Entry e in s_Registry)
            {
                if (e.Name == sceneName) { e.Build = build; return; }
            }
            s_Registry.Add(new Entry { Name = sceneName, BuildIndex = s_Registry.Count, Build = build });
        }

        // Stand-in only: is a scene of that name registered?
        public static bool IsRegistered(string sceneName) { return Find(sceneName) != null; }

        internal static int ActiveHandle { get { return s_Active.handle; } }

        internal static bool IsLoaded(int handle)
        {
            foreach (Scene s in s_Loaded) if (s.handle == handle) return true;
            return false;
        }

        internal static Scene SceneFromHandle(int handle)
        {
            foreach (Scene s in s_Loaded) if (s.handle == handle) return s;
            return default(Scene);
        }

        public static Scene GetActiveScene() { return s_Active; }

        public static Scene GetSceneByName(string name)
        {
            foreach (Scene s in s_Loaded) if (s.name == name) return s;
            return default(Scene);
        }

        static Entry Find(string name)
        {
            foreach (Entry e in s_Registry) if (e.Name == name) return e;
            return null;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= s_Registry.Count)
            {
                Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex);
                return;
            }
            LoadScene(s_Registry[sceneBuildIndex].Name, mode);
        }

        // Single: destroys every object not marked DontDestroyOnLoad, then builds the scene. Additive: just builds it.
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Entry e = Find(sceneName);
            if (e == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in EngineLoop.RootsToUnload(0, true)) EngineLoop.DestroyNow(go);
                s_Loaded.Clear();
            }
            Scene scene = new Scene(s_NextHandle++, e.Name, e.BuildIndex);
            s_Loaded.Add(scene);
            if (mode == LoadSceneMode.Single || !s_Active.IsValid())
            {
                s_Active = scene;
            }
            EngineLoop.BeginBuild(scene.handle);
            try
            {
                if (e.Build != null) e.Build();
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            finally
            {
                EngineLoop.EndBuild();
            }
            if (sceneLoaded != null) sceneLoaded(scene, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= s_Registry.Count)
            {
                Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex);
                return null;
            }
            return LoadSceneAsync(s_Registry[sceneBuildIndex].Name, mode);
        }

        // The load happens at the start of the next frame (EngineLoop.Step), once allowSceneActivation is true.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (Find(sceneName) == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            s_Pending.Add(new Pending { Name = sceneName, Mode = mode, Op = op });
            return op;
        }

        internal static void RunPendingLoads()
        {
            if (s_Pending.Count == 0) return;
            Pending[] list = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (Pending p in list)
            {
                if (!p.Op.allowSceneActivation)
                {
                    p.Op.progress = 0.9f;
                    s_Pending.Add(p);
                    continue;
                }
                LoadScene(p.Name, p.Mode);
                p.Op.Complete();
            }
        }

        internal static void ResetLoaded()
        {
            s_Loaded.Clear();
            s_Pending.Clear();
            s_Active = default(Scene);
        }
    }
}
