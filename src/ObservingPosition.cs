/*
 * Fires whenContact when targetTransform comes closer than contactDistance, then deactivates its
 * whole GameObject, so the event fires once per activation. targetTransform must be assigned,
 * since Update reads it every frame.
 */
using UnityEngine;
using UnityEngine.Events;

public class ObservingPosition : MonoBehaviour {

	public Transform targetTransform;
	public float contactDistance;

	public UnityEvent whenContact;

	Transform thisTransform;
	public Transform transform
	{
		get
		{
			if(thisTransform == null)
			{
				thisTransform = base.transform;
			}
			return thisTransform;
		}
	}
	// Update is called once per frame
	void Update () {
		// The threshold is contactDistance units.
		if(Vector3.Distance(targetTransform.position, transform.position)<contactDistance){
			whenContact.Invoke();
			gameObject.SetActive(false);
		}
	}
}
