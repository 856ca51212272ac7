/*
 * Forwards renderer visibility callbacks to two inspector events, firing each only when the stored
 * visible state actually changes.
 */
using UnityEngine;
using UnityEngine.Events;

public class EventDelegate_OnBecameVisible : MonoBehaviour {

	public UnityEvent calleeForVisible;
	public UnityEvent calleeForInVisible;

	bool isVisible = false;
	void OnBecameVisible() {
		if (isVisible) {
			return;
		}
		isVisible = true;
		if (calleeForVisible != null) {
			calleeForVisible.Invoke ();
		}		
	}

	void OnBecameInvisible() {
		if (!isVisible) {
			return;
		}
		isVisible = false;
		if (calleeForInVisible != null) {
			calleeForInVisible.Invoke ();
		}		
	}

}
