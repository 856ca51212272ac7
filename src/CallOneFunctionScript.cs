/*
 * Fires the UnityEvent callee delay seconds after the lifecycle hook chosen in callAt, or after
 * Call; None leaves only Call.
 */
using UnityEngine;
using UnityEngine.Events;

public class CallOneFunctionScript : MonoBehaviour 
{
	public CallAt callAt = CallAt.None;
	public enum CallAt
	{
	    None,
		Awake,
		OnEnable,
		Start,
		OnDisable
	}
	
	public UnityEvent callee;
	public float delay;

	void Awake()
	{
		if (callAt == CallAt.Awake)
		{
			Invoke("CallFunction", delay);
		}
	}
	
	void OnEnable()
	{
		if(callAt == CallAt.OnEnable)
		{
			Invoke("CallFunction", delay);
		}
	}
	
	void Start()
	{
		if(callAt == CallAt.Start)
		{
			Invoke("CallFunction", delay);
		}
	}
	
	void OnDisable()
	{
		if(callAt == CallAt.OnDisable)
		{
			Invoke("CallFunction", delay);
		}
	}

	public void Call()
	{
		// Each call schedules its own invoke, so two calls within delay fire callee twice.
		Invoke("CallFunction", delay);
	}
	
	void CallFunction()
	{
		callee.Invoke ();
	}
}
