/*
 * Has no behaviour: the constructor and Awake are both empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetTextAsSceneName : MonoBehaviour {
	
    public SetTextAsSceneName() {
    }
    private void Awake() {
    }
}
