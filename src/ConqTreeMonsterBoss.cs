/*
 * Boss behaviour with two coroutine skills. One drops a rock on each living hero and, two seconds
 * later, damages every hero near each rock. The other spawns two servant enemies either side of
 * the camera and turns on their AI. Each skill entry first stops all running coroutines, so
 * starting a newer skill cancels an older one before it reaches AfterSkillAction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using GoogleFu;

using DarkTonic.CoreGameKit;


public class ConqTreeMonsterBoss : ConqRangerBehavior
{
	public Transform servantPrefab1, servantPrefab2;
	public Transform fallingRockPrefab;

	void AttackInDistance(Vector3 centerPos, float distance, float atkDmg)
	{
		var victims = levelRootView.FindPlayersInRange(centerPos, distance);
		foreach (var player in victims.ToList())
        {
			// Dead heroes are skipped. The float damage is truncated by the int cast, so 12.9
			// deals 12.
			if(player.IsDead) continue;
			GiveDamageTo(player, (int)atkDmg);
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
		animator.Play("Skill1", 0, 0);

		List<Transform> rockTransforms = new List<Transform>();

		for (int i = 0; i < levelRootView.ConqGameCore.Players.Count; i++)
		{
			if (levelRootView.ConqGameCore.Players[i].IsDead)continue;

			rockTransforms.Add(PoolBoss.SpawnInPool(fallingRockPrefab, levelRootView.ConqGameCore.Players[i].AvatarPosition, fallingRockPrefab.rotation));
		}

		yield return new WaitForSeconds(2);


		// Damage is centred on each rock after the 2 s wait, so a hero who has moved out of
		// AoeRangeSmall of its rock by then takes no hit from it.
		foreach (var fallingRock in rockTransforms)
		{
			AttackInDistance(fallingRock.position, ConqDataDB.Instance.AoeRangeSmall, ConqCharacter.AttackDmg);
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

	IEnumerator SkillAction2(ConqCharacterViewModel victim)
	{
		Transform spawnedEnemy = null;

		for (int i = 0; i < 1; i++)
		{
			// Servants appear 50 units right and left of the main camera's x, at a fixed y of 0
			// and z of 140. Each loop runs once.
			spawnedEnemy = PoolBoss.SpawnInPool(servantPrefab1, new Vector3(Camera.main.transform.position.x + 50, 0, 140), servantPrefab1.rotation);
			spawnedEnemy.GetComponent<ConqEnemyView>().SetMeActiveAI();
		}

		for (int i = 0; i < 1; i++)
		{
			spawnedEnemy = PoolBoss.SpawnInPool(servantPrefab2, new Vector3(Camera.main.transform.position.x - 50, 0, 140), servantPrefab2.rotation);
			spawnedEnemy.GetComponent<ConqEnemyView>().SetMeActiveAI();
		}

		yield return new WaitForSeconds(1);

		AfterSkillAction();
	}
	#endregion
}
