// Stand-in for uFrame's GameManager: the game's one container, the active scene manager and scene transitions
// (load the named scenes through the engine, set up the new scene manager, run its lifecycle).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EngineScenes = UnityEngine.SceneManagement.SceneManager;
using LoadSceneMode = UnityEngine.SceneManagement.LoadSceneMode;

/// <summary>Static game state of the framework. There is one GameContainer for the whole game: every scene manager
/// registers into it in Setup, a new registration under the same name or type replaces the old one (so Resolve
/// gives the current scene's objects) and view models registered under a name (ConqGameCore...) are found again by
/// the next scene's CreateInstanceViewModel, which is how the game state outlives a scene.</summary>
public static class GameManager
{
    sealed class Transition
    {
        public Type Type;
        public Action<SceneManager> Setup;
        public SceneManager Target;
    }

    static GameContainer s_Container;
    static Transition s_Pending;
    static bool s_InTransitionCall;
    static readonly Queue<Action> s_Queued = new Queue<Action>();

    static GameManager()
    {
        EngineLoop.OnReset += Reset;
    }

    /// <summary>The game's container.</summary>
    public static GameContainer Container
    {
        get { return s_Container ?? (s_Container = new GameContainer()); }
    }

    /// <summary>The scene manager of the scene in play (set when its setup starts).</summary>
    public static SceneManager ActiveSceneManager { get; private set; }

    /// <summary>Forgets every registration, the active scene manager and any pending transition (EngineLoop.Reset
    /// calls it).</summary>
    public static void Reset()
    {
        s_Container = null;
        s_Pending = null;
        s_InTransitionCall = false;
        s_Queued.Clear();
        ActiveSceneManager = null;
    }

    /// <summary>Loads <paramref name="scenes"/> (the first one alone, the others added to it), then sets up the scene
    /// manager of type <typeparamref name="T"/> found in them: <paramref name="setup"/> (transition settings),
    /// Setup, OnLoading, the Load coroutine, OnLoaded, Initialize. With no scene names it does nothing. A transition
    /// asked for while another is being carried out runs after it.</summary>
    public static void TransitionLevel<T>(Action<T> setup, params string[] scenes) where T : SceneManager
    {
        List<string> names = new List<string>();
        if (scenes != null)
            foreach (string s in scenes)
                if (!string.IsNullOrEmpty(s)) names.Add(s);
        if (names.Count == 0) return;

        if (s_InTransitionCall)
        {
            s_Queued.Enqueue(() => TransitionLevel(setup, names.ToArray()));
            return;
        }

        SceneManager leaving = ActiveSceneManager;
        if (leaving != null && !leaving.m_Gone) leaving.Unload();

        s_Pending = new Transition
        {
            Type = typeof(T),
            Setup = sm => { if (setup != null) setup((T)sm); }
        };
        Transition transition = s_Pending;
        s_InTransitionCall = true;
        try
        {
            ReportProgress(0f);
            EngineScenes.LoadScene(names[0], LoadSceneMode.Single);
            for (int i = 1; i < names.Count; i++) EngineScenes.LoadScene(names[i], LoadSceneMode.Additive);

            if (s_Pending == transition)
            {
                SceneManager target = transition.Target ?? FindNotSetUp(typeof(T));
                if (target != null)
                {
                    if (!target.m_SetUp) Prepare(target, transition.Setup);
                    s_Pending = null;
                    Finish(target);
                }
                else if (EngineScenes.GetActiveScene().name == names[0])
                {
                    s_Pending = null;
                    Debug.LogError("TransitionLevel: no " + typeof(T).Name + " in " + string.Join(", ", names.ToArray()));
                }
                // else the engine loads the scenes later: the scene manager finishes the transition in its Awake.
            }
        }
        finally
        {
            s_InTransitionCall = false;
        }
        while (s_Queued.Count > 0 && !s_InTransitionCall) s_Queued.Dequeue()();
    }

    /// <summary>Sets up any scene manager in the loaded scenes that is not set up yet (views call it before they
    /// ask the container for their view models, whatever the order the scene's objects wake up in).</summary>
    public static void EnsureSceneManagersReady()
    {
        foreach (SceneManager sm in UnityEngine.Object.FindObjectsOfType<SceneManager>())
        {
            if (!sm.m_SetUp && !sm.m_Gone) SceneManagerAwake(sm);
        }
    }

    internal static void SceneManagerAwake(SceneManager sm)
    {
        if (sm.m_SetUp || sm.m_Gone) return;
        Transition pending = s_Pending;
        if (pending != null)
        {
            if (!pending.Type.IsInstanceOfType(sm) || pending.Target != null) return;
            pending.Target = sm;
            Prepare(sm, pending.Setup);
            if (!s_InTransitionCall)
            {
                s_Pending = null;
                Finish(sm);
            }
            return;
        }
        // The first scene, loaded by the host: the scene manager sets itself up.
        Prepare(sm, null);
        Finish(sm);
    }

    internal static void SceneManagerDestroyed(SceneManager sm)
    {
        if (s_Container != null) s_Container.Unregister(sm);
        if (ReferenceEquals(ActiveSceneManager, sm)) ActiveSceneManager = null;
    }

    static SceneManager FindNotSetUp(Type type)
    {
        SceneManager found = null;
        foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(type))
        {
            SceneManager sm = o as SceneManager;
            if (sm != null && !sm.m_SetUp && !sm.m_Gone) found = sm;
        }
        return found;
    }

    static void Prepare(SceneManager sm, Action<SceneManager> setup)
    {
        sm.m_SetUp = true;
        SceneManager previous = ActiveSceneManager;
        if (previous != null && !ReferenceEquals(previous, sm)) Container.Unregister(previous);
        ActiveSceneManager = sm;
        Container.RegisterInstance(typeof(SceneManager), sm, null);
        Container.RegisterInstance(sm.GetType(), sm, null);
        if (setup != null) setup(sm);
        sm.Setup();
        sm.OnLoading();
    }

    static void Finish(SceneManager sm)
    {
        IEnumerator load = sm.Load(ReportProgress);
        if (load == null || !load.MoveNext())
        {
            Loaded(sm);
            return;
        }
        sm.StartCoroutine(FinishLoading(sm, load));
    }

    static IEnumerator FinishLoading(SceneManager sm, IEnumerator load)
    {
        yield return load.Current;
        while (load.MoveNext()) yield return load.Current;
        Loaded(sm);
    }

    static void Loaded(SceneManager sm)
    {
        ReportProgress(1f);
        sm.OnLoaded();
        sm.Initialize();
    }

    static void ReportProgress(float progress)
    {
        LevelLoaderView.ReportProgress(progress);
    }
}
