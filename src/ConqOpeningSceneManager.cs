using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The name must be this scene manager's type name plus "Settings", because TransitionScene finds
/// it by that name through reflection.
/// </summary>
[Serializable]
public sealed class ConqOpeningSceneManagerSettings
{
	public string[] _Scenes;
}


public class ConqOpeningSceneManager : ConqOpeningSceneManagerBase {
	
	public ConqOpeningSceneManager() {

    }

    #region Methods Invoked By GameManager

    // Invoked by GameManager on transition to this scene
    // This function is to act as a constructor for the muse class
    public override void OnLoading()
    {
        base.OnLoading();
    }

    // Load perform async load of SceneObjects defined in ConqOpeningSceneManagerSettings._scenes list
    // The `progress` action MUST be invoked in module's implementation.
    // The `progress` action has a single float argument must be between 0.0f - 1.0f when the load operation is working toward completion
    public override IEnumerator Load(UpdateProgressDelegate progress)
    {
        // Ends at once without loading any scenes or calling progress.
        yield break;
    }
    
    // Invoked by GameManager after load is complete
    // This function acts as a 'Start' function
    public override void OnLoaded()
    {
        base.OnLoaded();
    }

    // Invokeb by GameManager after UI (_scenes when isAdditive) is unloaded. Must perform 
    // JITUnload, removal from GameManager.__muses[], and reset _isLoaded flag. See 
    // documentation for an explanation of this process.
    public override void Unload()
    {
        base.Unload();
    }

    // Invoked by GameManager immediately after GameManager.Load(ConqOpeningSceneManager) called and
    // immediately prior to OnLoading. The ConqOpeningSceneManagerSettings object is auto assigned to
    // the _ConqOpeningSceneManagerSettings field by the root reference UI (via _sceneManagers prefab dependency)
    // so GameManager can be appropriately constructed and reused.
    public override void Setup()
    {
        base.Setup();
    }

    #endregion
}
