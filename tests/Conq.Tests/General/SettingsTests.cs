/*
 * Checks settings that outlive a run: game speed, sound mute and music mute. Each test enters a
 * scene by typing console commands and taps buttons through the event system. It then calls NewRun
 * to show that the choice is read back from prefs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Game speed, sound and music mute kept in prefs; pause and resume.
public class SettingsTests : GeneralTest
{
  /// <summary>Slot 1's party in the first stage's battle.</summary>
  void EnterBattle()
  {
    // Loads slot 1, goes to the main menu and then to Stage1, waiting two frames after each scene
    // change.
    Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 2", "ConqMainUIRoot.ToBattle Stage1", "frames 2");
  }

  static void Tap(string path)
  {
    EventSystem.Click(GameObject.Find(path));
  }

  [Fact]
  public void GameSpeedTogglesAndIsKeptInPrefs()
  {
    EnterBattle();
    // A fresh run plays at 0.85 and the button offers "Fast". A tap switches to 1 and the label to
    // "Normal".
    Assert.Equal(0.85f, Time.timeScale);
    Assert.Equal("Fast", GameObject.Find("Btn_Speed/Text").GetComponent<Text>().text);

    Tap("Btn_Speed");
    Assert.Equal(1f, Time.timeScale);
    Assert.Equal("Normal", GameObject.Find("Btn_Speed/Text").GetComponent<Text>().text);

    NewRun();
    EnterBattle();
    // The speed of 1 holds after NewRun, so it came from prefs. Tapping again stores 0.85 under
    // DefaultPlaySpeed.
    Assert.Equal(1f, Time.timeScale);
    Tap("Btn_Speed");
    Assert.Equal(0.85f, Time.timeScale);
    Assert.Equal(0.85f, PlayerPrefs.GetFloat("DefaultPlaySpeed"));
  }

  [Fact]
  public void MuteTogglesAreKeptAndTheMusicStaysSilentNextRun()
  {
    AudioSource bgm = GameObject.Find("BGM").GetComponent<AudioSource>();
    Assert.True(bgm.isPlaying);

    // Both toggles on means muted: the music stops and the listener pauses.
    Tap("Settings/Toggle_Music");
    Tap("Settings/Toggle_Sound");
    Assert.False(bgm.isPlaying);
    Assert.True(AudioListener.pause);

    NewRun();
    Assert.True(GameObject.Find("Settings/Toggle_Music").GetComponent<Toggle>().isOn && GameObject.Find("Settings/Toggle_Sound").GetComponent<Toggle>().isOn);
    Assert.True(AudioListener.pause);
    Assert.False(GameObject.Find("BGM").GetComponent<AudioSource>().isPlaying);

    // The map's music stays silent too, until its toggle lets it play.
    Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 2");
    bgm = GameObject.Find("BGM").GetComponent<AudioSource>();
    Assert.False(bgm.isPlaying);
    Tap("Settings/Toggle_Music");
    Assert.True(bgm.isPlaying);
    // Unmuting stores the mute state as the string "False".
    Assert.Equal("False", PlayerPrefs.GetString("Music_Mute"));
  }

  [Fact]
  public void PauseStopsTimeAndResumeRestoresThePlaySpeed()
  {
    EnterBattle();
    Tap("Btn_Speed");   // play at full speed
    PopUpTween popUp = GameObject.Find("PausePopup").GetComponent<PopUpTween>();

    Tap("Btn_Pause");
    float paused = Time.time;
    Seconds(1);
    // A time scale of 0 freezes Time.time for the whole second, yet the popup has still reached
    // toY.
    Assert.Equal(0f, Time.timeScale);
    Assert.Equal(paused, Time.time);
    Assert.Equal(popUp.toY, ((RectTransform)popUp.transform).anchoredPosition.y);

    Tap("PausePopup/Btn_Resume");
    // Resume restores the chosen speed of 1, not the default 0.85.
    Assert.Equal(1f, Time.timeScale);
  }
}
