/*
 * Runs the Botanical Witch's skills: a three-pulse group heal, an arcing flower ball with area
 * damage and knockback, and an attack-speed buff for allies. Each SkillN calls StopAllCoroutines
 * first, so a new skill cancels any coroutine still running on this component. Heal and buff
 * amounts add GetLvAdv for the skill's slot to the sheet multiplier and then scale by
 * SkillEffectX.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using UnityEngine;
using DarkTonic.CoreGameKit;
using DG.Tweening;

public class ConqBotanicalWitchBehavior : ConqRangerBehavior
{
	public Transform greenHealHitPrefab;
	public AudioClip greenHealSound;
	public AudioClip buffAtkSpdSound;
	public Transform fireFlowerBallPoint;
	public Transform flowerBallPrefab;

	/// <summary>
	/// Hits each living enemy in range. Damage is multiplied by GetSkillEffectX, and crit is rolled
	/// and stored on the enemy before damage is given. Knockback is computed from the x positions
	/// and doubled.
	/// </summary>
	private void AttackInDistance(Vector3 centerPos, float distance, float atkDmg)
	{
		var enemies = levelRootView.FindEnemysInRange(centerPos, distance);
		foreach (var enemy in enemies.ToList())
		{
			if(enemy.IsDead)
			{
				continue;
			}
			var dmg = atkDmg * GetSkillEffectX();
			enemy.GotCritical = RollSkillCrit();
			GiveDamageTo(enemy, (int)dmg);
			enemy.Controller.ExecuteCommand(enemy.TakeKnockBack, GetKnockBackAmount(centerPos.x, enemy.AvatarPosition.x) * 2f);
		}
	}

	public void Skill1()
	{
		StopAllCoroutines();
		StartCoroutine(SkillAction1(ConqCharacter.Victim));
	}

	/// <summary>
	/// Skill level 3 or higher switches to the Skill1_2 animation. The player list is taken once
	/// and reused for all three pulses, with dead players skipped in each pulse.
	/// </summary>
	protected IEnumerator SkillAction1(ConqCharacterViewModel victim)
	{
		if(ConqCharacter.ActiveSkills[0].Level < 3)
		{
			animator.Play("Skill1", 0, 0f);
		}
		else
		{
			animator.Play("Skill1_2", 0, 0f);
		}		
		yield return new WaitForSeconds(0.5f);
		var players = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, 1000f);
		foreach (var player in players.ToList())
		{
			if(player.IsDead)
			{
				continue;
			}
			PoolBoss.SpawnInPool(greenHealHitPrefab, player.AvatarPosition, greenHealHitPrefab.rotation);
			// The pulse factors 0.15, 0.2 and 0.25 grow each time. With AttackDmg 100, _healx 0.5,
			// LvAdv 0.1 and SkillEffectX 1, the pulses heal 24, 32 and 40, for 96 in total.
			player.Controller.ExecuteCommand(player.TakeHeal, (int)(ConqCharacter.AttackDmg * 0.15f * (1 + ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID)._healx + GetLvAdv(0)) * ConqCharacter.SkillEffectX));
			if(greenHealSound != null)
			{
				audioSource.PlayOneShot(greenHealSound);
			}
		}
		yield return new WaitForSeconds(0.5f);
		foreach (var player in players.ToList())
		{
			if(player.IsDead)
			{
				continue;
			}
			PoolBoss.SpawnInPool(greenHealHitPrefab, player.AvatarPosition, greenHealHitPrefab.rotation);
			player.Controller.ExecuteCommand(player.TakeHeal, (int)(ConqCharacter.AttackDmg * 0.2f * (1 + ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID)._healx + GetLvAdv(0)) * ConqCharacter.SkillEffectX));
			if(greenHealSound != null)
			{
				audioSource.PlayOneShot(greenHealSound);
			}
		}
		yield return new WaitForSeconds(0.5f);
		foreach (var player in players.ToList())
		{
			if(player.IsDead)
			{
				continue;
			}
			PoolBoss.SpawnInPool(greenHealHitPrefab, player.AvatarPosition, greenHealHitPrefab.rotation);
			player.Controller.ExecuteCommand(player.TakeHeal, (int)(ConqCharacter.AttackDmg * 0.25f * (1 + ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID)._healx + GetLvAdv(0)) * ConqCharacter.SkillEffectX));
			if(greenHealSound != null)
			{
				audioSource.PlayOneShot(greenHealSound);
			}
		}
		yield return new WaitForSeconds(0.1f);
		AfterSkillAction();
	}

	public void Skill2()
	{
		StopAllCoroutines();
		StartCoroutine(Skill2Action(ConqCharacter.Victim));
	}

	/// <summary>
	/// The victim is kept only if alive and within AttackRange × SkillRangeX. Otherwise, the
	/// closest enemy at any distance becomes the target, and with no enemies the shot and damage
	/// are skipped.
	/// </summary>
	private IEnumerator Skill2Action(ConqCharacterViewModel victim)
	{
		animator.Play("Skill2", 0, 0f);
		if(victim != null)
		{
			LookAt(victim.AvatarPosition);
		}
		yield return new WaitForSeconds(1f);
		var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
		var dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(1));
		var resultDmg = dmg * GetSkillEffectX();
		if(victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
		{
		}
		else
		{
			var enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
			var cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();
			if(cloestEnemy != null)
			{
				LookAt(cloestEnemy.AvatarPosition);
				victim = cloestEnemy;
			}
		}
		if(victim != null)
		{
			LookAt(victim.AvatarPosition);
			var shotPosition = victim.AvatarPosition;
			shotScript.isArcStyle = true;
			// The shot's delay, duration and arc flag are set for this one NormalShot and then
			// restored, so later normal shots keep their own settings.
			var initShotDelay = shotScript.shotDelay;
			var initShotDuration = shotScript.shotDuration;
			shotScript.shotDelay = 0f;
			shotScript.shotDuration = 0.5f;
			shotScript.NormalShot(fireFlowerBallPoint.position, victim,flowerBallPrefab,null);
			shotScript.shotDelay = initShotDelay;
			shotScript.shotDuration = initShotDuration;
			shotScript.isArcStyle = false;
			yield return new WaitForSeconds(0.5f);
			// The area hit lands 0.5 s after the shot, centered on the victim's position at that
			// moment.
			AttackInDistance(victim.AvatarPosition, ConqDataDB.Instance.AoeRangeMid, dmg);
		}

		yield return new WaitForSeconds(0.5f);
		AfterSkillAction();
	}

	public void Skill3()
	{
		StopAllCoroutines();
		StartCoroutine(Skill3Action(ConqCharacter.Victim));
	}

	private IEnumerator Skill3Action(ConqCharacterViewModel victim)
	{
		animator.Play("Skill3", 0, 0f);
		yield return new WaitForSeconds(0.5f);
		var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
		// The buff is (_atkspeedx + GetLvAdv(2)) × SkillEffectX. For example, (0.2 + 0.05) × 1 =
		// 0.25, given to each living player within 1000.
		var resultAtkSpdUp = (activeSkillData._atkspeedx + GetLvAdv(2)) * ConqCharacter.SkillEffectX;
		yield return new WaitForSeconds(0.5f);
		if(buffAtkSpdSound != null)
		{
			audioSource.PlayOneShot(buffAtkSpdSound);
		}
		var players = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, 1000f);
		foreach (var player in players.ToList())
		{
			if(player.IsDead)
			{
				continue;
			}
			player.Controller.ExecuteCommand(player.TakeAtkSpeedUp, resultAtkSpdUp);
		}
		yield return new WaitForSeconds(0.5f);
		AfterSkillAction();
	}
}
