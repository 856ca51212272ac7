/*
 * Keeps this object alive across scene loads; Update does nothing.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour 
{
	void Awake()
	{
		DontDestroyOnLoad(this);
	}
	
	void Update()
	{
		
	}
}
