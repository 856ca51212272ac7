using UnityEngine;

public class OPTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Runs on every Start, overwriting whatever is stored under this key.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("TYT", "ANN==123123/123/123 :89");

        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
