/*
 * Keeps one play-time counter alive across scenes. It adds one to the saved play time each second,
 * saves when the app quits or pauses, and loads again on resume.
 */
using UnityEngine;
using DarkTonic.CoreGameKit;

public class ConqPlayTimeCounterView : ConqPlayTimeCounterViewViewBase
{
	public override void Start(){
		// A counter that finds two or more tagged objects at Start destroys itself, so only the
		// first one keeps counting.
		if (GameObject.FindGameObjectsWithTag ("PlayTimeCounter").Length >= 2) {
			Destroy (gameObject);
			return;
		}
		
		base.Start ();
		
		DontDestroyOnLoad (this);
		// PlayTimeTick runs after 1 s and then every second, and mirrors the saved total into the
		// game core.
		InvokeRepeating ("PlayTimeTick", 1, 1);
		
	}
	
	void PlayTimeTick() {
		GameSaveData.Instance.PlayTime++;
		ConqGameCore.PlayTime = GameSaveData.Instance.PlayTime;
	}
	
	public void Destroy() {
		Destroy (gameObject);
	}
	
	void OnApplicationQuit() {
		GameSaveData.Instance.Save();
	}
	
	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus == true) {
			GameSaveData.Instance.Save();
		}
		else {
			GameSaveData.Instance.Load();
		}
	}
}
