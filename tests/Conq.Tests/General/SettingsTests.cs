using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// J29: game speed, sound and music mute kept in prefs; pause and resume.
public class SettingsTests : GeneralTest
{
  static SpeedControl Speed()
  {
    return Hold<SpeedControl>("SpeedButton", s => s.text = s.gameObject.AddComponent<Text>());
  }

  [Fact]
  public void GameSpeedTogglesAndIsKeptInPrefs()
  {
    SpeedControl speed = Speed();
    Assert.Equal(0.85f, Time.timeScale);
    Assert.Equal("Fast", speed.text.text);

    EventSystem.Click(speed.gameObject);
    Assert.Equal(1f, Time.timeScale);
    Assert.Equal("Normal", speed.text.text);

    NewRun();
    speed = Speed();
    Assert.Equal(1f, Time.timeScale);
    EventSystem.Click(speed.gameObject);
    Assert.Equal(0.85f, Time.timeScale);
    Assert.Equal(0.85f, PlayerPrefs.GetFloat("DefaultPlaySpeed"));
  }

  static AudioSetting Settings(AudioSource bgm)
  {
    return Hold<AudioSetting>("Settings", a =>
    {
      a.bgmAudioSource = bgm;
      a.musicToggle = new GameObject("Music").AddComponent<Toggle>();
      a.sfxToggle = new GameObject("Sound").AddComponent<Toggle>();
      a.musicToggle.onValueChanged.AddListener(a.StopMusic);
      a.sfxToggle.onValueChanged.AddListener(a.StopAudioSFX);
    });
  }

  [Fact]
  public void MuteTogglesAreKeptAndTheMusicStaysSilentNextRun()
  {
    AudioSource bgm = Hold<RandomMusic>("BGM", null, typeof(AudioSource)).GetComponent<AudioSource>();
    AudioSetting settings = Settings(bgm);
    Frames(1);
    Assert.True(bgm.isPlaying);

    EventSystem.Click(settings.musicToggle.gameObject);
    EventSystem.Click(settings.sfxToggle.gameObject);
    Assert.False(bgm.isPlaying);
    Assert.True(AudioListener.pause);

    NewRun();
    Assert.False(AudioListener.pause);
    bgm = Hold<RandomMusic>("BGM", null, typeof(AudioSource)).GetComponent<AudioSource>();
    settings = Settings(bgm);
    Frames(1);
    Assert.True(settings.musicToggle.isOn && settings.sfxToggle.isOn);
    Assert.True(AudioListener.pause);
    Assert.False(bgm.isPlaying);

    EventSystem.Click(settings.musicToggle.gameObject);
    Assert.True(bgm.isPlaying);
    Assert.Equal("False", PlayerPrefs.GetString("Music_Mute"));
  }

  [Fact]
  public void PauseStopsTimeAndResumeRestoresThePlaySpeed()
  {
    EventSystem.Click(Speed().gameObject);   // play at full speed
    PopUpTween popUp = Hold<PopUpTween>("PausePopup", null, typeof(RectTransform));
    PauseManager pause = Hold<PauseManager>("PauseButton", p => p.popUp = popUp);

    EventSystem.Click(pause.gameObject);
    float paused = Time.time;
    Seconds(1);
    Assert.Equal(0f, Time.timeScale);
    Assert.Equal(paused, Time.time);
    Assert.Equal(popUp.toY, ((RectTransform)popUp.transform).anchoredPosition.y);

    pause.Resume();
    Assert.Equal(1f, Time.timeScale);
  }
}
