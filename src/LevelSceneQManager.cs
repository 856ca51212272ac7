/*
 * Plays a serialized list of UnityEvents one step at a time, each after its own delay. Play fires
 * the entry at curSceneQIndex and then advances the index. The next step runs only when one of the
 * public play methods is called again.
 */
using UnityEngine;
using UnityEngine.Events;

public class LevelSceneQManager : MonoBehaviour {

	public SceneQ[] sceneQ;
	public int curSceneQIndex = 0;
	private GroundScript ground;
	public void PlayNextSceneQ(){
		if(sceneQ.Length <= curSceneQIndex){
			return;
		}
		// Invoke finds Play by its name string, so renaming Play breaks the schedule; the index is
		// read when Play fires, not when it is scheduled.
		this.Invoke("Play",sceneQ[curSceneQIndex].delay);
	}
	public void PlayNextSceneQImmediate(){
		// CancelInvoke drops every pending delayed step on this component before playing at once.
		this.CancelInvoke();
		if(sceneQ.Length <= curSceneQIndex){
			return;
		}
		Play();
	}
	private void Play(){
		sceneQ[curSceneQIndex].seceneEvent.Invoke();
		curSceneQIndex +=1;
	}
	public void PlaySceneQAt(int index){
		if(sceneQ.Length <= index){
			return;
		}
		curSceneQIndex = index;
		PlayNextSceneQ();
	}
	public void SceneQEnded(){
	}
}
[System.Serializable]
public class SceneQ{
	public UnityEvent seceneEvent;
	public float delay;
}
