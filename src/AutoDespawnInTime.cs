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
	/// Cancels the pending despawn, so a pooled object despawned early and spawned again within
	/// duration is not despawned by the old timer.
	/// </summary>
	void OnDisable()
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
