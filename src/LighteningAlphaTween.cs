/*
 * Flashes a sprite on each enable: alpha rises from 0 to 1 over fromDuration, then StartToTween
 * fades it back to 0 over toDuration.
 */
using DG.Tweening;
using UnityEngine;



public class LighteningAlphaTween : MonoBehaviour {
	
	public float fromDuration, toDuration;
	
	public DG.Tweening.Ease easeType;
	
	void OnEnable()
	{
		GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		
		GetComponent<SpriteRenderer>()
		.DOFade(0, fromDuration)
		.From()
		.OnComplete(StartToTween);
	}
	
	public void StartToTween()
	{
		GetComponent<SpriteRenderer>().DOFade(0, toDuration).SetEase(easeType);
	}
	
}
