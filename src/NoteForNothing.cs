/*
 * Holds only one text field, myArea, and has no behavior.
 */
using UnityEngine;

public class NoteForNothing : MonoBehaviour {

	public  string myArea;
}
