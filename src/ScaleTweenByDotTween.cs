/*
 * On each enable, snaps the scale to sourceScale and tweens it to destScale; with isLoop it
 * repeats forever, by default going back and forth.
 */
using UnityEngine;
using DG.Tweening;

public class ScaleTweenByDotTween : MonoBehaviour 
{
	public Vector3 sourceScale;
	public Vector3 destScale;
	
	public float duration = 0.5f;
	public DG.Tweening.LoopType loopType = DG.Tweening.LoopType.Yoyo;
	public DG.Tweening.Ease easyType;
	
	public bool isLoop;
	
	
	void OnEnable()
	{
		transform.localScale = sourceScale;
		
		if(isLoop)
		{	
			transform.DOScale(destScale, duration).SetEase(easyType).SetLoops(-1, loopType);
		}
		else
			transform.DOScale(destScale, duration).SetEase(easyType);
	}
}
