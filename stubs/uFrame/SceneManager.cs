// Stand-in for uFrame's SceneManager: the MonoBehaviour that owns a scene's view models and controllers. GameManager
// runs its lifecycle: (transition settings) -> Setup -> OnLoading -> Load coroutine -> OnLoaded -> Initialize.
using System.Collections;
using UnityEngine;

/// <summary>Reports loading progress, 0 to 1.</summary>
public delegate void UpdateProgressDelegate(float progress);

/// <summary>Base of the scene managers. A scene loaded by GameManager.TransitionLevel is set up by it; a scene the
/// host loads directly (no transition pending) sets itself up in Awake and becomes GameManager.ActiveSceneManager.</summary>
public class SceneManager : MonoBehaviour
{
    [System.NonSerialized] internal bool m_SetUp;
    [System.NonSerialized] internal bool m_Gone;

    /// <summary>The game's container (one for the whole game, kept across scenes).</summary>
    public GameContainer Container
    {
        get { return GameManager.Container; }
    }

    public virtual void Awake()
    {
        GameManager.SceneManagerAwake(this);
    }

    public virtual void OnDestroy()
    {
        m_Gone = true;
        GameManager.SceneManagerDestroyed(this);
    }

    /// <summary>Registers the scene's view models and controllers and injects them.</summary>
    public virtual void Setup()
    {
    }

    public virtual void OnLoading()
    {
    }

    /// <summary>Loads what the scene needs, reporting progress; run as a coroutine.</summary>
    public virtual IEnumerator Load(UpdateProgressDelegate progress)
    {
        yield break;
    }

    public virtual void OnLoaded()
    {
    }

    /// <summary>Runs last, once loading is done: hook up the scene's commands here.</summary>
    public virtual void Initialize()
    {
    }

    /// <summary>Called on the active scene manager when a transition leaves its scene.</summary>
    public virtual void Unload()
    {
    }

    /// <summary>The view model registered under <paramref name="identifier"/> when there is one of that type (view
    /// models live on from scene to scene: the game core keeps the game state), else a new one made by the
    /// controller and named <paramref name="identifier"/>. It is not registered or initialized here.</summary>
    public TViewModel CreateInstanceViewModel<TViewModel>(Controller controller, string identifier) where TViewModel : ViewModel
    {
        TViewModel existing = string.IsNullOrEmpty(identifier) ? null : Container.Resolve<TViewModel>(identifier);
        if (existing != null) return existing;
        if (controller == null) throw new System.ArgumentNullException("controller");
        TViewModel created = (TViewModel)controller.CreateEmpty();
        if (!string.IsNullOrEmpty(identifier)) created.Identifier = identifier;
        return created;
    }
}
