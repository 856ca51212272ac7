/*
 * Handles main-map commands: a ground touch moves the player arrow, and starting a battle saves
 * the arrow's position and switches to the battle scene by name.
 */
using System;
using GoogleFu;
using UnityEngine;

using UnityEngine.SceneManagement;

using System.Reflection;

public class ConqMainUIRootController : ConqMainUIRootControllerBase {
	
	public override void InitializeConqMainUIRoot(ConqMainUIRootViewModel conqMainUIRoot){
		
	}

    public override void GroundTouched(ConqMainUIRootViewModel conqMainUIRoot, Vector3 arg)
    {
        this.ExecuteCommand(conqMainUIRoot.PlayerArrow.MoveTo, arg);
    }

    public override void ToBattle(ConqMainUIRootViewModel conqMainUIRoot, string arg)
    {
        base.ToBattle(conqMainUIRoot, arg);
        
        // The cast drops the fraction, so 3.7 becomes 3 and -3.7 becomes -3; the height y is not
        // saved.
        GameSaveData.Instance.PlayerArrowPosX = (int)conqMainUIRoot.PlayerArrow.AvatarPosition.x;
        GameSaveData.Instance.PlayerArrowPosZ = (int)conqMainUIRoot.PlayerArrow.AvatarPosition.z;

        TransitionScene<ConqBattleSceneManager>(arg);
    }



    public void TransitionScene<T>(string sceneName, Action onFinished = null) where T : SceneManager
    {
        // A null or empty name throws before any transition starts.
        if (string.IsNullOrEmpty(sceneName))
        {
            throw new ArgumentNullException("sceneName");
        }

        var type = typeof(T);

        onFinished = onFinished ?? new Action(() => { });

        GameManager.TransitionLevel<T>((container) => {

            // Works by reflection: for ConqBattleSceneManager it needs a field named
            // _ConqBattleSceneManagerSettings on the container and a type that Type.GetType can
            // find as ConqBattleSceneManagerSettings, so both names must follow this pattern.
            var settingsField = container.GetType().GetField("_" + type.Name + "Settings");

            var settings = Activator.CreateInstance(Type.GetType(type.Name + "Settings"));

            settingsField.SetValue(container, settings);
            onFinished();
            
        }, new[] { sceneName });
    }


}
