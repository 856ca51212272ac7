using UnityEngine;
using System.Collections;
using DarkTonic.CoreGameKit;
using System.Linq;

public partial class ConqIceWizardBehavior
{
	/// <summary>
	/// Ice lightning strikes the victim, or the nearest enemy when the victim is gone or beyond
	/// skill range, and hits every enemy in a small radius around it.
	/// </summary>
	private IEnumerator SkillAction1(ConqCharacterViewModel victim)
	{
		animator.Play("Skill1", 0, 0f);
		if(victim != null)
		{
			LookAt(victim.AvatarPosition);
		}
		yield return new WaitForSeconds(1f);
		GoogleFu.ActiveSkillSheetRow activeSkillData =  ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
		float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(0));

		if(victim == null || victim.IsDead || Vector3.Distance(victim.AvatarPosition,ConqCharacter.AvatarPosition) >= ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
		{
			var enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition,float.MaxValue);
			victim = enemiesInDistance.OrderBy(enemy=> Vector3.Distance(enemy.AvatarPosition,ConqCharacter.AvatarPosition)).FirstOrDefault();
		}
		if(victim != null && !victim.IsDead)
		{
			LookAt(victim.AvatarPosition);
			PoolBoss.SpawnInPool(iceStrikePrefab,victim.AvatarPosition,iceStrikePrefab.rotation);
			AttackInDistance(victim.AvatarPosition,ConqDataDB.Instance.AoeRangeSmall,dmg);
		}

		yield return new WaitForSeconds(0.5f);
		AfterSkillAction();
	}
}
