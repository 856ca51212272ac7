using System.Linq;
using DarkTonic.CoreGameKit;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>J21 AI combat and damage rules, J22 skills and status effects, J23 orders by touch, J24 EXP, J28 HUD.</summary>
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
    Wait(1.6f);
    TalkThrough();
    ConqFriendViewModel knight = Hero("Player_KnightHero");

    Assert.True(WaitFor(() => knight.Victim != null && knight.Victim.HP < knight.Victim.MaxHP, 10f));
    ConqCharacterViewModel enemy = knight.Victim;
    Assert.True(ViewOf(knight).transform.position.x > 40f);
    Assert.Equal(10f, enemy.LastKnockBackAmount);
    Assert.Equal(Mathf.FloorToInt(Mathf.Max(20, enemy.LastDamageTaken) * 0.05f), knight.LastHealTaken);

    Assert.True(WaitFor(() => enemy.State is AttackVictim, 5f));
    enemy.Controller.ExecuteCommand(enemy.VictimLost);
    Assert.IsType<Relaxed>(enemy.State);
    Assert.True(WaitFor(() => knight.HP < knight.MaxHP, 5f));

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

    Hit(knight, 100);
    Assert.Equal(hp -= 100 - def, knight.HP);
    Hit(knight, 1);
    Assert.Equal(hp -= 1, knight.HP);
    Hit(knight, 100, true);
    Assert.Equal(hp -= 2 * (100 - def), knight.HP);
    knight.BuffM = true;
    Hit(knight, 100);
    Assert.Equal(hp + 25, knight.HP);

    Hit(ranger, 100);
    Assert.True(ranger.Dodge);
    Assert.Equal(ranger.MaxHP, ranger.HP);
  }

  [Fact]
  public void TheSkillButtonsFireTheHeroesSkillsAndRestartTheirCoolDowns()
  {
    // The paladin's chosen skill is his third (Holy Word, learnt); the ice wizard's his first (Ice Lightning).
    GameSaveData.Instance.CurSaveIndex = 1;
    GameSaveData.Instance.SkillSelect[1] = 2;
    GameSaveData.Instance.Chars[1].ActiveSkillLevel[2] = 1;
    LoadParty(0, 1, 5);
    // Both have put 60 levels into Quick Mind (0.3 s less cool time a level): 2 s left of 20.
    Core.AllFriendInfos[1].PassiveSkills[8].Level = Core.AllFriendInfos[5].PassiveSkills[8].Level = 60;
    Enter("Stage1");
    Wait(1.6f);
    TalkThrough();
    Assert.True(WaitFor(() => Core.Enemys.Any(e => e.IsOnScreen), 5f));
    ConqFriendViewModel knight = Hero("Player_KnightHero"), paladin = Hero("Player_Paladin"), wizard = Hero("Player_IceWizard");
    GameObject[] buttons = Find<ConqLevelUIRootView>("LevelUIRoot").skillButtons;
    GameObject fire = buttons[2].transform.Find("SkillFireButton").gameObject, cover = buttons[2].transform.Find("CoolDownCover").gameObject;

    Assert.True(WaitFor(() => fire.activeSelf, 5f));
    Assert.False(cover.activeSelf);
    // Ice Lightning strikes the wizard's victim, or else the nearest enemy.
    ConqCharacterViewModel target = wizard.Victim ?? Core.Enemys.OrderBy(e => Vector3.Distance(e.AvatarPosition, wizard.AvatarPosition)).First();
    int targetHp = target.HP;
    EventSystem.Click(fire);
    Assert.True(wizard.IsSkillOn);
    Assert.True(cover.activeSelf && !fire.activeSelf);
    Assert.Equal(0.2f, Time.timeScale, 3);
    Assert.True(WaitFor(() => !wizard.IsSkillOn, 3f));
    // Ice Lightning: attack x (1 + 1), less the target's defence.
    Assert.True(targetHp - target.HP >= 2 * wizard.AttackDmg - target.Def);
    Assert.True(cover.GetComponent<Image>().fillAmount < 1f);

    GameObject paladinFire = buttons[1].transform.Find("SkillFireButton").gameObject;
    Assert.True(WaitFor(() => paladinFire.activeSelf, 5f));
    Hit(knight, 200);
    EventSystem.Click(paladinFire);
    Assert.True(WaitFor(() => !paladin.IsSkillOn, 3f));
    // Holy Word heals the nearest ally: attack x (1 + 0.05 healing).
    Assert.Equal((int)(paladin.AttackDmg * 1.05f * paladin.SkillEffectX), knight.LastHealTaken);
  }

  [Fact]
  public void TheBossesSkillsDrainAndStrikeTheHeroes()
  {
    Fight("Stage10", 0);
    ConqFriendViewModel knight = Hero("Player_KnightHero");
    // Both stand by (as dummies) while each fires her or his third skill.
    ConqEnemyView witch = Boss("Enemy_WitchBossMon2", typeof(ConqWitchBossBehavior), false), god = Boss("Enemy_GodBoss", typeof(ConqGodBossBehavior), false);
    int hp = knight.HP;

    witch.ExecuteFireSkill(3);
    Assert.True(WaitFor(() => witch.ConqEnemy.LastHealTaken > 0, 3f));
    // Ghosty Leech: attack x (1 + 1) to the nearest hero, 10% of it back to the witch.
    int damage = 2 * witch.ConqEnemy.AttackDmg;
    Assert.True(hp - knight.HP >= damage - knight.Def);
    Assert.Equal((int)(damage * 0.1f), witch.ConqEnemy.LastHealTaken);

    god.ExecuteFireSkill(3);
    // The third skill: attack x (1 + 1) x 3 on every hero from x -100 to 300; each bolt falls 390 onto its hero.
    Assert.True(WaitFor(() => knight.LastDamageTaken == god.ConqEnemy.AttackDmg * 6 - knight.Def, 2f));
    Vector3 sky = knight.BodyCenterPos + new Vector3(0f, 390f, 20f);
    Assert.Contains(Object.FindObjectsOfType<AutoDespawnInTime>(), bolt => Vector3.Distance(bolt.transform.position, sky) < 1f);
  }

  [Fact]
  public void ABossStartsUsingItsSkillsOnFirstContact()
  {
    Fight("Stage10", 0);
    Hero("Player_KnightHero").BuffM = true;
    ConqEnemyView witch = Boss("Enemy_WitchBossMon2", typeof(ConqWitchBossBehavior), true);

    // Her poison shot is the first skill off its cool-down (14 s), then her ghost (17 s, after the 3 s lock).
    Assert.True(WaitFor(() => witch.ConqEnemy.FireSkillIndex == 2, 16f));
    Assert.True(WaitFor(() => witch.ConqEnemy.FireSkillIndex == 3, 5f));
  }

  /// <summary>A boss spawned at the right of the field (its AI on, as its stage's spawner does it, or not).</summary>
  ConqEnemyView Boss(string id, System.Type behaviour, bool active)
  {
    Transform prefab = BattleScene.Character(id, typeof(ConqEnemyView), behaviour, true);
    ConqEnemyView boss = PoolBoss.SpawnInPool(prefab, new Vector3(150f, 0f, 0f), prefab.rotation).GetComponent<ConqEnemyView>();
    if (active) boss.SetMeActiveAI();
    Wait(0.1f);
    return boss;
  }

  [Fact]
  public void StatusEffectsEndAfterTheirTime()
  {
    Fight("Stage1", 0);
    ConqCharacterViewModel stunned = Core.Enemys[0], poisoned = Core.Enemys[1];
    ConqFriendViewModel knight = Hero("Player_KnightHero");
    int hp = poisoned.HP;

    stunned.Controller.ExecuteCommand(stunned.TakeStun, 2);
    poisoned.Controller.ExecuteCommand(poisoned.TakePosion, 3);
    knight.Controller.ExecuteCommand(knight.TakeDefUp, 0.5f);
    Assert.True(stunned.IsStuned);
    Assert.Null(stunned.Victim);
    Assert.Equal(0.5f, knight.BuffDef);

    Wait(2.2f);
    Assert.False(stunned.IsStuned);
    Wait(5f);
    // Poison: a tick of 3 a second for seven seconds (the tutorial goblin has no defence).
    Assert.True(poisoned.IsDead || hp - poisoned.HP >= 21);
    Assert.Equal(0f, knight.BuffDef);
  }

  [Fact]
  public void DraggingFromAHeroOrdersAMoveOrAnAttack()
  {
    LoadParty(0, 9);
    Enter("Stage1");
    ConqFriendViewModel knight = Hero("Player_KnightHero");
    GameObject ground = GameObject.Find("GroundRect");

    EventSystem.Drag(ground, ViewOf(knight).transform.position, new Vector3(100f, 0f, 50f));
    Assert.Equal(new Vector3(100f, 0f, 50f), knight.TargetPosition);
    Assert.True(WaitFor(() => Vector3.Distance(ViewOf(knight).transform.position, new Vector3(100f, 0f, 50f)) <= 5f, 3f));

    Wait(1.6f);
    TalkThrough();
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

    knight.Controller.ExecuteCommand(knight.AddExp, 400);
    // Level 2 at 100 EXP, 3 at 280.
    Assert.Equal(3, knight.Level);
    Assert.True(knight.MaxHP > maxHp && knight.AttackDmg > attack);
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
    Hit(knight, 50 + knight.Def);
    Hit(knight, 10 + knight.Def, true);

    Assert.Equal(new[] { "50", "20" }, HudTexts(knight).TakeLast(2));
    Transform healthBar = ViewOf(knight).transform.Find("HealthDisplay/HealthBar");
    Assert.Equal((float)knight.HP / knight.MaxHP, healthBar.localScale.x, 3);
    Slider slider = Find<ConqLevelUIRootView>("LevelUIRoot").skillButtons[0].GetComponentInChildren<Slider>();
    Assert.Equal((float)knight.HP / knight.MaxHP, slider.value, 3);
  }

  /// <summary>The floating texts over a character, oldest first.</summary>
  static string[] HudTexts(ConqCharacterViewModel character)
  {
    return ViewOf(character).transform.Find("HUD/Canvas").GetComponentsInChildren<Text>().Select(t => t.text).ToArray();
  }
}
