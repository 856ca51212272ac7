// What the title scene holds: its scene manager, the game core's root view, the save-slot buttons (each shows
// "New Game" or its play time, loads its slot, can be deleted), the chosen slot's name, the debug test-data button,
// the start button that leaves the title, the music and the sound settings.
using UnityEngine;
using UnityEngine.UI;

public static class TitleScene
{
  /// <summary>The save slots the title offers.</summary>
  public static readonly int[] Slots = { 1, 2, 3 };

  public static void Build()
  {
    LoadSaveDataScript first = null;
    ConqStartSceneManager manager = GameHost.Hold<ConqStartSceneManager>();
    manager._ToMainTransition._Scenes = new[] { "MainScene" };
    manager._ToOpeningTransition._Scenes = new[] { "OpeningScene" };
    ConqStartRootView root = GameHost.Hold<ConqStartRootView>();

    GameObject canvas = new GameObject("Canvas");
    canvas.AddComponent<RectTransform>();
    Ui<Text>("SaveFileName", canvas.transform);
    Label(canvas.transform, "ChooseSave", "StartScene_ChooseSave");
    foreach (int index in Slots)
    {
      LoadSaveDataScript slot = Ui<LoadSaveDataScript>("Slot" + index, canvas.transform);
      slot.saveIndex = index;
      slot.view = root;
      if (first == null) first = slot;
      slot.playTimeText = Ui<Text>("PlayTime", slot.transform);
      Button button = slot.gameObject.AddComponent<Button>();
      button.onClick.AddListener(slot.SetSaveFileName);
      button.onClick.AddListener(slot.LoadSaveData);
      Ui<Button>("Btn_Delete", slot.transform).onClick.AddListener(() => { slot.DeleteSaveData(); slot.RefreshPlayTimeText(); });
    }
    // The debug button loads the test data (slot 0) through the first slot's script.
    Ui<Button>("Btn_TestData", canvas.transform).onClick.AddListener(first.LoadTestData);

    GoStageForStartScene start = Ui<GoStageForStartScene>("Btn_Start", canvas.transform);
    start.mySceneManger = manager;
    start.gameObject.AddComponent<Button>().onClick.AddListener(start.GoStage);
    Sound(canvas.transform);
  }

  /// <summary>The scene's music: a source whose music script picks one of its clips and plays it unless the music is
  /// muted.</summary>
  public static AudioSource Music()
  {
    GameObject music = new GameObject("BGM");
    AudioSource source = music.AddComponent<AudioSource>();
    music.AddComponent<RandomMusic>().musicClips = new[] { Resources.Load<AudioClip>("Sound/BGM1"), Resources.Load<AudioClip>("Sound/BGM2") };
    return source;
  }

  /// <summary>The scene's music and the sound settings over it: the music and sound mute toggles, kept in the prefs.</summary>
  public static void Sound(Transform canvas)
  {
    AudioSetting settings = Ui<AudioSetting>("Settings", canvas);
    settings.bgmAudioSource = Music();
    settings.musicToggle = Ui<Toggle>("Toggle_Music", settings.transform);
    settings.sfxToggle = Ui<Toggle>("Toggle_Sound", settings.transform);
    settings.musicToggle.onValueChanged.AddListener(settings.StopMusic);
    settings.sfxToggle.onValueChanged.AddListener(settings.StopAudioSFX);
  }

  /// <summary>A fixed label in the system language: the menu text sheet's row <paramref name="id"/>.</summary>
  public static Text Label(Transform parent, string name, string id)
  {
    Text text = Ui<Text>(name, parent);
    text.gameObject.AddComponent<LocalizedMenuText>().textID = id;
    return text;
  }

  static T Ui<T>(string name, Transform parent) where T : Component
  {
    return GameHost.Ui(name, parent).AddComponent<T>();
  }
}
