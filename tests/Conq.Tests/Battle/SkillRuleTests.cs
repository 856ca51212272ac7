using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>What a skill's damage, reach and target are, in a Stage1 battle.</summary>
public class SkillRuleTests : BattleTest
{
  [Theory]
  [InlineData("Player_FireMage")]
  [InlineData("Player_BotanicalWitch")]
  public void AnAreaSkillsDamageIsScaledByTheSkillEffectOnce(string id)
  {
    // The second skill (Flame Field, Flower Shot), 100 levels of Focus (skill effect +3% a level).
    ConqFriendViewModel caster = Cast(id, 1, true, info => info.PassiveSkills[7].Level = 100);
    var taken = new List<(ConqCharacterViewModel Enemy, int Damage)>();
    foreach (ConqEnemyViewModel enemy in Core.Enemys)
      enemy.LastDamageTakenProperty.Subscribe(d => taken.Add((enemy, d)));
    Fire(caster);

    Assert.True(WaitFor(() => !caster.IsSkillOn, 5f));
    // Attack x (1 + the skill's atkx) x the skill effect, less the enemy's defence.
    float dmg = caster.AttackDmg * (1f + ConqDataDB.Instance.GetActiveSkillSheetRowData(caster.ActiveSkills[1].ID)._atkx);
    Assert.Contains(taken, t => t.Damage == (int)(dmg * caster.SkillEffectX) - t.Enemy.Def);
    NoErrors();
  }

  [Theory]
  [InlineData("Player_DarkMage", 2)]
  [InlineData("Player_IceWizard", 1)]
  public void TheBloodBallsHealAndTheIceShieldGoToTheWeakestLivingAlly(string id, int k)
  {
    ConqFriendViewModel caster = Cast(id, k, true, null, 0, 1);
    ConqFriendViewModel knight = Hero("Player_KnightHero"), paladin = Hero("Player_Paladin");
    Hit(paladin, 100000);
    Hit(knight, knight.Def + knight.MaxHP / 2);
    knight.LastHealTaken = 0;
    Fire(caster);

    Assert.True(WaitFor(() => knight.LastHealTaken > 0 || knight.BuffIceDef > 0f, 5f));
    Assert.True(paladin.IsDead);
    Assert.Equal((0, 0f), (paladin.LastHealTaken, paladin.BuffIceDef));
    NoErrors();
  }

  [Fact]
  public void TheRangersVolleyOnAnEmptyFieldEndsAndSheFightsOn()
  {
    // Before the wave: no enemy on the field.
    ConqFriendViewModel ranger = Cast("Player_Ranger", 0, false, null);
    Fire(ranger);

    Assert.True(WaitFor(() => !ranger.IsSkillOn, 3f));
    NoErrors();
    // Alone, she is the one who hurts the wave.
    Seconds(1.6f);
    TalkThrough();
    Assert.True(WaitFor(() => Core.Enemys.Any(e => e.HP < e.MaxHP), 15f));
  }

  [Fact]
  public void TheMonarchsCleaveHitsOnlyWithinTheRadiusAskedAhead()
  {
    LoadParty(0, 1);
    Enter("Stage1");
    // Given a reach of 120, facing right: the cleave's centre is 60 ahead, the radius it asks 60 + 20.
    ConqEnemyView boss = Spawn("Enemy_MonarchBoss1", typeof(ConqMonarchBossBehavior), false, -200f, false);
    boss.ConqEnemy.AttackRange = 120f;
    ConqFriendViewModel near = Hero("Player_KnightHero"), far = Hero("Player_Paladin");
    Stand(near, new Vector3(-140f, 0f, 30f));
    Stand(far, new Vector3(-45f, 0f, 0f));
    int nearHp = near.HP, farHp = far.HP;

    boss.ExecuteFireSkill(1);
    Assert.True(WaitFor(() => !boss.ConqEnemy.IsSkillOn, 5f));
    Assert.True(near.HP < nearHp);
    Assert.Equal(farHp, far.HP);
    NoErrors();
  }

  [Fact]
  public void AHeroWhoStepsOutOfADarkThunderBoltIsUnhurt()
  {
    LoadParty(0, 4);
    Enter("Stage1");
    ConqEnemyView boss = Spawn("Enemy_AnubisBoss3", typeof(ConqAnubisBossBehavior), true, 300f, false);
    ConqFriendViewModel knight = Hero("Player_KnightHero"), ranger = Hero("Player_Ranger");
    int knightHp = knight.HP, rangerHp = ranger.HP;
    Seconds(0.1f);

    boss.ExecuteFireSkill(2);
    Frames(2);
    // The bolts fall on both; the ranger is ordered away before they strike (2 s).
    EventSystem.Drag(GameObject.Find("GroundRect"), ViewOf(ranger).transform.position, ViewOf(ranger).transform.position + new Vector3(-100f, 0f, 0f));
    Assert.True(WaitFor(() => !boss.ConqEnemy.IsSkillOn, 5f));
    Assert.True(knight.HP < knightHp);
    Assert.Equal(rangerHp, ranger.HP);
    NoErrors();
  }

  /// <summary>The hero (its CharacterSheet id) in a Stage1 party with the others (roster indexes), its skill k chosen and
  /// learnt, ready at once (100 levels of Quick Mind), and what <paramref name="more"/> sets; with the wave on the field
  /// (sturdy enough to outlive the skill) or before it.</summary>
  ConqFriendViewModel Cast(string id, int k, bool wave, Action<ConqFriendViewModel> more, params int[] others)
  {
    int hero = Array.IndexOf(ConqDataDB.Instance.GetCharIDs(), id);
    LoadParty(new[] { hero }.Concat(others).ToArray());
    ConqFriendViewModel info = Core.AllFriendInfos[hero];
    info.SelectedSkill = k;
    info.ActiveSkills[k].Level = 1;
    info.PassiveSkills[8].Level = 100;
    if (more != null) more(info);
    Enter("Stage1");
    ConqFriendViewModel caster = Hero(id);
    if (wave)
    {
      Seconds(1.6f);
      TalkThrough();
      Assert.True(WaitFor(() => Core.Enemys.Count == 3, 5f));
      foreach (ConqEnemyViewModel enemy in Core.Enemys) enemy.HP = 50 * enemy.MaxHP;
      Assert.True(WaitFor(() => Core.Enemys.Any(e => e.State is AttackVictim && Vector3.Distance(e.AvatarPosition, caster.AvatarPosition) <= caster.AttackRange), 15f));
    }
    return caster;
  }

  /// <summary>Taps the hero's skill button.</summary>
  static void Fire(ConqFriendViewModel caster)
  {
    Transform button = Find<ConqLevelUIRootView>("LevelUIRoot").skillButtons[Core.Friends.IndexOf(caster)].transform;
    EventSystem.Click(button.Find("SkillFireButton").gameObject);
    Assert.True(caster.IsSkillOn);
  }

  /// <summary>The hero stands still (a dummy) at this point.</summary>
  static void Stand(ConqFriendViewModel hero, Vector3 at)
  {
    ConqFriendView view = (ConqFriendView)ViewOf(hero);
    view.SetMeDummy();
    view.transform.position = at;
    Frames(1);
  }
}
