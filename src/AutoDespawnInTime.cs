using DarkTonic.CoreGameKit;
using UnityEngine;

/// <summary>
/// Returns this object to the Core GameKit pool duration seconds after each enable.
/// </summary>
public class AutoDespawnInTime : MonoBehaviour 
{
	public float duration = 2;
	private Vector3 defaultLocalScale;
	
	void Awake()
	{
	}

	void OnEnable()
	{
		Invoke("DeSpawn", duration);
	}
	
	/// <summary>
	/// This name does not match Unity's OnDisable, so it is never called by the engine.
	/// </summary>
	void OnDiable()
	{
		CancelInvoke();
	}
	
	public void ResetDespawnTime(float time)
	{
		// Cancels only the pending despawn and restarts the timer with the new delay.
		CancelInvoke("DeSpawn");
		Invoke("DeSpawn", time);
	}
	
	public void DeSpawn()
	{
		PoolBoss.Despawn(transform);
	}
}
