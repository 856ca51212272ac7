// Stand-in for the engine's UnityEngine.SceneManagement (SceneManager, Scene, LoadSceneMode): scenes are built by
// code the host registers under each scene name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        readonly int m_Handle;
        readonly string m_Name;

        internal Scene(int handle, string name) { m_Handle = handle; m_Name = name; }

        public int handle { get { return m_Handle; } }
        public string name { get { return m_Name; } }
        public bool IsValid() { return m_Handle != 0; }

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
            public Action Build;
        }

        static readonly List<Entry> s_Registry = new List<Entry>();
        static readonly List<Scene> s_Loaded = new List<Scene>();
        static int s_NextHandle = 1;
        static Scene s_Active;

        // Stand-in only: the host says what each scene holds; build creates that scene's GameObjects.
        public static void Register(string sceneName, Action build)
        {
            foreach (Entry e in s_Registry)
            {
                if (e.Name == sceneName) { e.Build = build; return; }
            }
            s_Registry.Add(new Entry { Name = sceneName, Build = build });
        }

        public static Scene GetActiveScene() { return s_Active; }

        static Entry Find(string name)
        {
            foreach (Entry e in s_Registry) if (e.Name == name) return e;
            return null;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        // Single: destroys every object not marked DontDestroyOnLoad, then builds the scene. Additive: just builds it.
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Entry e = Find(sceneName);
            if (e == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            // Unity finishes a LoadScene call in the next frame, so the old scene's objects still
            // exist until then. This stub unloads them and runs the scene's build at once, before
            // the call returns.
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in EngineLoop.RootsToUnload()) EngineLoop.DestroyNow(go);
                s_Loaded.Clear();
            }
            Scene scene = new Scene(s_NextHandle++, e.Name);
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
        }

        internal static void ResetLoaded()
        {
            s_Loaded.Clear();
            s_Active = default(Scene);
        }
    }
}
