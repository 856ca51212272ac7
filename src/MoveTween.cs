/*
 * Moves targetTransform to the world position destination over duration, delay seconds after
 * Start, once per instance.
 */
using DG.Tweening;
using UnityEngine;

public class MoveTween : MonoBehaviour {

	public Transform targetTransform;
	public Vector3 destination;
	public float duration, delay;
	
	void Start()
	{
		Invoke("Move", delay);
	}
	
	void Move()
	{
		targetTransform.DOMove(destination, duration);
	}
	
	
}
