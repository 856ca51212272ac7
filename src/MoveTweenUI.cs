/*
 * On every enable, after delay, snaps a RectTransform's anchored position to startPosition and
 * eases it to destination; the z of both vectors is dropped.
 */
using DG.Tweening;
using UnityEngine;

public class MoveTweenUI : MonoBehaviour 
{
	public RectTransform targetUITransform;
	public Vector3 startPosition;
	public Vector3 destination;
	
	public float duration, delay;
	public DG.Tweening.Ease easyType;
	
	void OnEnable()
	{
		Invoke("Move", delay);
	}
	
	public void Move()
	{
		targetUITransform.anchoredPosition = startPosition;
		targetUITransform.DOAnchorPos(destination, duration).SetEase(easyType);
	}
	
}
