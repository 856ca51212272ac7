/*
 * Fires whenDameged once, as soon as the character view on the same object reports damage above
 * zero, then disables itself; re-enabling rearms it.
 */
using UnityEngine;
using UnityEngine.Events;
public class ObservingTakeDamage : MonoBehaviour {
	private ConqCharacterView myCharView;
	
	public UnityEvent whenDameged;

	void OnEnable(){
		myCharView = GetComponent<ConqCharacterView>();
	}
	// Update is called once per frame
	void Update () {
		if(myCharView.ConqCharacter.LastDamageTaken>0){
			whenDameged.Invoke();
			enabled = false;
		}
	}
}
