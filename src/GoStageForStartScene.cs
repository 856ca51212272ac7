/*
 * Sends the start scene to the opening when saved play time is zero, otherwise to the main stage.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class GoStageForStartScene : MonoBehaviour {

	public ConqStartSceneManager mySceneManger;

	void Start() 
	{

	}

	public void GoStage()
	{
		if( GameSaveData.Instance.PlayTime == 0 )
			mySceneManger.ToOpening();
		else
			mySceneManger.ToMain();
	}

	public void GoMainStage()
	{
		mySceneManger.ToMain();
	}
}
