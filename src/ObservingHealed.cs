/*
 * Fires whenHealed once, as soon as the character view on the same object reports a heal above
 * zero, then disables itself; re-enabling rearms it.
 */
using UnityEngine;
using UnityEngine.Events;

public class ObservingHealed : MonoBehaviour {

	private ConqCharacterView myCharView;

	public UnityEvent whenHealed;

	void OnEnable(){
		myCharView = GetComponent<ConqCharacterView>();
	}
	// Update is called once per frame
	void Update () {
		if(myCharView.ConqCharacter.LastHealTaken>0){
			whenHealed.Invoke();
			enabled = false;
		}
	}
}
