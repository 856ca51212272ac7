/*
 * Quits the running player when ExitGame is called; Application.Quit is ignored in the editor.
 */
using UnityEngine;
public class ApplicationHandler : MonoBehaviour {
	
	public void ExitGame(){
        Application.Quit();
	}
}
