/*
 * Runs a cleric's three active skills as coroutines, each started by a public SkillN method: a
 * group heal on every living player, a defence buff on the living player with the lowest HP ratio,
 * and a shot at the on-screen enemy with the lowest HP. Each coroutine plays its animation and
 * waits for the visual cue. It then applies its effect through the target's controller or
 * GiveDamageTo, and finishes with AfterSkillAction. Skill values come from ConqDataDB by the
 * active skill's ID, with GetLvAdv adding the level bonus.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DarkTonic.CoreGameKit;
using System.Collections.Generic;
using UniLinq;

/// <summary>
/// 治愈之光  治疗全队
/// 祝福之光  血量最少的队友 +防御
/// 神圣之球  攻击血量最少的敌人
/// </summary>
public class ConqClericBehavior : ConqHealerBehavior
{
    public Transform healHitPrefab;
    public Transform blessingHitPrefab;
    public Transform holyBallHitPrefab;

    public AudioClip groupHealSound, holyballAtkSound;

    ShotScript shotScript;

    public override void Awake() {
        base.Awake();
        // Skill3 fires its projectile through the ShotScript on the child named "Art".
        shotScript = transform.FindChild ("Art").GetComponent<ShotScript>();
    }

    public void Skill1() {
        // Stopping every coroutine first lets a new cast cut off a running one, which then never
        // reaches its AfterSkillAction.
        StopAllCoroutines();
        StartCoroutine(Skill1Action());
    }

	IEnumerator Skill1Action() {
        // Levels below 3 play the base animation; level 3 and above play the "_2" variant.
        if(ConqCharacter.ActiveSkills[0].Level < 3) {
            animator.Play ("Skill1", 0, 0);
        } else {
            animator.Play ("Skill1_2", 0, 0);
        }
		yield return new WaitForSeconds (0.5f);
		// 播放音效
		if(groupHealSound != null) {
			audioSource.PlayOneShot(groupHealSound);
		}

		// A radius of 1000 around the caster gathers the players to heal; dead ones are skipped in
		// the loop.
		IEnumerable<ConqCharacterViewModel> friendsInRange = levelRootView.FindPlayersInRange (ConqCharacter.AvatarPosition, 1000f);
		// Each heal is AttackDmg × 0.5 × (1 + _healx + level bonus) × SkillEffectX, truncated to
		// int. For example, AttackDmg 100, _healx 0.2, bonus 0.1 and effect 1 give 65.
		foreach (ConqCharacterViewModel friend in friendsInRange.ToList()) {
			if(friend.IsDead) {
				continue;
			}
			// 播放命中特效
			PoolBoss.SpawnInPool(healHitPrefab, friend.AvatarPosition, healHitPrefab.rotation);
			// the 0.5f is atkRate for Cleric
			friend.Controller.ExecuteCommand(friend.TakeHeal, (int)(ConqCharacter.AttackDmg * 0.5f * (1f + ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID)._healx + GetLvAdv(0)) * ConqCharacter.SkillEffectX));
		}
		
		yield return new WaitForSeconds (0.1f);

		AfterSkillAction ();
	}

	public void Skill2() {
        StopAllCoroutines();
        StartCoroutine(Skill2Action());
	}

	IEnumerator Skill2Action() {
        animator.Play ("Skill2", 0, 0);
        yield return new WaitForSeconds (1f);

        // 找出最弱的朋友
        ConqCharacterViewModel weakestFriend = levelRootView.ConqGameCore.Players.Where(player => !player.IsDead).OrderBy (player => (float)player.HP / (float)player.MaxHP).FirstOrDefault ();

        // The buff value is (_defx + level bonus) × GetSkillEffectX() and is passed unchanged to
        // TakeDefUp.
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        // The buff is a fraction of defence, e.g. 0.3 gives 30% more.
        float defBuffX = (activeSkillData._defx + GetLvAdv(1)) * GetSkillEffectX();
        
        // weakestFriend is the living player with the lowest HP/MaxHP, compared as floats, so
        // 30/100 ranks below 50/120. It is null when every player is dead, and then only the
        // trailing wait runs.
        if (weakestFriend != null) {
            LookAt(weakestFriend.AvatarPosition);
            
            // 播放命中特效
            Transform hitTransform = PoolBoss.SpawnInPool(blessingHitPrefab, weakestFriend.AvatarPosition, blessingHitPrefab.rotation);
            // The scale tween serves as a one-second timer whose OnUpdate keeps the effect on the
            // moving friend.
            hitTransform.DOScale (new Vector3 (1f, 1f, 1f), 1f).OnUpdate (() => {
                if (weakestFriend == null)
                    return;
                hitTransform.position = weakestFriend.AvatarPosition;
            });
            // The buff lands halfway through that follow, 0.5 s after the effect spawns.
            yield return new WaitForSeconds (0.5f);

			// 给予buff
			weakestFriend.Controller.ExecuteCommand(weakestFriend.TakeDefUp, defBuffX);
        }

        yield return new WaitForSeconds(0.5f);
        AfterSkillAction();
	}

	public void Skill3() {
        StopAllCoroutines();
        StartCoroutine(Skill3Action());
	}

	IEnumerator Skill3Action() {
        animator.Play ("Skill3", 0, 0);
        yield return new WaitForSeconds(0.33f);


        // Find weakest enemy
        ConqEnemyViewModel victim = levelRootView.FindAllEnemysOnScreen().OrderBy(enemy => enemy.HP).FirstOrDefault();
        // victim is the on-screen enemy with the lowest absolute HP, not the lowest ratio. It is
        // null when no enemy is on screen.
        if (victim != null) {
            LookAt(victim.AvatarPosition);
        }
        
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        // dmg is fixed at cast time, but GetSkillEffectX and the crit roll are read only when the
        // shot lands.
        float dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(2));

        if (victim != null && !victim.IsDead) {
            LookAt(victim.AvatarPosition);
			// Damage is dealt in the hit callback, which rechecks the victim because it may have
			// died while the shot was in flight.
			shotScript.NormalShot(victim, () => {
				if(victim != null && !victim.IsDead && victim.HP > 0) {
					victim.GotCritical = RollSkillCrit();
					GiveDamageTo(victim, (int)(dmg * GetSkillEffectX()));
				}
			});
			// The attack sound waits for the projectile's shotDelay, but only when that delay is
			// positive.
			if (shotScript.shotDelay > 0f)
				yield return new WaitForSeconds (shotScript.shotDelay);
            audioSource.PlayOneShot(holyballAtkSound, 1f);
        }
        
        yield return new WaitForSeconds (0.5f);
		AfterSkillAction ();
	}

}
