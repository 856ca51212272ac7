/*
 * Runs a melee knight's three active skills as coroutines: a hit on every on-screen enemy followed
 * by a brief time slow, a strike with doubled knockback on one enemy in reach, and a timed aura
 * that holds ConqCharacter.BuffS true. Skills 1 and 2 set BuffS only around their own GiveDamageTo
 * calls and then restore the prior value. Skill 3 leaves BuffS set until ReleaseAuraArmor runs
 * through Invoke, with keepPrevBuffs carrying the value to restore.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DarkTonic.CoreGameKit;
using System.Collections.Generic;
using UniLinq;

public class ConqCursedKnightBehavior : ConqMeleeBehavior
{
    /// <summary>
    /// The prefab of dark contract effect.
    /// </summary>
    public Transform darkContractEffectPrefab;

    /// <summary>
    /// The prefab of generic hit effect.
    /// </summary>
    public Transform cursedStromHitPrefab;
    public Transform cursedBladeHitPrefab;
    /// <summary>
    /// The dark contract effect's transform, for manage child.
    /// </summary>
    Transform darkContractEffectTransform;
    /// <summary>
    /// Holds the BuffS value from before the aura, which ReleaseAuraArmor puts back.
    /// </summary>
    bool keepPrevBuffs = false;//released state

    public void Skill1() {
        // A new cast stops any running skill coroutine; the aura's pending Invoke is not a
        // coroutine, so it survives this.
        StopAllCoroutines();
        StartCoroutine(Skill1Action());
    }

    IEnumerator Skill1Action() {
        if (ConqCharacter.ActiveSkills[0].Level < 3) {
            animator.Play("Skill1", 0, 0f);
        } else {
            animator.Play("Skill1_2", 0, 0f);
        }

        // Delay
        yield return new WaitForSeconds(1.0f);
      
        // Find Enemies On Screen
        IEnumerable<ConqEnemyViewModel> enemiesOnScreen = levelRootView.FindAllEnemysOnScreen();

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        // Damage is AttackDmg × (1 + _atkx + level bonus), for example 100 × (1 + 0.5 + 0.1) =
        // 160. Each hit then scales it by GetSkillEffectX.
        float dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(0));

        bool prevBuffs = ConqCharacter.BuffS;
        // BuffS is forced true only for this loop and restored afterwards, so whatever
        // GiveDamageTo does with it applies to these hits alone.
        ConqCharacter.BuffS = true;
        foreach (ConqEnemyViewModel enemy in enemiesOnScreen.ToList()) {
            if (enemy.IsDead)
                continue;

            // 播放命中特效
            PoolBoss.SpawnInPool(cursedStromHitPrefab, enemy.AvatarBodyPosition, cursedStromHitPrefab.rotation);
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)(dmg * GetSkillEffectX()));
        }
        ConqCharacter.BuffS = prevBuffs;

        // Briefly slow down time
        if (enemiesOnScreen.Count() > 0) {
            // timeScale tweens to 0.1 over 0.1 s and then resets to DefaultPlaySpeed. This runs
            // whenever any enemy was on screen, alive or dead.
            DOTween.To(() => {
                return Time.timeScale;
            }
            , x => {
                Time.timeScale = x;
            }
            , 0.1f, 0.1f).OnComplete(() => {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });
        }
        // No further wait follows the hits before AfterSkillAction.
        AfterSkillAction ();
    }

    public void Skill2() {
        StopAllCoroutines();
        StartCoroutine(Skill2Action(ConqCharacter.Victim));
    }

    IEnumerator Skill2Action(ConqCharacterViewModel victim) {
        animator.Play ("Skill2", 0, 0);
        yield return new WaitForSeconds (0.7f);

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        float dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(1));
        float dmgResult = dmg * GetSkillEffectX();
        
        // Check victim valid
        if (victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX) {
            // if victim is valid, keep it
        } else {
            // The current victim is replaced when it is gone, dead or out of reach (AttackRange ×
            // SkillRangeX). The search circle is centred half the attack range ahead in the facing
            // direction, which comes from the sign of localScale.x. For example, AttackRange 2
            // facing left centres it 1 unit left, with radius 1 + MeleeSkillDistanceBonus.
            Vector3 localScale = transform.localScale;
            float deltaX = (localScale.x > 0) ? ConqCharacter.AttackRange * 0.5f: -ConqCharacter.AttackRange * 0.5f;
            // Acquire new victim, because it is needed to calc kncokback distance
            ConqEnemyViewModel targetEnemy = levelRootView.FindEnemysInRangeByOrder(new Vector3(ConqCharacter.AvatarPosition.x + deltaX, ConqCharacter.AvatarPosition.y, ConqCharacter.AvatarPosition.z), ConqCharacter.AttackRange * 0.5f + ConqDataDB.Instance.MeleeSkillDistanceBonus).FirstOrDefault();
            if (
                targetEnemy != null) {
                LookAt(targetEnemy.AvatarPosition);
                victim = targetEnemy;
            }
        }
        
        // check enemy valid
        if (victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX) {
            // 技能伤害为物理伤害
            PoolBoss.SpawnInPool(cursedBladeHitPrefab, victim.AvatarBodyPosition, cursedBladeHitPrefab.rotation);
            // Reached only when the victim, whether kept or replaced, is alive and within
            // AttackRange × SkillRangeX.
            victim.GotCritical = RollSkillCrit();

            bool prevBuffs = ConqCharacter.BuffS;
            ConqCharacter.BuffS = true;

            GiveDamageTo(victim, (int)dmgResult);

            ConqCharacter.BuffS = prevBuffs;

			// The knockback is twice GetKnockBackAmount for the victim's x position.
			victim.Controller.ExecuteCommand(victim.TakeKnockBack, GetKnockBackAmount(victim.AvatarPosition.x) * 2);
        }
        
        yield return new WaitForSeconds(1.0f);
		AfterSkillAction ();
    }

    public void Skill3() {
        StopAllCoroutines();
        StartCoroutine(SkillAction3(ConqCharacter.Victim));
    }

    IEnumerator SkillAction3(ConqCharacterViewModel victim) {
        animator.Play("Skill3", 0, 0);
        yield return new WaitForSeconds(1f);
        
        // 光环护甲
        if (!IsInvoking("ReleaseAuraArmor"))
            keepPrevBuffs = ConqCharacter.BuffS;
        // The prior BuffS is saved only when no release is pending, so a recast during the aura
        // keeps the value from before the first cast.
        ConqCharacter.BuffS = true;

        // The effect is parented to the knight, so it moves with it.
        darkContractEffectTransform = PoolBoss.Spawn(darkContractEffectPrefab, transform.position, darkContractEffectPrefab.rotation, transform);

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        // The duration is (_periodofeffect + level bonus) × SkillEffectX, and the effect's despawn
        // timer is set to match.
        float sDuration = (activeSkillData._periodofeffect + GetLvAdv(2)) * ConqCharacter.SkillEffectX;

        darkContractEffectTransform.GetComponent<AutoDespawnInTime>().duration = sDuration;

        // Cancelling first makes a recast restart the timer instead of queuing a second release.
        CancelInvoke("ReleaseAuraArmor");
        Invoke("ReleaseAuraArmor", sDuration);
		AfterSkillAction ();
    }

    void ReleaseAuraArmor() {
        ConqCharacter.BuffS = keepPrevBuffs;
    }
}
