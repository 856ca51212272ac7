/*
 * Deactivates its GameObject duration seconds after each enable; calling Refresh restarts the
 * countdown from zero.
 */
using UnityEngine;

public class AutoDisableInTime : MonoBehaviour 
{
	public float duration = 2;
	private Vector3 defaultLocalScale;
	
	void Awake()
	{
	}

	void OnEnable()
	{
		Refresh();
	}
	
	public void Refresh()
	{
		CancelInvoke("DeSpawn");
		Invoke("DeSpawn", duration);
	}
	
	private void DeSpawn()
	{
		gameObject.SetActive(false);
	}
}
