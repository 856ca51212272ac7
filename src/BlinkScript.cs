/*
 * Toggles this object's Renderer on a timer: it stays visible blinkStayInSec, then hidden
 * blinkGapInsec, and Blink keeps rescheduling itself through Invoke.
 */
using UnityEngine;

public class BlinkScript : MonoBehaviour {

	public float blinkStayInSec = 2f; 
	public float blinkGapInsec = 1f;

	void OnEnable () {
		// The first call comes blinkStayInSec after enabling, so the object starts out visible.
		Invoke ("Blink", blinkStayInSec);
	}

	public void Blink()
	{
		if (GetComponent<Renderer> ().enabled) {
			GetComponent<Renderer> ().enabled = false;
			Invoke ("Blink", blinkGapInsec);
		} else {
			GetComponent<Renderer> ().enabled = true;
			Invoke ("Blink", blinkStayInSec);
		}
	}
}
