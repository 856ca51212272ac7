/*
 * Checks the title screen's three save slots, loading and deleting a slot, the debug test-data
 * button and where Start leads; most tests use a slot-2 save written before the title scene is
 * loaded again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using EngineScenes = UnityEngine.SceneManagement.SceneManager;

/// <summary>The title's save slots, its debug test data and leaving the title.</summary>
public class TitleScreenTests : ScreenTest
{
  /// <summary>Slot 2 saved with 4000 seconds of play, and the title shown again.</summary>
  static void SlotTwoPlayedAndTitleShown()
  {
    SavedGame(0, 4000, slot: 2);
    // The title is reloaded so its slots read the save just written.
    EngineScenes.LoadScene("StartScene");
    Frames(1);
  }

  [Fact]
  public void SlotsShowNewGameOrTheirPlayTime()
  {
    SlotTwoPlayedAndTitleShown();
    // 4000 seconds is 1 hour, 6 minutes and 40 seconds, shown as 01:06:40; the empty slots read
    // New Game.
    Assert.Equal(new[] { "New Game", "01:06:40", "New Game" }, TitleScene.Slots.Select(i => At<Text>("Slot" + i + "/PlayTime").text));
    NoErrors();
  }

  [Fact]
  public void ASlotIsNamedLoadedAndDeletedAndTheDebugButtonLoadsTestData()
  {
    SlotTwoPlayedAndTitleShown();
    Click("Slot2");
    Assert.Equal("Save2", At<Text>("SaveFileName").text);
    Assert.Equal(4000, Core.PlayTime);
    Click("Slot3", "Slot2/Btn_Delete");
    Assert.Equal("New Game", At<Text>("Slot2/PlayTime").text);
    Assert.False(PlayerPrefs.HasKey("SaveData2"));

    Click("Btn_TestData");
    // Test data loads into slot 0, not one of the three title slots, with every hero opened and
    // four assigned.
    Assert.Equal(0, GameSaveData.Instance.CurSaveIndex);
    Assert.All(Core.AllFriendInfos, f => Assert.True(f.IsOpened));
    Assert.Equal(new[] { 10000, 35, 4000 }, new[] { Core.Gold, Core.GameInfo.MainStageCleared, Core.PlayTime });
    Assert.Equal("WP_Sword_10", Core.AllFriendInfos[0].Weapon.ID);
    Assert.Equal(4, Core.AllFriendInfos.Count(f => f.IsAssigned));
    NoErrors();
  }

  [Theory]
  [InlineData(0, "OpeningScene")]
  [InlineData(60, "MainScene")]
  public void StartGoesToTheOpeningForANewGameAndToTheMapOtherwise(int playTime, string scene)
  {
    // Zero play time counts as a new game and goes to the opening.
    SavedGame(0, playTime);
    Click("Slot1", "Btn_Start");
    Frames(2);
    Assert.Equal(scene, EngineScenes.GetActiveScene().name);
  }
}
