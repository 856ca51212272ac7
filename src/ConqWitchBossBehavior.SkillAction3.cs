using System.Collections;
using UnityEngine;
using System.Linq;

using DarkTonic.CoreGameKit;

public partial class ConqWitchBossBehavior
{
	#region Skill3
	/// <summary>
	/// Ghosty Leech: a ghost flies to the victim (or the nearest living player) and hits it, then a
	/// blood ball carries the sheet's life drain share of that damage back to the witch.
	/// </summary>
	protected IEnumerator SkillAction3(ConqCharacterViewModel victim)
	{
		if (victim != null)
			LookAt(victim.AvatarPosition);
		animator.Play("Skill3", 0, 0);

		yield return new WaitForSeconds(1);

		var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
		float resultDmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);

		if (victim == null || victim.IsDead)
			victim = levelRootView.FindAllPlayersByOrder(ConqCharacter.AvatarPosition).FirstOrDefault();

		if (victim != null)
		{
			LookAt(victim.AvatarPosition);
			float initShotDuration = shotScript.shotDuration;
			shotScript.shotDuration = 1f;
			shotScript.NormalShotNoRotation(ConqCharacter.AvatarBodyPosition, victim, ghostPrefab);
			shotScript.shotDuration = initShotDuration;

			yield return new WaitForSeconds(1f);

			if (!victim.IsDead)
			{
				PoolBoss.SpawnInPool(ghostHitPrefab, victim.AvatarBodyPosition, ghostHitPrefab.rotation);
				GiveDamageTo(victim, (int)resultDmg);
				shotScript.ShotFollowConqCharacter(bloodBallPrefab, victim.AvatarBodyPosition, ConqCharacter, 1f, 0f, () =>
				{
					PoolBoss.SpawnInPool(getHealedPrefab, ConqCharacter.AvatarPosition, getHealedPrefab.rotation);
					ExecuteTakeHeal((int)(resultDmg * activeSkillData._lifedrainpercent));
				});
			}
		}

		AfterSkillAction();
	}
	#endregion
}
