/*
 * These xUnit tests play whole stages through the BattleTest helpers. They check the order of
 * spawning, dialogue and waves, the gold, EXP, loot and cleared marks written to the save on a
 * win, and the return to MainScene after a win or a loss. They also cover the arena's repeating
 * waves and the turn-taking of the talk. Several waits put a body inside WaitFor that hits every
 * listed enemy for 100000 (and clicks through talk) each time the condition is evaluated, so
 * enemies arriving later die too. The reward numbers are worked out by hand from the stage data.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Stage set-up, waves, win, loss and dialogue.</summary>
public class StageTests : BattleTest
{
  [Fact]
  public void TheStageSpawnsThePartyThenTalksThenSendsItsWave()
  {
    LoadParty(0, 4, 9);
    Enter("Stage1");

    // The party follows the LoadParty indices (0 knight, 4 ranger, 9 cleric), placed 40 units
    // apart backwards along x from 0, all at full HP.
    Assert.Equal(new[] { "Player_KnightHero", "Player_Ranger", "Player_Cleric" }, Core.Friends.Select(f => f.ID));
    Assert.Equal(new[] { 0f, -40f, -80f }, Core.Friends.Select(f => ViewOf(f).transform.position.x));
    Assert.All(Core.Friends, f => Assert.Equal(f.MaxHP, f.HP));
    GameObject[] buttons = Find<ConqLevelUIRootView>("LevelUIRoot").skillButtons;
    // There are four skill buttons: with three heroes the fourth is hidden, and the other three
    // sliders show full health.
    Assert.Equal(new[] { true, true, true, false }, buttons.Select(b => b.activeSelf));
    Assert.All(buttons.Take(3), b => Assert.Equal(1f, b.GetComponentInChildren<Slider>().value));

    // The talk is open by 1.6 seconds and holds the wave back, since no enemy exists until
    // TalkThrough; the wave is in 1.5 seconds after that.
    Seconds(1.6f);
    Assert.Equal("Enemies ahead. Stay together.", Find<Text>("DialogRoot/Panel_Dialog_Left/BG/DialogText").text);
    Assert.Empty(Core.Enemys);
    TalkThrough();
    Seconds(1.5f);
    Assert.Equal(new[] { "Enemy_TutorialGoblin", "Enemy_TutorialGoblin", "Enemy_GoblinMelee" }, Core.Enemys.Select(e => e.ID));
    // The spawned enemies are real fighters, not dummies.
    Assert.All(Core.Enemys, e => Assert.False(((ConqEnemyView)ViewOf(e)).isDummy));
  }

  [Fact]
  public void EveryEnemyOfTheWaveWalksOnThenAttacksAtTheSpeedABattleStartsAt()
  {
    // The play speed is put in PlayerPrefs before Enter, so the battle starts at 0.85 and all
    // three enemies must still reach AttackVictim within 10 seconds.
    PlayerPrefs.SetFloat("DefaultPlaySpeed", 0.85f);
    LoadParty(0);
    Enter("Stage2");
    Seconds(2f);
    TalkThrough();
    Assert.True(WaitFor(() => Core.Enemys.Count == 3, 3f));
    ConqEnemyViewModel[] enemies = Core.Enemys.ToArray();
    Assert.True(WaitFor(() => enemies.All(e => e.State is AttackVictim), 10f));
  }

  [Fact]
  public void AChallengeSkipsTheTalkAndBuffsTheEnemies()
  {
    LoadParty(0);
    // Passing true enters the challenge version: no DialogRoot ever exists, and the enemies come
    // without any talk.
    Enter("Stage2", true);

    // Stage2 is challenge type 2: enemies have 30% more defence.
    Assert.True(WaitFor(() => Core.Enemys.Count == 3, 5f));
    Assert.All(Core.Enemys, e => Assert.Equal(0.3f, e.BuffDef, 3));
    Assert.Null(GameObject.Find("DialogRoot"));
  }

  [Fact]
  public void ABossStageEndsItsWaveWithItsBossThenTheTalkThenTheWinPaysGoldExpLootAndTheStage()
  {
    Fight("Stage5", 0, 4, 9);
    int gold = Core.Gold;
    int[] exp = Core.AllFriendInfos.Select(f => f.EXP).ToArray();

    // The goblins, then the ogre, which casts its skills by itself once it has met the party (kept unharmed here).
    Assert.True(WaitFor(() => Core.Enemys.Count == 4, 3f));
    ConqEnemyViewModel ogre = Core.Enemys.Last();
    Assert.Equal("Enemy_OgreBossMon1", ogre.ID);
    foreach (ConqFriendViewModel hero in Core.Friends) hero.BuffM = true;
    Assert.True(WaitFor(() => ogre.IsSkillOn, 25f));
    Assert.True(WaitFor(() =>
    {
      // Every enemy in the list is hit again each time the condition runs, so the ogre and any
      // later arrival die as well. The loop stops as soon as the closing talk opens.
      foreach (ConqEnemyViewModel enemy in Core.Enemys.ToList()) Hit(enemy, 100000);
      return GameObject.Find("DialogRoot") != null;
    }, 15f));
    // The talk after the fight comes before the win: nothing is paid yet.
    Assert.Equal("The area is clear.", Find<Text>("DialogRoot/Panel_Dialog_Left/BG/DialogText").text);
    // Three seconds into the closing talk the gold is unchanged, so payment waits until the talk
    // is passed.
    Seconds(3f);
    Assert.Equal(gold, Core.Gold);
    TalkThrough();
    Assert.True(WaitFor(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainScene", 15f));

    // Stage5: 1000 EXP, 90% for three survivors, split three ways; 130 gold times 0.5 to 1; loot always.
    Assert.InRange(Core.Gold - gold, 65, 130);
    Assert.All(new[] { 0, 4, 9 }, i => Assert.Equal(exp[i] + 300, Core.AllFriendInfos[i].EXP));
    // Since loot always drops there is exactly one item. MainStageCleared becomes 5 in both the
    // game info and the save, and the saved gold matches.
    Assert.Single(Core.CharInventory.AllItems);
    Assert.Equal(5, Core.GameInfo.MainStageCleared);
    Assert.Equal(5, GameSaveData.Instance.MainStageCleared);
    Assert.Equal(Core.Gold, GameSaveData.Instance.Gold);
  }

  [Fact]
  public void AWonExtraStagePaysSplitsItsExpIsMarkedClearedAndThePaladinJoins()
  {
    Fight("Extra1", 0, 4, 9);
    Assert.False(Core.AllFriendInfos[1].IsOpened);
    int[] exp = Core.AllFriendInfos.Select(f => f.EXP).ToArray();
    Assert.True(WaitFor(() =>
    {
      foreach (ConqEnemyViewModel enemy in Core.Enemys.ToList()) Hit(enemy, 100000);
      TalkThrough();
      return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainScene";
    }, 30f));

    // Extra1 pays as main stage 2: 400 EXP, 90% for three, split three ways; 70 gold times 0.5 to 1.
    Assert.All(new[] { 0, 4, 9 }, i => Assert.Equal(exp[i] + 120, Core.AllFriendInfos[i].EXP));
    Assert.InRange(Core.Gold, 35, 70);
    // Extra1 is marked at index 1 of ExtraStageCleared. The paladin, friend info 1, was locked
    // before the win and must open within 2 seconds after it.
    Assert.True(GameSaveData.Instance.ExtraStageCleared[1]);
    Assert.True(WaitFor(() => Core.AllFriendInfos[1].IsOpened, 2f));
  }

  [Fact]
  public void AChallengeOfTypeFiveWinsLootOneTierAboveTheStages()
  {
    // Stage5 is challenge type 5; its own loot is tier 2, so the challenge's is tier 3.
    LoadParty(0, 4, 9);
    Enter("Stage5", true);
    Assert.True(WaitFor(() =>
    {
      foreach (ConqEnemyViewModel enemy in Core.Enemys.ToList()) Hit(enemy, 100000);
      return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainScene";
    }, 60f));

    // Single requires exactly one loot item, and both the sheet row's _tier and the view model's
    // Tier must be 3.
    ConqItemViewModel loot = Core.CharInventory.AllItems.Single();
    Assert.Equal(3, ConqDataDB.Instance.GetItemSheetRowData(loot.ID)._tier);
    Assert.Equal(3, loot.Tier);   // the tier the inventory sorts by
  }

  [Fact]
  public void LosingThePartyGoesBackToTheMapWithNothingWon()
  {
    Fight("Stage1", 0);
    Hit(Hero("Player_KnightHero"), 100000);

    // The fallen hero's skill button greys out once his body is gone.
    Image button = Find<ConqLevelUIRootView>("LevelUIRoot").skillButtons[0].GetComponent<Image>();
    Assert.True(WaitFor(() => button.color == Color.gray, 2f));
    Assert.True(WaitFor(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainScene", 10f));
    // Losing pays nothing: gold stays 0 and no main stage is marked cleared.
    Assert.Equal(0, Core.Gold);
    Assert.Equal(0, Core.GameInfo.MainStageCleared);
  }

  [Fact]
  public void TheArenaSendsWaveAfterWaveAndPaysByTheWavesClearedWhenThePartyFalls()
  {
    Fight("Arena", 0, 4, 9);
    int[] exp = Core.AllFriendInfos.Select(f => f.EXP).ToArray();
    Assert.Equal("Wave 1", Find<Text>("WaveText").text);
    // Every arena wave brings six enemies. Wave 2 must be announced within 5 seconds of clearing
    // wave 1 and be fully in within 3 seconds more.
    Assert.Equal(6, Core.Enemys.Count);

    foreach (ConqEnemyViewModel enemy in Core.Enemys.ToList()) Hit(enemy, 100000);
    Assert.True(WaitFor(() => Find<Text>("WaveText").text == "Wave 2", 5f));
    Assert.True(WaitFor(() => Core.Enemys.Count == 6, 3f));

    foreach (ConqFriendViewModel hero in Core.Friends.ToList()) Hit(hero, 100000);
    Assert.True(WaitFor(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainScene", 20f));
    // One wave cleared: 10 gold and 500 EXP split over the three.
    Assert.Equal(10, Core.Gold);
    Assert.All(new[] { 0, 4, 9 }, i => Assert.Equal(exp[i] + 166, Core.AllFriendInfos[i].EXP));
  }

  [Fact]
  public void TheArenasBossWaveBringsABoss()
  {
    Fight("Arena", 0, 4, 9);
    // Its 20th wave (the spawner's wave 80) is a boss wave: the ogre comes first.
    Find<MySpawner>("Spawner").waveNum = 80;
    foreach (ConqEnemyViewModel enemy in Core.Enemys.ToList()) Hit(enemy, 100000);
    Assert.True(WaitFor(() => Find<Text>("WaveText").text == "Wave 20", 5f));
    Assert.True(WaitFor(() => Core.Enemys.Count == 6, 3f));
    Assert.Equal("Enemy_OgreBossMon1", Core.Enemys[0].ID);
  }

  [Fact]
  public void TheTalkShowsItsLinesInTurnThenLetsTheStageGoOn()
  {
    LoadParty(0);
    Enter("Stage1");
    Seconds(1.6f);
    GameObject left = GameObject.Find("DialogRoot/Panel_Dialog_Left");
    Assert.True(left.activeSelf);

    // The first click hides the left panel and shows the reply on the right, with the scene queue
    // at step 1.
    UnityEngine.EventSystems.EventSystem.Click(GameObject.Find("DialogRoot/Panel_TouchInput"));
    Assert.False(left.activeSelf);
    Assert.Equal("We are ready.", Find<Text>("DialogRoot/Panel_Dialog_Right/BG/DialogText").text);
    Assert.Equal(1, Find<LevelSceneQManager>("SceneQueue").curSceneQIndex);

    // The second click ends the talk and removes DialogRoot, and a moment later the queue moves on
    // to step 2.
    UnityEngine.EventSystems.EventSystem.Click(GameObject.Find("DialogRoot/Panel_TouchInput"));
    Assert.Null(GameObject.Find("DialogRoot"));
    Seconds(0.1f);
    Assert.Equal(2, Find<LevelSceneQManager>("SceneQueue").curSceneQIndex);

    // ResumeTalk reopens the dialogue at its next line, on the left.
    Find<DialogQueue>("Dialog").ResumeTalk();
    Assert.Equal("Keep going.", Find<Text>("DialogRoot/Panel_Dialog_Left/BG/DialogText").text);
  }
}
