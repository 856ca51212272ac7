/*
 * Runs an archer's three active skills on top of the ranged base behaviour. Each public SkillN
 * entry point stops running coroutines and starts a timed coroutine. That coroutine plays an
 * animation, picks targets, fires arrows through the inherited shot script, then applies hit
 * effects, damage and knockback after short waits. Skill damage is attack damage times (1 + the
 * skill sheet's attack multiplier + a level bonus), scaled again by the skill effect factor. Each
 * coroutine finishes with AfterSkillAction unless another StopAllCoroutines cuts it short, and
 * Awake must run first so hitPrefab is set for the third skill.
 */
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;


public class ConqRangeArcherBehavior : ConqRangerBehavior {

	public Transform multiShotHitPrefab;
	public Transform powerShotHitPrefab;
	/// <summary>
	/// Arrow prefab taken in Awake from the ShotScript on the "Art" child; Skill3 reuses it as its
	/// hit effect.
	/// </summary>
	private Transform hitPrefab;

	public AudioClip multiShotSound;
	public AudioClip powerShotWhooshSound;

	public override void Awake() {
		base.Awake();

		// Requires a child named "Art" with a ShotScript on it.
		hitPrefab = transform.FindChild("Art").GetComponent<ShotScript>().arrowPrefab;
	}

	/// <summary>
	/// For each living enemy within distance of the avatar, this spawns the multishot hit effect,
	/// rolls a skill crit, deals atkDmg times the skill effect factor truncated to int, and applies
	/// knockback; it iterates a ToList snapshot of the range query.
	/// </summary>
	private void AttackInDistance(float distance, int atkDmg) {
		var enemies = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, distance);
		foreach (var enemy in enemies.ToList()) {
			if(enemy.IsDead) continue;

			PoolBoss.SpawnInPool(multiShotHitPrefab, enemy.AvatarBodyPosition, multiShotHitPrefab.rotation);
			enemy.GotCritical = RollSkillCrit();
			GiveDamageTo(enemy, (int)(atkDmg * GetSkillEffectX()));
			enemy.Controller.ExecuteCommand<float>(enemy.TakeKnockBack, GetKnockBackAmount(enemy.AvatarPosition.x));
		}
	}

	/// <summary>
	/// Fires one arrow at every enemy in range under a single multishot sound; each shot gets null
	/// where NormalAttack passes its on-hit action.
	/// </summary>
	private void AttackInDistanceShot(float distance) {
		var enemies = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, distance);
		if(enemies == null) {
			return;
		}

		audioSource.PlayOneShot(multiShotSound);
		foreach (var enemy in enemies) {
			shotScript.NormalShot(enemy, null);
		}
	}

	/// <summary>
	/// StopAllCoroutines cancels any attack or skill coroutine on this behaviour, so only this
	/// skill drives animation and facing.
	/// </summary>
	public void Skill1() {
		StopAllCoroutines();
		StartCoroutine(Skill1Action());
	}

	/// <summary>
	/// Orders enemies around the live victim, or around the avatar if there is none, and fires
	/// level + 1 arrows, one per ordered enemy. Leftover arrows go to the victim 0.1 s apart; with
	/// level 2 and one enemy found, that is 1 arrow to it and up to 2 to the victim. Damage lands
	/// after a further 0.1 s in the same order.
	/// </summary>
	private IEnumerator Skill1Action() {
		animator.Play("Skill1", 0, 0f);

		IEnumerable<ConqEnemyViewModel> enemies;
		if(ConqCharacter.Victim != null && !ConqCharacter.Victim.IsDead) {
			enemies = levelRootView.FindAllEnemysByOrder(ConqCharacter.Victim.AvatarPosition);
		} else {
			enemies = levelRootView.FindAllEnemysByOrder(ConqCharacter.AvatarPosition);
		}

		// ElementAtOrDefault yields null for an empty sequence, so this guards both facing and the
		// whole attack block.
		if(enemies != null && enemies.ElementAtOrDefault(0) != null) {
			LookAt(enemies.ElementAtOrDefault(0).AvatarPosition);
		}

		yield return new WaitForSeconds(0.6f);

		if(enemies != null && enemies.ElementAtOrDefault(0) != null) {
			LookAt(enemies.ElementAt(0).AvatarPosition);

			int shotCount = ConqCharacter.ActiveSkills[0].Level + 1;
			List<ConqCharacterViewModel> targets = new List<ConqCharacterViewModel>();
			for(int i = 0; i < shotCount; i++) {
				// Stops at the first missing element, so targets holds at most shotCount enemies
				// in search order.
				if(enemies.ElementAtOrDefault(i) == null) break;
				targets.Add(enemies.ElementAtOrDefault(i));
			}

			foreach (ConqEnemyViewModel target in targets) {
				shotScript.NormalShot(target, null);
			}
			audioSource.PlayOneShot(multiShotSound);

			//remaining arrows go to the current victim
			for(int i = 0; i < shotCount - targets.Count; i++) {
				// Once the victim is gone the remaining arrows are dropped, not retargeted.
				if(ConqCharacter.Victim == null || ConqCharacter.Victim.IsDead) break;
				yield return new WaitForSeconds(0.1f);
				shotScript.NormalShot(ConqCharacter.Victim, null);
			}

			yield return new WaitForSeconds(0.1f);

			ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
			// Example: AttackDmg 100, _atkx 0.5 and level bonus 0.2 give 170, which is then scaled
			// by the effect factor and truncated for each hit.
			float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(0));

			foreach (ConqEnemyViewModel target in targets) {
				// Skips targets that died during the 0.1 s waits.
				if(target == null || target.IsDead) continue;

				audioSource.PlayOneShot(rangeHitSound);
				PoolBoss.SpawnInPool(multiShotHitPrefab, target.AvatarBodyPosition, multiShotHitPrefab.rotation);
				target.GotCritical = RollSkillCrit();
				GiveDamageTo(target, (int)(dmg * GetSkillEffectX()));
				target.Controller.ExecuteCommand<float>(target.TakeKnockBack, GetKnockBackAmount(target.AvatarPosition.x));
				// Each hit tweens time scale down to 0.1 over 0.1 s and restores DefaultPlaySpeed
				// on completion, giving a brief slow-motion.
				DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f)
					.OnComplete(() => Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed);
			}

			// Repeats the leftover-arrow count against whoever is the victim now, rechecking
			// before every 0.1 s hit.
			for(int i = 0; i < shotCount - targets.Count; i++) {
				if(ConqCharacter.Victim == null || ConqCharacter.Victim.IsDead) break;
				yield return new WaitForSeconds(0.1f);

				audioSource.PlayOneShot(rangeHitSound);
				PoolBoss.SpawnInPool(multiShotHitPrefab, ConqCharacter.Victim.AvatarBodyPosition, multiShotHitPrefab.rotation);
				ConqCharacter.Victim.GotCritical = RollSkillCrit();
				GiveDamageTo(ConqCharacter.Victim, (int)(dmg * GetSkillEffectX()));
				ConqCharacter.Victim.Controller.ExecuteCommand<float>(ConqCharacter.Victim.TakeKnockBack, GetKnockBackAmount(ConqCharacter.Victim.AvatarPosition.x));
				DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f)
					.OnComplete(() => Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed);
			}

			yield return new WaitForSeconds(0.1f);
		}

		// Called even when no enemy was found, so the skill always hands control back.
		AfterSkillAction();
	}

	public void Skill2() {
		StopAllCoroutines();
		StartCoroutine(Skill2Action(ConqCharacter.Victim));
	}

	/// <summary>
	/// Power shot at the victim captured when the skill started. After the 0.5 s wind-up, that
	/// victim is used only if alive and closer than AttackRange times SkillRangeX; otherwise the
	/// nearest enemy at any distance is used. Knockback is five times normal.
	/// </summary>
	private IEnumerator Skill2Action(ConqCharacterViewModel victim) {
		animator.Play("Skill2", 0, 0f);
		if(victim != null) {
			LookAt(victim.AvatarPosition);
		}

		yield return new WaitForSeconds(0.5f);

		ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
		float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(1));
		float dmgResult = dmg * GetSkillEffectX();

		if(victim != null && !victim.IsDead &&
			Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX) {
			LookAt(victim.AvatarPosition);
			shotScript.NormalShot(victim, null);
			audioSource.PlayOneShot(powerShotWhooshSound);

			yield return new WaitForSeconds(0.1f);

			PoolBoss.SpawnInPool(powerShotHitPrefab, victim.AvatarPosition + victim.BodyCenterLocalPos, powerShotHitPrefab.rotation);
			victim.GotCritical = RollSkillCrit();
			GiveDamageTo(victim, (int)dmgResult);
			victim.Controller.ExecuteCommand<float>(victim.TakeKnockBack, GetKnockBackAmount(victim.AvatarPosition.x) * 5f);
		} else {
			// float.MaxValue makes every enemy a candidate; FirstOrDefault gives null when the
			// list is empty.
			var enemies = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
			ConqEnemyViewModel closestEnemy = enemies.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();
			if(closestEnemy != null) {
				LookAt(closestEnemy.AvatarPosition);
				shotScript.NormalShot(closestEnemy, null);

				yield return new WaitForSeconds(0.1f);

				PoolBoss.SpawnInPool(powerShotHitPrefab, closestEnemy.AvatarBodyPosition, powerShotHitPrefab.rotation);
				closestEnemy.GotCritical = RollSkillCrit();
				GiveDamageTo(closestEnemy, (int)dmgResult);
				closestEnemy.Controller.ExecuteCommand<float>(closestEnemy.TakeKnockBack, GetKnockBackAmount(closestEnemy.AvatarPosition.x) * 5f);
			}
		}

		// One-second recovery before control returns.
		yield return new WaitForSeconds(1f);
		AfterSkillAction();
	}

	public void Skill3() {
		StopAllCoroutines();
		StartCoroutine(Skill3Action(ConqCharacter.Victim));
	}

	/// <summary>
	/// Uses the same target choice as Skill2 without turning to face the target, and applies poison
	/// through TakePosion instead of GiveDamageTo.
	/// </summary>
	private IEnumerator Skill3Action(ConqCharacterViewModel victim) {
		animator.Play("Skill3", 0, 0f);

		yield return new WaitForSeconds(0.5f);

		ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
		float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(2));

		if(victim != null && !victim.IsDead &&
			Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX) {
			shotScript.NormalShot(victim, null);

			yield return new WaitForSeconds(0.1f);

			PoolBoss.SpawnInPool(hitPrefab, victim.AvatarPosition + victim.BodyCenterLocalPos, hitPrefab.rotation);
			victim.GotCritical = RollSkillCrit();
			// The poison amount is dmg truncated to int, without the skill effect factor the other
			// skills apply.
			victim.Controller.ExecuteCommand<int>(victim.TakePosion, (int)dmg);
		} else {
			var enemies = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
			ConqEnemyViewModel closestEnemy = enemies.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();
			if(closestEnemy != null) {
				shotScript.NormalShot(closestEnemy, null);

				yield return new WaitForSeconds(0.1f);

				PoolBoss.SpawnInPool(hitPrefab, closestEnemy.AvatarBodyPosition, hitPrefab.rotation);
				closestEnemy.GotCritical = RollSkillCrit();
				closestEnemy.Controller.ExecuteCommand<int>(closestEnemy.TakePosion, (int)dmg);
			}
		}

		yield return new WaitForSeconds(1f);
		AfterSkillAction();
	}
}
