// What the title scene holds: its scene manager, the game core's root view, the save-slot buttons (each shows
// "New Game" or its play time, loads its slot, can be deleted), the chosen slot's name, the debug test-data button
// and the start button that leaves the title.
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
