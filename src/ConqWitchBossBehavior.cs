using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using GoogleFu;

using DarkTonic.CoreGameKit;

public partial class ConqWitchBossBehavior : ConqRangerBehavior
{
    public MySpawner catSpawner;
    public Transform poisionBallPrefab;
    public Transform ghostPrefab, ghostHitPrefab;
    public Transform bloodBallPrefab;
	public Transform getHealedPrefab;

	void AttackInDistance(Vector3 centerPos, float distance, float atkDmg)
    {
        var victims = levelRootView.FindPlayersInRange(centerPos, distance);
        foreach (ConqFriendViewModel player in victims.ToList())
        {
            if (player.IsDead) continue;
            // Witch damage is sent as poison through the friend's controller command, not through
            // GiveDamageTo.
            player.Controller.ExecuteCommand(player.TakePosion, (int)atkDmg);
        }
    }

    #region Skill1
    public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        // Without a cat spawner the skill ends at once, with no animation or wait.
        if (catSpawner != null)
        {
            animator.Play("Skill1", 0, 0);

            catSpawner.BeginSpawn();

            yield return new WaitForSeconds(2);
        }

        AfterSkillAction();
	}
	#endregion

	#region Skill2
	public void Skill2()
	{
		StopAllCoroutines();
		StartCoroutine(SkillAction2(ConqCharacter.Victim));
	}

	protected IEnumerator SkillAction2(ConqCharacterViewModel victim)
	{
		if (victim != null)
			LookAt(victim.AvatarPosition);
		animator.Play("Skill2", 0, 0);

		yield return new WaitForSeconds(1);

		// ActiveSkills[1] is the second skill slot; a character with fewer than two active skills
		// throws here. Damage is AttackDmg times (1 + _atkx), so 100 with 0.5 gives 150.
		var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
		var dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);
		float resultDmg = dmg;

		//if victim is null or Victim is far away than attackrange
		if(victim == null || victim.IsDead || (Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition)
			>= ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX))
		{
			// The fallback searches every distance and takes the nearest hero, so the ball is
			// thrown whenever at least one exists.
			var enemiesInDistance = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, float.MaxValue);
			var cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();
			if (cloestEnemy != null)
			{
				LookAt(cloestEnemy.AvatarPosition);
				victim = cloestEnemy;
			}
		}

        if(victim != null)
        {
			Vector3 shotPosition = victim.AvatarPosition;
			shotScript.isArcStyle = true;
			// Shot settings are changed only for this arc throw and restored right after the call,
			// so a skill that stops this one during the flight leaves them as they were; the 0.55 s
			// wait is slightly longer than the 0.5 s flight.
			float initShotDelay = shotScript.shotDelay;
			float initShotDuration = shotScript.shotDuration;
			shotScript.shotDelay = 0;
			shotScript.shotDuration = 0.5f;
			shotScript.NormalShot(this.transform.FindChild("Art").FindChild("FirePoisonBallPoint").position, shotPosition, poisionBallPrefab);
			shotScript.shotDelay = initShotDelay;
			shotScript.shotDuration = initShotDuration;
			shotScript.isArcStyle = false;

			yield return new WaitForSeconds(0.55f);

			// Damage lands where the victim stood at launch, not where they are on impact.
			AttackInDistance(shotPosition, ConqDataDB.Instance.AoeRangeSmall, resultDmg);
		}

		AfterSkillAction();
    }
	#endregion

	#region Skill3
	public void Skill3()
	{
		StopAllCoroutines();
		StartCoroutine(SkillAction3(ConqCharacter.Victim));
	}
	#endregion
}
