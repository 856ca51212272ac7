using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Every hero's three active skills and every boss's skills (in its stage) run to their end (AfterSkillAction) with
/// their effect and no exception or error logged; stun, freeze, poison, burn, hypnotise and the buffs end after their
/// time.</summary>
public class SkillTests : BattleTest
{
  /// <summary>What each hero skill shows, as its ActiveSkillSheet row and its code say.</summary>
  static readonly Dictionary<string, string> HeroEffects = new Dictionary<string, string>
  {
    ["KnightHero_Active_1"] = "damage", ["KnightHero_Active_2"] = "defUp", ["KnightHero_Active_3"] = "stun",
    ["Ranger_Active_1"] = "damage", ["Ranger_Active_2"] = "damage", ["Ranger_Active_3"] = "poison",
    ["Paladin_Active_1"] = "buffM", ["Paladin_Active_2"] = "damage stun", ["Paladin_Active_3"] = "heal",
    ["Spartan_Active_1"] = "damage", ["Spartan_Active_2"] = "damage stun", ["Spartan_Active_3"] = "atkUp",
    ["CursedKnight_Active_1"] = "damage", ["CursedKnight_Active_2"] = "damage", ["CursedKnight_Active_3"] = "buffS",
    ["Cleric_Active_1"] = "heal", ["Cleric_Active_2"] = "defUp", ["Cleric_Active_3"] = "damage",
    ["FireMage_Active_1"] = "damage", ["FireMage_Active_2"] = "damage", ["FireMage_Active_3"] = "burn",
    ["IceWizard_Active_1"] = "damage", ["IceWizard_Active_2"] = "iceDef", ["IceWizard_Active_3"] = "freeze",
    ["MysteriousMage_Active_1"] = "hypnotise", ["MysteriousMage_Active_2"] = "damage", ["MysteriousMage_Active_3"] = "damage",
    ["DarkMage_Active_1"] = "damage", ["DarkMage_Active_2"] = "damage", ["DarkMage_Active_3"] = "damage heal",
    ["BotanicalWitch_Active_1"] = "heal", ["BotanicalWitch_Active_2"] = "damage", ["BotanicalWitch_Active_3"] = "atkSpeedUp",
    ["EasternMaster_Active_1"] = "damage", ["EasternMaster_Active_2"] = "stun", ["EasternMaster_Active_3"] = "atkUp defUp",
  };

  /// <summary>Each skill at level 1; the first skills at level 3 too, whose code takes other branches from level 3
  /// (for the others a level only changes the values).</summary>
  public static IEnumerable<object[]> HeroSkills()
  {
    foreach (string skill in HeroEffects.Keys)
      foreach (int level in skill.EndsWith("_1") ? new[] { 1, 3 } : new[] { 1 })
        yield return new object[] { skill, level };
  }

  [Theory]
  [MemberData(nameof(HeroSkills))]
  public void EveryHeroSkillFiredByItsButtonRunsToItsEndWithItsEffect(string skill, int level)
  {
    string id = "Player_" + skill.Split('_')[0];
    int k = int.Parse(skill.Split('_')[2]) - 1;
    string[] effects = HeroEffects[skill].Split(' ');
    int hero = Array.IndexOf(ConqDataDB.Instance.GetCharIDs(), id);
    // Alone (what the enemies lose is the skill's doing), but a healer has a hurt ally beside.
    LoadParty(HeroEffects[skill] == "heal" ? new[] { hero, hero == 0 ? 1 : 0 } : new[] { hero });
    ConqFriendViewModel info = Core.AllFriendInfos[hero];
    info.SelectedSkill = k;
    info.ActiveSkills[k].Level = level;
    // 100 levels of Quick Mind: the skill button is ready at once. Ice Lightning's 60 (0.3 s less a level): 2 s left
    // of 20, to see its cool-down restart.
    bool coolDown = skill == "IceWizard_Active_1";
    info.PassiveSkills[8].Level = coolDown ? 60 : 100;
    Enter("Stage1");
    Seconds(1.6f);
    TalkThrough();
    ConqFriendViewModel caster = Hero(id);
    // The wave's goblins, sturdy enough to outlive any skill, have come up and fight within the caster's range.
    Assert.True(WaitFor(() => Core.Enemys.Count == 3, 5f));
    foreach (ConqEnemyViewModel enemy in Core.Enemys) enemy.HP = 50 * enemy.MaxHP;
    Assert.True(WaitFor(() => Core.Enemys.Any(e => e.State is AttackVictim && Vector3.Distance(e.AvatarPosition, caster.AvatarPosition) <= caster.AttackRange), 15f));
    foreach (ConqFriendViewModel friend in Core.Friends)
    {
      Hit(friend, friend.Def + 20);
      friend.LastHealTaken = 0;
    }
    Dictionary<ConqCharacterViewModel, int> enemies = Core.Enemys.ToDictionary(e => (ConqCharacterViewModel)e, e => e.HP);
    Transform button = Find<ConqLevelUIRootView>("LevelUIRoot").skillButtons[Core.Friends.IndexOf(caster)].transform;
    GameObject fire = button.Find("SkillFireButton").gameObject, cover = button.Find("CoolDownCover").gameObject;
    // Ice Lightning strikes the caster's victim, or else the nearest enemy.
    ConqCharacterViewModel target = caster.Victim ?? Core.Enemys.OrderBy(e => Vector3.Distance(e.AvatarPosition, caster.AvatarPosition)).First();

    Assert.True(coolDown ? WaitFor(() => fire.activeSelf, 5f) : fire.activeSelf);
    Assert.False(cover.activeSelf);
    EventSystem.Click(fire);
    Assert.True(caster.IsSkillOn);
    Assert.True(cover.activeSelf && !fire.activeSelf);
    Assert.Equal(0.2f, Time.timeScale, 3);
    bool ended = WaitFor(() => !caster.IsSkillOn, 8f);
    NoErrors();
    Assert.True(ended, skill + " did not reach AfterSkillAction");
    if (coolDown)
    {
      // Ice Lightning: attack x (1 + 1), less the target's defence; the cover counts the cool-down again.
      Assert.True(enemies[target] - target.HP >= 2 * caster.AttackDmg - target.Def);
      Assert.True(cover.GetComponent<Image>().fillAmount < 1f);
    }
    Seconds(0.2f);
    foreach (string effect in effects)
      Assert.True(Shows(effect, caster, enemies.Keys, e => e.HP < enemies[e], Core.Players.ToList()), skill + ": no " + effect);
    // Holy Word heals the nearest ally: attack x (1 + 0.05 healing).
    if (skill == "Paladin_Active_3") Assert.Equal((int)(caster.AttackDmg * 1.05f * caster.SkillEffectX), Core.Friends.Single(f => f != caster).LastHealTaken);
    NoErrors();
  }

  /// <summary>What each boss's skills (ActiveSkillSheet rows &lt;Boss&gt;_Active_1..3, "Dummy" ones left out; then the
  /// skull bombs of those that drop them) show.</summary>
  static readonly Dictionary<string, string[]> BossEffects = new Dictionary<string, string[]>
  {
    ["Enemy_OgreBossMon1"] = new[] { "summon", "damage" }, ["Enemy_MonarchBoss1"] = new[] { "damage", "atkUp" },
    ["Enemy_WitchBossMon2"] = new[] { "summon", "poison", "damage drain" }, ["Enemy_GiantWolfBossMon"] = new[] { "summon" },
    ["Enemy_TreeBombBoss"] = new[] { "damage", "summon" }, ["Enemy_WizardBoss2"] = new[] { "damage", "damage" },
    ["Enemy_KnightBossMon3"] = new[] { "damage", "defUp", "damage" }, ["Enemy_WhiteKnightBossMon3"] = new[] { "damage", "damage" },
    ["Enemy_GoldKnightBossMon3"] = new[] { "damage", "atkUp", "damage" },
    ["Enemy_AnubisBoss3"] = new[] { "damage drain", "damage", "damage", "damage" }, ["Enemy_GodBoss"] = new[] { "damage drain", "damage", "damage", "damage" },
  };

  /// <summary>Each boss of the battle scenes with its stage, and each of its skills.</summary>
  public static IEnumerable<object[]> BossSkills()
  {
    foreach (var boss in BattleScene.Bosses)
      for (int k = 0; k < BossEffects[boss.Id].Length; k++)
        yield return new object[] { boss.Id, boss.Stage, k + 1, BossEffects[boss.Id][k] };
  }

  [Theory]
  [MemberData(nameof(BossSkills))]
  public void EveryBossSkillRunsToItsEndWithItsEffect(string id, string stage, int skill, string effect)
  {
    LoadParty(0, 1, 4, 9);
    Enter(stage);
    Seconds(1.6f);
    TalkThrough();
    // The stage's wave ends with its boss; the others fall, the boss engages the party, then stands (a dummy) for its skill.
    Assert.True(WaitFor(() => Core.Enemys.Any(e => e.ID == id), 5f));
    ConqEnemyView boss = (ConqEnemyView)ViewOf(Core.Enemys.First(e => e.ID == id));
    foreach (ConqEnemyViewModel other in Core.Enemys.Where(e => e != boss.ConqEnemy).ToList()) Hit(other, 10000000);
    Assert.True(WaitFor(() => boss.ConqEnemy.State is AttackVictim, 10f));
    boss.SetMeDummy();
    Seconds(0.5f);
    ConqCharacterViewModel[] heroes = Core.Friends.ToArray();
    Dictionary<ConqCharacterViewModel, int> hp = heroes.ToDictionary(h => h, h => h.HP);
    int enemies = Core.Enemys.Count;
    boss.ConqEnemy.LastHealTaken = 0;
    int attack = boss.ConqEnemy.AttackDmg;

    boss.ExecuteFireSkill(skill);
    Assert.True(boss.ConqEnemy.IsSkillOn);
    if (id == "Enemy_GodBoss" && skill == 3)
    {
      // Its third: attack x (1 + 1) x 3 on every hero from x -100 to 300; each bolt falls 390 onto its hero (who may
      // have come a step nearer since).
      Func<ConqCharacterViewModel, bool> struck = h => h.LastDamageTaken == attack * 6 - h.Def;
      Assert.True(WaitFor(() => heroes.Any(struck), 2f));
      Vector3 sky = heroes.First(struck).BodyCenterPos + new Vector3(0f, 390f, 20f);
      Assert.Contains(UnityEngine.Object.FindObjectsOfType<AutoDespawnInTime>(), bolt => Vector3.Distance(bolt.transform.position, sky) < 3f);
    }
    bool ended = WaitFor(() => !boss.ConqEnemy.IsSkillOn, 12f);
    NoErrors();
    Assert.True(ended, id + " skill " + skill + " did not reach AfterSkillAction");
    Seconds(0.2f);
    foreach (string e in effect.Split(' '))
      Assert.True(e == "summon" ? WaitFor(() => Core.Enemys.Count > enemies, 5f) : Shows(e, boss.ConqEnemy, heroes, h => h.HP < hp[h], new[] { boss.ConqEnemy }), id + " skill " + skill + ": no " + e);
    if (id == "Enemy_WitchBossMon2" && skill == 3)
    {
      // Ghosty Leech: attack x (1 + 1) to the nearest hero, 10% of it back to the witch.
      Assert.Contains(heroes, h => hp[h] - h.HP >= 2 * attack - h.Def);
      Assert.Equal((int)(2 * attack * 0.1f), boss.ConqEnemy.LastHealTaken);
    }
    NoErrors();
  }

  [Fact]
  public void AHerosOtherLearntSkillsFireByThemselvesAfterTheirCoolDownsButNotTheChosenOne()
  {
    LoadParty(0);
    // The knight's chosen skill is his first; his second (25 s) and third (20 s) are learnt too.
    ConqFriendViewModel info = Core.AllFriendInfos[0];
    info.ActiveSkills[1].Level = info.ActiveSkills[2].Level = 1;
    Enter("Stage1");
    // The cool-downs count from the hero's start on the field; he stands unharmed (his aura) among sturdy goblins.
    float start = Time.time;
    ConqFriendViewModel knight = Hero("Player_KnightHero");
    knight.BuffM = true;
    var fired = new List<(int Skill, float Time)>();
    knight.FireSkillIndexProperty.Subscribe(i => fired.Add((i, Time.time)));
    Seconds(1.6f);
    TalkThrough();
    Assert.True(WaitFor(() => Core.Enemys.Count == 3, 5f));
    foreach (ConqEnemyViewModel enemy in Core.Enemys) enemy.HP = 50 * enemy.MaxHP;

    Seconds(30f);
    // Each fires once its cool-down has passed with an enemy in reach (checked every 2 s), 3 s apart at least.
    Assert.Equal(new[] { 3, 2 }, fired.Select(f => f.Skill).Where(i => i > 0));
    Assert.InRange(fired.First(f => f.Skill == 3).Time - start, 19.9f, 23f);
    Assert.InRange(fired.First(f => f.Skill == 2).Time - start, 24.9f, 28f);
    Assert.False(knight.IsSkillOn);
    NoErrors();
  }

  [Fact]
  public void StunFreezePoisonBurnHypnotiseAndTheBuffsEndAfterTheirTime()
  {
    LoadParty(0, 1, 4);
    Enter("Stage1");
    // Before the wave the party stands idle: only the effects touch them. A goblin stands by.
    ConqFriendViewModel knight = Hero("Player_KnightHero"), paladin = Hero("Player_Paladin"), ranger = Hero("Player_Ranger");
    ConqEnemyViewModel goblin = Spawn("Enemy_GoblinMelee", typeof(ConqMeleeBehavior), false, 150f, false).ConqEnemy;
    Seconds(0.1f);
    int knightHp = knight.HP, paladinHp = paladin.HP;

    knight.Controller.ExecuteCommand(knight.TakeStun, 2);
    knight.Controller.ExecuteCommand(knight.TakePosion, knight.Def + 3);
    paladin.Controller.ExecuteCommand(paladin.TakeFrozen, 3);
    paladin.Controller.ExecuteCommand(paladin.TakeBurn, paladin.Def + 2);
    goblin.Controller.ExecuteCommand(goblin.TakeHypnotize, 5);
    ranger.Controller.ExecuteCommand(ranger.TakeAtkUp, 0.3f);
    ranger.Controller.ExecuteCommand(ranger.TakeAtkSpeedUp, 0.2f);
    ranger.Controller.ExecuteCommand(ranger.TakeDefUp, 0.5f);
    ranger.Controller.ExecuteCommand(ranger.TakeIceShield, 0.4f);
    Assert.True(knight.IsStuned && paladin.IsStuned && goblin.IsHynotized);
    Assert.Equal(0f, ViewOf(paladin).GetComponentInChildren<Animator>().speed);
    Assert.Equal("Player", goblin.Tag);
    Assert.Contains(goblin, Core.Players);
    Assert.Equal(new[] { 0.3f, 0.2f, 0.5f, 0.4f }, new[] { ranger.BuffAtk, ranger.BuffAtkSpeed, ranger.BuffDef, ranger.BuffIceDef });

    Seconds(2.2f);
    Assert.False(knight.IsStuned);
    Assert.True(paladin.IsStuned);
    Seconds(1f);
    // Freeze: three seconds; the animator moves again.
    Assert.False(paladin.IsStuned);
    Assert.Equal(0, paladin.RemainFrozenTime);
    Assert.Equal(1f, ViewOf(paladin).GetComponentInChildren<Animator>().speed);
    Seconds(2f);
    // Hypnotise: five seconds, then the goblin is an enemy again (and goes for the party: it is struck down).
    Assert.False(goblin.IsHynotized);
    Assert.Equal("Enemy", goblin.Tag);
    Assert.DoesNotContain(goblin, Core.Players);
    Hit(goblin, 100000);
    Seconds(2f);
    // Poison: 3 a second for seven seconds; burn: 2 a second for five; the buffs: seven seconds.
    Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { ranger.BuffAtk, ranger.BuffAtkSpeed, ranger.BuffDef, ranger.BuffIceDef });
    Seconds(3f);
    Assert.Equal(knightHp - 21, knight.HP);
    Assert.Equal(paladinHp - 10, paladin.HP);
    NoErrors();
  }

  /// <summary>Whether the skill's effect is on the field: on the foes it struck (<paramref name="hurt"/>: lost HP since
  /// it was fired), or on the caster's side.</summary>
  static bool Shows(string effect, ConqCharacterViewModel caster, IEnumerable<ConqCharacterViewModel> enemies, Func<ConqCharacterViewModel, bool> hurt, IEnumerable<ConqCharacterViewModel> heroes)
  {
    switch (effect)
    {
      case "damage": return enemies.Any(hurt);
      case "stun": // a stunned foe lets go of its victim
        return enemies.Any(e => e.IsStuned && e.RemainStunTime > 0 && e.Victim == null);
      case "freeze": return enemies.Any(e => e.IsStuned && e.RemainFrozenTime > 0);
      case "poison": return enemies.Any(e => e.PosionedDmg > 0 && hurt(e));
      case "burn": return enemies.Any(e => e.BurnDmg > 0 && hurt(e));
      case "hypnotise": return enemies.Any(e => e.IsHynotized && e.Tag == "Player");
      case "heal": return heroes.Any(h => h.LastHealTaken > 0);
      case "defUp": return heroes.Any(h => h.BuffDef > 0f);
      case "iceDef": return heroes.Any(h => h.BuffIceDef > 0f);
      case "atkUp": return heroes.Any(h => h.BuffAtk > 0f);
      case "atkSpeedUp": return heroes.Any(h => h.BuffAtkSpeed > 0f);
      case "buffM": return caster.BuffM;
      case "buffS": return caster.BuffS;
      case "drain": return caster.LastHealTaken > 0;
      default: throw new ArgumentException(effect);
    }
  }
}
