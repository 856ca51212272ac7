/*
 * These xUnit tests run real battle scenes through the BattleTest helpers. Each test builds a
 * party with LoadParty, enters a stage with Enter or Fight, lets it run with Seconds, TalkThrough
 * and WaitFor, and then checks view models, save data and UI objects found by path. Timed checks
 * assert on WaitFor, given a condition and a number of seconds. The expected numbers rest on the
 * game's data for these stages, heroes and items.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>AI combat and damage rules, a boss taking to its skills (the skills and status effects: SkillTests),
/// orders by touch, EXP and the HUD.</summary>
public class CombatTests : BattleTest
{
  [Fact]
  public void AHeroAndAnEnemyFindChaseAndHitEachOtherUntilOneDiesAndIsDespawned()
  {
    LoadParty(0, 4);
    // The knight wears a charm that drains life (5%) from his normal hits.
    ConqFriendViewModel info = Core.AllFriendInfos[0];
    info.Controller.ExecuteCommand(info.SetAcc1, GameManager.Container.Resolve<ConqGameCoreController>().CreateAcc("ACC_Tier7_101"));
    Enter("Stage1");
    Seconds(1.6f);
    TalkThrough();
    ConqFriendViewModel knight = Hero("Player_KnightHero");

    // The first wait ends once the knight's victim has lost HP, and an x beyond 40 shows he walked
    // forward from his start to reach it.
    Assert.True(WaitFor(() => knight.Victim != null && knight.Victim.HP < knight.Victim.MaxHP, 10f));
    ConqCharacterViewModel enemy = knight.Victim;
    Assert.True(ViewOf(knight).transform.position.x > 40f);
    Assert.Equal(10f, enemy.LastKnockBackAmount);
    // The drain is 5% of the damage dealt, floored, with 20 as the least base. A hit of 300 heals
    // 15, and a hit of 12 counts as 20 and heals 1.
    Assert.Equal(Mathf.FloorToInt(Mathf.Max(20, enemy.LastDamageTaken) * 0.05f), knight.LastHealTaken);

    Assert.True(WaitFor(() => enemy.State is AttackVictim, 5f));
    // Forcing VictimLost while the enemy attacks must drop it to Relaxed at once; the knight still
    // has to lose HP afterwards.
    enemy.Controller.ExecuteCommand(enemy.VictimLost);
    Assert.IsType<Relaxed>(enemy.State);
    Assert.True(WaitFor(() => knight.HP < knight.MaxHP, 5f));

    // The enemies are copied first because a dead one leaves Core.Enemys at once, while its
    // GameObject only goes inactive within the next two seconds.
    ConqEnemyViewModel[] enemies = Core.Enemys.ToArray();
    Assert.True(WaitFor(() => enemies.Any(e => e.IsDead), 20f));
    ConqEnemyViewModel dead = enemies.First(e => e.IsDead);
    GameObject body = ViewOf(dead).gameObject;
    Assert.DoesNotContain(dead, Core.Enemys);
    Assert.True(WaitFor(() => !body.activeSelf, 2f));
  }

  [Fact]
  public void DamageFollowsDefenceCritDodgeAndTheHealingAura()
  {
    LoadParty(0, 4);
    // The ranger has put 100 levels into Evasion (1% dodge a level).
    Core.AllFriendInfos[4].PassiveSkills[5].Level = 100;
    Enter("Stage1");
    ConqFriendViewModel knight = Hero("Player_KnightHero"), ranger = Hero("Player_Ranger");
    int def = knight.Def, hp = knight.HP;

    // hp is reduced inside each Assert, so it always holds the expected HP. With a Def of 10, a
    // hit of 100 costs 90, a hit of 1 still costs 1, and a critical hit of 100 costs 2 × 90 = 180.
    Hit(knight, 100);
    Assert.Equal(hp -= 100 - def, knight.HP);
    Hit(knight, 1);
    Assert.Equal(hp -= 1, knight.HP);
    Hit(knight, 100, true);
    Assert.Equal(hp -= 2 * (100 - def), knight.HP);
    // With BuffM set, the same hit of 100 leaves the knight 25 HP above what he had before it.
    knight.BuffM = true;
    Hit(knight, 100);
    Assert.Equal(hp + 25, knight.HP);

    // A hundred Evasion levels at 1% each make the dodge certain, so this random roll is
    // deterministic: Dodge is set and HP stays full.
    Hit(ranger, 100);
    Assert.True(ranger.Dodge);
    Assert.Equal(ranger.MaxHP, ranger.HP);
  }

  [Fact]
  public void ABossStartsUsingItsSkillsOnFirstContact()
  {
    Fight("Stage10", 0);
    Hero("Player_KnightHero").BuffM = true;
    ConqEnemyView witch = Spawn("Enemy_WitchBossMon2", typeof(ConqWitchBossBehavior), true, 150f, true);
    Seconds(0.1f);

    // Her poison shot is the first skill off its cool-down (14 s), then her ghost (17 s, after the 3 s lock).
    Assert.True(WaitFor(() => witch.ConqEnemy.FireSkillIndex == 2, 16f));
    // The 5-second limit covers the 3 seconds between the two cool-downs.
    Assert.True(WaitFor(() => witch.ConqEnemy.FireSkillIndex == 3, 5f));
  }

  [Fact]
  public void DraggingFromAHeroOrdersAMoveOrAnAttack()
  {
    LoadParty(0, 9);
    Enter("Stage1");
    ConqFriendViewModel knight = Hero("Player_KnightHero");
    GameObject ground = GameObject.Find("GroundRect");

    // Dragging from the knight's own position to open ground sets TargetPosition to exactly the
    // drop point, and he must then be within 5 units of it inside 3 seconds.
    EventSystem.Drag(ground, ViewOf(knight).transform.position, new Vector3(100f, 0f, 50f));
    Assert.Equal(new Vector3(100f, 0f, 50f), knight.TargetPosition);
    Assert.True(WaitFor(() => Vector3.Distance(ViewOf(knight).transform.position, new Vector3(100f, 0f, 50f)) <= 5f, 3f));

    Seconds(1.6f);
    TalkThrough();
    // The third enemy is picked only once all three are on screen. Dropping on it makes it his
    // Victim and turns auto-targeting off.
    Assert.True(WaitFor(() => Core.Enemys.Count(e => e.IsOnScreen) == 3, 5f));
    ConqEnemyViewModel enemy = Core.Enemys[2];
    EventSystem.Drag(ground, ViewOf(knight).transform.position, ViewOf(enemy).transform.position);
    Assert.Same(enemy, knight.Victim);
    Assert.False(knight.AutoTargettingOn);
  }

  [Fact]
  public void ExperienceRaisesTheLevelAndTheStatsFollow()
  {
    Fight("Stage1", 0);
    ConqFriendViewModel knight = Hero("Player_KnightHero");
    int maxHp = knight.MaxHP, attack = knight.AttackDmg;

    // One AddExp call crosses two levels at once, so Level jumps straight to 3, the stats grow,
    // and the HUD must later show one Level Up text per level gained.
    knight.Controller.ExecuteCommand(knight.AddExp, 400);
    // Level 2 at 100 EXP, 3 at 280.
    Assert.Equal(3, knight.Level);
    Assert.True(knight.MaxHP > maxHp && knight.AttackDmg > attack);
    // The new EXP must already be written to the save data under this character's index.
    Assert.Equal(knight.EXP, GameSaveData.Instance.Chars[knight.CharIndex].Exp);
    Assert.Contains("+400 Exp", HudTexts(knight));
    // The EXP bar fills once a level gained, telling each.
    Assert.True(WaitFor(() => HudTexts(knight).Count(t => t == "Level Up") == 2, 4f));
  }

  [Fact]
  public void TheHudShowsDamageNumbersAndTheHealthBars()
  {
    Fight("Stage1", 0);
    ConqFriendViewModel knight = Hero("Player_KnightHero");
    // Def is added to each hit so the floating text shows the damage after defence: 50 for the
    // plain hit and 2 × 10 = 20 for the critical one.
    Hit(knight, 50 + knight.Def);
    Hit(knight, 10 + knight.Def, true);

    Assert.Equal(new[] { "50", "20" }, HudTexts(knight).TakeLast(2));
    // The bar over the head and the first skill button's slider both show HP / MaxHP, compared to
    // 3 decimals.
    Transform healthBar = ViewOf(knight).transform.Find("HealthDisplay/HealthBar");
    Assert.Equal((float)knight.HP / knight.MaxHP, healthBar.localScale.x, 3);
    Slider slider = Find<ConqLevelUIRootView>("LevelUIRoot").skillButtons[0].GetComponentInChildren<Slider>();
    Assert.Equal((float)knight.HP / knight.MaxHP, slider.value, 3);
  }

  /// <summary>The floating texts over a character, oldest first.</summary>
  static string[] HudTexts(ConqCharacterViewModel character)
  {
    // TakeLast(2) in the HUD test relies on GetComponentsInChildren listing the texts in hierarchy
    // order, newest last.
    return ViewOf(character).transform.Find("HUD/Canvas").GetComponentsInChildren<Text>().Select(t => t.text).ToArray();
  }
}
