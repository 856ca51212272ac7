/*
 * Picks a random clip from musicClips on Awake and plays it in Start unless music is muted,
 * ignoring listener pause. Integer Random.Range excludes its maximum, so the index stays in range,
 * and the array must not be empty.
 */
using UnityEngine;

public class RandomMusic : MonoBehaviour 
{
	private AudioSource audioSource;
	public AudioClip[] musicClips = new AudioClip[2];

	// Use this for initialization
	void Awake () 
	{
		audioSource = GetComponent<AudioSource>();

		// 亂數播放背景音樂
		audioSource.clip = musicClips[Random.Range(0, musicClips.Length)];
	}

	void Start()
	{
		audioSource = GetComponent<AudioSource>();
		audioSource.ignoreListenerPause = true;
		if(!ConqDataDB.Instance.musicMute)
		{
			audioSource.Play();
		}		
	}
	
}
