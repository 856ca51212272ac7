/*
 * Fades this object's material, or its Text on fade out, a delay after each enable, calling
 * onComplete only when a fade out ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FadeInOutByDotTween : MonoBehaviour 
{
	public enum TweenType
	{
		FadeIn,
		FadeOut	
	}
	
	public TweenType tweenType;

	public float from = 0, dutation, delay;
	public float to = 1;
	
	public DG.Tweening.Ease easeType;

	public UnityEvent onComplete;
	
	void OnEnable()
	{
		Invoke("Tween", delay);
	}
	
	void Tween()
	{
		// Resets the colour to white at alpha from for both tween types, so a Renderer is needed
		// even when a Text fades.
		GetComponent<Renderer> ().material.color = new Color (1, 1, 1, from);
		
		if (tweenType == TweenType.FadeIn) 
		{
			GetComponent<Renderer>().material.DOFade(to, dutation).SetEase(easeType);
		}
		else if(tweenType == TweenType.FadeOut)
		{
			if( GetComponent<Text>() )
			{
				GetComponent<Text>().DOFade(0, dutation).OnComplete(()=> 
					{
						onComplete.Invoke();
					}
				);
			}
			else
			{
				GetComponent<Renderer>().material.DOFade(0, dutation).SetEase(easeType).OnComplete(()=>
					{
						onComplete.Invoke();
					}
				);
			}
		}

	}
}
