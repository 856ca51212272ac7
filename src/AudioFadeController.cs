/*
 * Plays this object's AudioSource on loop, fading in at the start and out before each loop point,
 * unless ConqDataDB reports music muted at startup. Start defers setup one second to StartLate,
 * which fetches the AudioSource that FadeStart needs.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class AudioFadeController : MonoBehaviour 
{
	private AudioSource audioSource;
	private float initVolumn;

	public float fadeInDuration = 2;
	public float fadeOutDuration = 2;

	// Use this for initialization
	void Start () 
	{
		Invoke("StartLate", 1);
	}

	void StartLate()
	{
		audioSource = GetComponent<AudioSource>();
		// Keeps music playing while AudioListener.pause silences sound effects.
		audioSource.ignoreListenerPause = true;
		initVolumn = 1;
		if(!ConqDataDB.Instance.musicMute)
		{
			FadeStart();
		}
	}

	public void FadeStart()
	{
		audioSource.Play();
		audioSource.loop = true;
		FadeIn();
		if(audioSource.loop)
		{
			StartCoroutine(FadeTimeingCheck());
		}
	}

	// 檢查音樂倒數歸零時，執行淡出＆淡入的循環
	IEnumerator FadeTimeingCheck()
	{
		while(true)
		{
			// Checked once a second: with a 60 s clip and fadeOutDuration 2, the fade out starts
			// between 58 and 59 s.
			if(audioSource.time > (audioSource.clip.length - fadeOutDuration))
			{
				FadeOut();
				yield return new WaitForSeconds(fadeOutDuration);
				FadeIn();
			}
			yield return new WaitForSeconds(1);
		}
	}

	void FadeIn()
	{
		audioSource.volume = 0;
		audioSource.DOFade(initVolumn, fadeInDuration).SetEase(Ease.InOutQuad);
	}

	void FadeOut()
	{
		audioSource.volume = initVolumn;
		audioSource.DOFade(0, fadeOutDuration).SetEase(Ease.Linear);
	}
}
