/*
 * Punches this transform along x by deltaX with 10 vibrations; Play is ignored while a punch still
 * plays, so offsets do not stack.
 */
using DG.Tweening;
using UnityEngine;

public class PunchTweenX : MonoBehaviour 
{
	private DG.Tweening.Tweener tween;
	public float deltaX = -10;
	public float duration = 0.5f;

	public void Play()
	{
		if(tween != null && tween.IsPlaying()) 
			return;
			
		tween = transform.DOPunchPosition(new Vector3(deltaX, 0, 0), duration, 10 , 1);
	}
}
