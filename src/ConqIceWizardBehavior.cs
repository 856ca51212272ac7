/*
 * Drives the ice wizard's skills: each public SkillN stops every coroutine on this behaviour and
 * starts a timed coroutine, so a new skill cuts off the previous one before it reaches
 * AfterSkillAction. The shown coroutines play an animation and wait for its impact moment. They
 * read the skill's row from the active-skill sheet by ActiveSkills index, apply the effect, then
 * call AfterSkillAction. Skill2 shields the weakest living ally and Skill3 freezes the victim or
 * the nearest enemy.
 */
using UnityEngine;
using System.Collections;
using DarkTonic.CoreGameKit;
using System.Linq;
using DG.Tweening;
public partial class ConqIceWizardBehavior : ConqRangerBehavior {

	public Transform iceStrikePrefab;
	public Transform iceShieldHitPrefab;

	/// <summary>
	/// Damages every living enemy within distance of centerPos, each with its own crit roll, for
	/// atkDmg times GetSkillEffectX truncated to int.
	/// </summary>
	private void AttackInDistance(Vector3 centerPos,float distance,float atkDmg)
	{
		var enemysInDistance = levelRootView.FindEnemysInRange(centerPos,distance);

		foreach(var enemy in enemysInDistance.ToList())
		{
			if(enemy.IsDead)continue;
			var dmg = atkDmg * GetSkillEffectX();
			enemy.GotCritical = RollSkillCrit();
			GiveDamageTo(enemy,(int)dmg);
		}
	}

	public void Skill1()
	{
		StopAllCoroutines();
		StartCoroutine(SkillAction1(ConqCharacter.Victim));
	}

	public void Skill2()
	{
		StopAllCoroutines();
		StartCoroutine(Skill2Action());
	}

	private IEnumerator Skill2Action()
	{
		animator.Play("Skill2",0,0f);
		yield return new WaitForSeconds(1f);
		// Picks the living ally with the lowest HP fraction, e.g. 50/200 (0.25) is chosen over
		// 30/100 (0.3).
		ConqCharacterViewModel weakestFriend = levelRootView.ConqGameCore.Friends.Where(friend => !friend.IsDead)
												.OrderBy(friend=> (float)friend.HP/(float)friend.MaxHP)
												.FirstOrDefault();

		GoogleFu.ActiveSkillSheetRow activeSkillData =  ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
		// Sheet value plus level bonus, then scaled, e.g. (0.2 + 0.05) * 2 = 0.5.
		float iceDefBuffX = (activeSkillData._defx+GetLvAdv(1)) * ConqCharacter.SkillEffectX;
		if(weakestFriend != null)
		{
			LookAt(weakestFriend.AvatarPosition);
			var hitTransform = PoolBoss.SpawnInPool(iceShieldHitPrefab,weakestFriend.AvatarPosition,iceShieldHitPrefab.rotation);
			// The effect grows over one second and is moved onto the ally every frame so it
			// follows them.
			hitTransform.DOScale(new Vector3(1f,1f,1f),1f).OnUpdate(()=>{
				if(weakestFriend == null)return;
				hitTransform.position = weakestFriend.AvatarPosition;
			});
			yield return new WaitForSeconds(0.5f);
			// The shield (a fraction of defence) lands half a second after the effect spawns.
			weakestFriend.Controller.ExecuteCommand(weakestFriend.TakeIceShield,iceDefBuffX); 
		}

		// The skill ends 2 seconds after starting when an ally was found, and 1.5 seconds
		// otherwise.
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
		if(victim != null)
		{
			LookAt(victim.AvatarPosition);
		}
		yield return new WaitForSeconds(1f);
		GoogleFu.ActiveSkillSheetRow activeSkillData =  ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
		// Truncated to int when applied, e.g. (3 + 0.5) * 1.2 = 4.2 becomes 4.
		float FrozenDuration = (activeSkillData._periodofeffect + GetLvAdv(2)) * ConqCharacter.SkillEffectX;

		if(victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition,ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
		{

		}
		else
		{
			// The victim is missing, dead or out of skill range, so the nearest enemy anywhere is
			// taken; the freeze below still requires it within AttackRange times SkillRangeX.
			var enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition,float.MaxValue);
			var cloestEnemy = enemiesInDistance.OrderBy(enemy=> Vector3.Distance(enemy.AvatarPosition,ConqCharacter.AvatarPosition)).FirstOrDefault();
			if(cloestEnemy != null)
			{
				LookAt(cloestEnemy.AvatarPosition);
				victim = cloestEnemy;
			}
		}
		if(victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition,ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
		{
			LookAt(victim.AvatarPosition);
			victim.Controller.ExecuteCommand(victim.TakeFrozen,(int)FrozenDuration);
		}

		yield return new WaitForSeconds(1f);
		AfterSkillAction();
	}
}
