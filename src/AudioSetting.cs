/*
 * Restores the SFX and music toggles from PlayerPrefs on Awake, and through StopAudioSFX and
 * StopMusic applies each choice and saves it as the string True or False.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioSetting : MonoBehaviour {

	public AudioSource bgmAudioSource;
	public Toggle musicToggle;
	public Toggle sfxToggle;

	void Awake()
	{
		// A missing key returns an empty string, which leaves the toggle off.
		if(PlayerPrefs.GetString("SFX_Mute").Equals("True"))
		{
			sfxToggle.isOn = true;
		}
		else
		{
			sfxToggle.isOn = false;
		}

		if(PlayerPrefs.GetString("Music_Mute").Equals("True"))
		{
			musicToggle.isOn = true;
		}
		else
		{
			musicToggle.isOn = false;
		}
	}


	public void StopAudioSFX(bool value)
	{
		// Pauses every AudioSource that does not set ignoreListenerPause.
		AudioListener.pause = value;
		PlayerPrefs.SetString("SFX_Mute", value.ToString());
	}

	public void StopMusic(bool value)
	{
		if(bgmAudioSource != null)
		{
			if(value == true)
			{
				bgmAudioSource.Pause();
			}
			else
			{
				bgmAudioSource.Play();
			}
		}

		ConqDataDB.Instance.musicMute = value;
		PlayerPrefs.SetString("Music_Mute", value.ToString());
	}
}
