/*
 * Drives the world map through typed host commands and simulated taps, then reads scene objects
 * and the save data. Each test starts from a saved slot with chosen gold, play time and cleared
 * stages, enters the map and steps frames. It then checks what the map made of that save, one test
 * across a restart and one across a pause.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The world map: the marker, the spots and stage markers, hero join events, the play-time counter and
/// the tutorial.</summary>
public class MapTests : ScreenTest
{
  /// <summary>
  /// The map's walking marker, looked up by object name on each read, so it still resolves after a
  /// scene reload.
  /// </summary>
  static Vector3 Marker
  {
    get { return GameObject.Find("Player").transform.position; }
  }

  [Fact]
  public void TheMarkerWalksToATouchedPointAndIsBackThereNextRun()
  {
    SavedGame(0);
    EnterMap();
    Frames(40);
    Assert.Equal(new Vector3(34, 0, -10), Marker);
    EventSystem.Click(GameObject.Find("Ground"), new Vector3(24, 0, -10));
    Frames(60);
    // Sixty frames in, it is still walking: between x 30 and 31 on its way from 34 to 24.
    Assert.InRange(Marker.x, 30, 31);
    Frames(150);
    Assert.Equal(new Vector3(24, 0, -10), Marker);
    // Only x is checked in the save; after NewRun rebuilds everything from the prefs, the map
    // entry starts from that 24.
    Assert.Equal(24, GameSaveData.Instance.PlayerArrowPosX);

    NewRun();
    EnterMap();
    Frames(40);
    Assert.Equal(new Vector3(24, 0, -10), Marker);
    NoErrors();
  }

  [Fact]
  public void SpotsShowTheirStagesMarksMenusAndStageInfoWithChallengeMode()
  {
    SavedGame(0, stagesCleared: 1);
    EnterMap();
    Frames(40);
    // With one main stage cleared, the castle spot is hidden, the forest and Stage2 carry new
    // marks, Stage1 has its clear mark, and the marker starts at the town.
    Assert.False(At("Map/Spot_Castle").activeSelf);
    Assert.True(At("Map/Spot_Forest/NewMark").activeSelf);
    Assert.True(At("Menu_Spots/Menu_Forest/Stage1/ClearMark").activeSelf);
    Assert.True(At("Menu_Spots/Menu_Forest/Stage2/NewMark").activeSelf);
    Assert.True(At("Map/Spot_Town/SelectMark").activeSelf);

    EventSystem.Click(GameObject.Find("Ground"), new Vector3(20, 0, -10));
    Frames(300);
    Assert.False(At("Map/Spot_Town/SelectMark").activeSelf);
    Assert.True(At("Map/Spot_Forest/SelectMark").activeSelf);
    // The marker now stands at the forest, whose menu slid to y 0 while the town's went to y 1000.
    Assert.Equal(0, ((RectTransform)At("Menu_Spots/Menu_Forest").transform).anchoredPosition.y);
    Assert.Equal(1000, ((RectTransform)At("Menu_Spots/Menu_Town").transform).anchoredPosition.y);

    Click("Menu_Spots/Menu_Forest/Stage1");
    Assert.Equal("Stage1", GameManager.Container.Resolve<ConqMainUIRootViewModel>("ConqMainUIRoot").TargetStageName);
    // Challenge mode is on at first, so the popup shows the text of Stage1's challenge type; the
    // toggle turns the mode off and swaps in the story text.
    Assert.Equal(StageText("Challenge" + GoogleFu.StageSheet.Instance.GetRow("Stage1")._challengetype), At<Text>("Popup_Story_Stage1/Text_StoryDescription").text);
    Assert.True(ConqDataDB.Instance.IsChallengeMode);
    Click("Popup_Story_Stage1/Toggle_Challenge");
    Assert.Equal(StageText("Stage1"), At<Text>("Popup_Story_Stage1/Text_StoryDescription").text);
    Assert.False(ConqDataDB.Instance.IsChallengeMode);

    Click("Popup_Story_Stage1/Btn_Close", "Menu_Spots/Menu_Forest/Stage2");
    Frames(40);
    Assert.False(At("Popup_Story_Stage1").activeSelf);
    Assert.True(At("Popup_Story_Stage2/Image_ChallengeModeLock").activeSelf);
    Assert.Equal(StageText("Stage2"), At<Text>("Popup_Story_Stage2/Text_StoryDescription").text);
    NoErrors();
  }

  static string StageText(string row)
  {
    return ConqDataDB.Instance.GetStageDescriptionLocal(ConqDataDB.Instance.GetStageSheetRow(row));
  }

  [Theory]
  [InlineData(600, 0, false, "")]
  [InlineData(601, 0, false, "Player_Spartan")]
  [InlineData(60, 2, false, "Player_FireMage")]
  [InlineData(60, 0, true, "Player_Paladin")]
  public void HeroesJoinOnceTheirEventsGoalIsMet(int playTime, int stagesCleared, bool extra1Cleared, string joined)
  {
    // 600 seconds of play brings no one and 601 brings the Spartan; two main stages bring the fire
    // mage, and a cleared extra stage 1 brings the paladin.
    SavedGame(0, playTime, stagesCleared, save => save.ExtraStageCleared[1] = extra1Cleared);
    EnterMap();
    Frames(90);
    string[] opened = Core.AllFriendInfos.Where(f => f.IsOpened).Select(f => f.ID).ToArray();
    Assert.Equal(joined, string.Join(",", opened.Except(new[] { "Player_Cleric", "Player_KnightHero", "Player_Ranger" })));
    if (joined == "") return;
    ConqFriendViewModel hero = Core.AllFriendInfos.Single(f => f.ID == joined);
    Assert.True(GameSaveData.Instance.FriendOpened[hero.FriendIndex]);
    Assert.Equal(1, GameSaveData.Instance.FriendJoinEventOccured.Count(e => e));
    // Event panels are named by the joiner's place in this list (Spartan 0, fire mage 1, paladin
    // 2); the shown one sits at y 0.
    Assert.Equal(0, ((RectTransform)At("FriendEvent" + System.Array.IndexOf(new[] { "Player_Spartan", "Player_FireMage", "Player_Paladin" }, joined)).transform).anchoredPosition.y);
    NoErrors();
  }

  [Fact]
  public void PlayTimeCountsAndIsSavedWhenTheGamePauses()
  {
    SavedGame(0, playTime: 60);
    EnterMap();
    // 181 frames add three seconds to the saved 60, in the save and in the core alike.
    Frames(181);
    Assert.Equal(63, GameSaveData.Instance.PlayTime);
    Assert.Equal(63, Core.PlayTime);

    // After resuming, the save holds 0 gold, not the 999 written during the pause, and play time
    // is still 63.
    EngineLoop.Pause(true);
    GameSaveData.Instance.Gold = 999;
    EngineLoop.Pause(false);
    Assert.Equal(0, GameSaveData.Instance.Gold);
    Assert.Equal(63, GameSaveData.Instance.PlayTime);

    // Leaving for the title and coming back must not leave a second play-time counter object.
    Type("ConqMainUIRoot.ToStart", "frames 2", "ConqStartUIRoot.ToMain", "frames 2");
    Assert.Single(GameObject.FindGameObjectsWithTag("PlayTimeCounter"));
    NoErrors();
  }

  [Fact]
  public void TheTutorialShowsEachCutOnceAndHandsOutStarterGear()
  {
    SavedGame(0);
    EnterMap();
    ConqFriendViewModel knight = Core.AllFriendInfos[0];
    Assert.All(At("Tutorial").transform.Cast<Transform>(), cut => Assert.True(cut.gameObject.activeSelf));
    Assert.Equal("WP_Sword_1", knight.Weapon.ID);
    Assert.Null(knight.Armor);
    Assert.Equal("AR_Leather_1", Core.AllFriendInfos.Single(f => f.ID == "Player_Ranger").Armor.ID);
    Assert.True(At<Toggle>("HeroSelectPage/Faces/Face1").isOn);

    // Two taps on the tutorial item put the mail on the knight and close the inventory cut.
    Click("Menu_Spots/Menu_Town/Btn_Inventory", "Tutorial/InvenCut/TutorialItem", "Tutorial/InvenCut/TutorialItem");
    Assert.Equal("AR_Mail_1", knight.Armor.ID);
    Assert.False(At("Tutorial/InvenCut").activeSelf);
    Click("Tutorial/StartCut/Btn_Done");

    Application.LoadLevel("MainScene");
    Frames(2);
    Assert.All(At("Tutorial").transform.Cast<Transform>(), cut => Assert.False(cut.gameObject.activeSelf));
    Assert.Equal("AR_Mail_1", knight.Armor.ID);
    NoErrors();
  }
}
