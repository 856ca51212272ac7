/*
 * Drives the game through typed command lines using the shared GameTest helpers, and checks the
 * expected results from the title screen. A new slot should build a twelve-member roster, and a
 * slot above four should keep the defaults. A saved slot should load over the defaults in a fresh
 * run. Transition commands should swap scene managers, and bad lines should print errors without
 * stopping the commands after them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
  [Fact]
  public void StartingTheGameSetsUpTheTitleSceneAndANewSlotBuildsTheRoster()
  {
    Assert.IsType<ConqStartSceneManager>(GameManager.ActiveSceneManager);
    Type("ConqGameCore.UnLoadSaveData", "ConqGameCore.LoadSavedData 1");

    Assert.Equal(12, Core.AllFriendInfos.Count);
    Assert.Equal(new[] { "Player_Cleric", "Player_KnightHero", "Player_Ranger" },
      Core.AllFriendInfos.Where(f => f.IsOpened).Select(f => f.ID).OrderBy(id => id));
    Assert.Equal(1, Core.AllFriendInfos[0].Level);
  }

  [Fact]
  public void ASlotAboveFourKeepsTheDefaultsWithStarterGear()
  {
    // Slot 5 is above four, so the test expects the defaults of 100 gold and gear on every member.
    Type("ConqStartUIRoot.LoadSavedData 5");

    Assert.Equal(100, Core.Gold);
    Assert.All(Core.AllFriendInfos, f => Assert.NotNull(f.Weapon));
    Assert.All(Core.AllFriendInfos, f => Assert.NotNull(f.Armor));
  }

  [Fact]
  public void ASavedSlotLoadsOverTheDefaultsInAFreshRun()
  {
    SavedGame(777, stagesCleared: 4, slot: 2);

    // NewRun sits between saving and loading, so the values checked below must come from slot 2.
    NewRun();
    Type("ConqGameCore.LoadSavedData 2");

    Assert.Equal(777, Core.Gold);
    Assert.Equal(60, Core.PlayTime);
    Assert.Equal(4, Core.GameInfo.MainStageCleared);
  }

  [Fact]
  public void ScenesFollowTheTransitionCommands()
  {
    // Each "frames 3" follows a transition, giving the scene change frames to take effect before
    // the next command or check.
    string printed = Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 3",
      "ConqMainUIRoot.ToBattle Stage1", "frames 3", "ConqLevelUIRoot.ToMain", "frames 3");

    Assert.Contains("scene: MainScene (ConqMainSceneManager", printed);
    Assert.Contains("scene: Stage1 (ConqBattleSceneManager", printed);
    Assert.IsType<ConqMainSceneManager>(GameManager.ActiveSceneManager);
    Assert.Equal("MainScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

    Assert.Contains("scene: StartScene (ConqStartSceneManager", Type("ConqMainUIRoot.ToStart", "frames 3"));
  }

  [Fact]
  public void ABadLineIsReportedAndTheGameGoesOn()
  {
    string printed = Type("nonsense", "ConqGameCore.LoadSavedData x", "show Nobody", "click Nothing", "ConqGameCore.LoadSavedData 1");

    // Four of the five lines are bad: an unknown command, a non-numeric slot, and unknown targets
    // for show and click. Each must print one "error: " line.
    Assert.Equal(4, printed.Split('\n').Count(l => l.StartsWith("error: ")));
    // The final, valid load still runs after the errors and builds the twelve-member roster.
    Assert.Equal(12, Core.AllFriendInfos.Count);
  }
}
