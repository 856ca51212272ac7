/*
 * Runs the Anubis boss's four skills. Each public SkillN method starts a coroutine that plays an
 * animation, spawns pooled effects, waits on fixed timers, damages players and ends with
 * AfterSkillAction. Three of the skills scale damage as AttackDmg × (1 + _atkx) from the active
 * skill's sheet row; for example, 100 × (1 + 0.5) = 150. The skulls array is shared between
 * SkillAction1 and OnDisable, so skulls still spawned when the boss is disabled go back to the
 * pool.
 */
using System.Collections;
using System.Linq;
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;
using UnityEngine;

public class ConqAnubisBossBehavior : ConqRangerBehavior
{
	public SkullRootScript skullRoot;
	public Transform skullRoot2;
	public Transform skullPrefab;
	public Transform skullPuffPrefab;
	public Transform DarkThunderPrefab;
	public Transform DragonBreathPrefab;
	public AudioClip DragonBreathSound;
	
	/// <summary>
	/// One skull per player slot, indexed the same as ConqGameCore.Players, filled by SkillAction1.
	/// </summary>
	Transform[] skulls = new Transform[4];

	/// <summary>
	/// Returns any skull still active to the pool. Empty slots are skipped.
	/// </summary>
	void OnDisable()
	{
		for(int i = 0; i < skulls.Length; i++)
		{
			if(skulls[i] != null && skulls[i].gameObject.activeSelf)
			{
				PoolBoss.Despawn(skulls[i]);
			}
		}
	}

	/// <summary>
	/// Damages every living player within distance of centerPos, with the damage truncated to int.
	/// It iterates a copied list, and the same player is hit again by each separate call whose
	/// circle covers them.
	/// </summary>
	private void AttackInDistance(Vector3 centerPos, float distance, float atkDmg)
	{
		var enemies = levelRootView.FindPlayersInRange(centerPos, distance);
		foreach (var enemy in enemies.ToList())
		{
			if(enemy.IsDead)
			{
				continue;
			}
			GiveDamageTo(enemy, (int)atkDmg);
		}
	}


	public void Skill1()
	{
		StartCoroutine(SkillAction1(ConqCharacter.Victim));
	}

	/// <summary>
	/// Skull drain: one skull per player slot appears, flies above its player and follows them,
	/// bites, flies back to the boss and heals it. At every stage, the skull of a null or dead
	/// player is dissolved if active and returned to the pool.
	/// </summary>
	protected IEnumerator SkillAction1(ConqCharacterViewModel victim)
	{
		ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
		float resultDmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);
		animator.Play("Skill1", 0, 0f);
		for(int i = 0; i < levelRootView.ConqGameCore.Players.Count; i++)
		{
			// Each skull spawns under the matching child of skullRoot2, 0.5 s apart, so they
			// appear one after another.
			skulls[i] = PoolBoss.Spawn(skullPrefab, skullRoot2.GetChild(i).position, skullPrefab.rotation, skullRoot2.GetChild(i));
			skulls[i].localScale = new Vector3(2, 2, 2);
			skulls[i].GetComponent<DissolveAll>().Show();
			yield return new WaitForSeconds(0.5f);

		}
		for(int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
		{
			if(levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
			{
				if(skulls[i].gameObject.activeSelf)
				{
					skulls[i].GetComponent<DissolveAll>().Hide();
				}
				PoolBoss.Despawn(skulls[i]);
				continue;
			}
			// Reparenting to the pool root stops the skull from following the boss while it is
			// tweened 80 units above the player's body.
			skulls[i].SetParent(PoolBoss.Trans);
			skulls[i].transform.DOMove(levelRootView.ConqGameCore.Players[i].AvatarBodyPosition + new Vector3(0, 80, 0), 1.0f).SetEase(Ease.OutQuad);
		}
		yield return new WaitForSeconds(1f);
		for(int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
		{
			if(levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
			{
				if(skulls[i].gameObject.activeSelf)
				{
					skulls[i].GetComponent<DissolveAll>().Hide();
				}
				PoolBoss.Despawn(skulls[i]);
				continue;
			}
			skulls[i].GetComponent<Animator>().Play("Attack", 0, 0f);
		}
		// DOScaleZ to the skull's current z scale leaves the scale unchanged and serves as a 1 s
		// timer whose OnUpdate keeps the skull pinned above a moving player. There is one block
		// per slot 0–3.
		if(levelRootView.ConqGameCore.Players.Count() >= 1 && levelRootView.ConqGameCore.Players[0] != null && !levelRootView.ConqGameCore.Players[0].IsDead)
		{
			skulls[0].DOScaleZ(skulls[0].localScale.z, 1).OnUpdate(() => {
				if(levelRootView.ConqGameCore.Players[0] == null || levelRootView.ConqGameCore.Players[0].IsDead)
				{
					return;
				}
				skulls[0].transform.position = levelRootView.ConqGameCore.Players[0].AvatarBodyPosition + new Vector3(0, 80, 0);
			});
		}
		if(levelRootView.ConqGameCore.Players.Count() >= 2 && levelRootView.ConqGameCore.Players[1] != null && !levelRootView.ConqGameCore.Players[1].IsDead)
		{
			skulls[1].DOScaleZ(skulls[1].localScale.z, 1).OnUpdate(() => {
				if(levelRootView.ConqGameCore.Players[1] == null || levelRootView.ConqGameCore.Players[1].IsDead)
				{
					return;
				}
				skulls[1].transform.position = levelRootView.ConqGameCore.Players[1].AvatarBodyPosition + new Vector3(0, 80, 0);
			});
		}
		if(levelRootView.ConqGameCore.Players.Count() >= 3 && levelRootView.ConqGameCore.Players[2] != null && !levelRootView.ConqGameCore.Players[2].IsDead)
		{
			skulls[2].DOScaleZ(skulls[2].localScale.z, 1).OnUpdate(() => {
				if(levelRootView.ConqGameCore.Players[2] == null || levelRootView.ConqGameCore.Players[2].IsDead)
				{
					return;
				}
				skulls[2].transform.position = levelRootView.ConqGameCore.Players[2].AvatarBodyPosition + new Vector3(0, 80, 0);
			});
		}
		if(levelRootView.ConqGameCore.Players.Count() >= 4 && levelRootView.ConqGameCore.Players[3] != null && !levelRootView.ConqGameCore.Players[3].IsDead)
		{
			skulls[3].DOScaleZ(skulls[3].localScale.z, 1).OnUpdate(() => {
				if(levelRootView.ConqGameCore.Players[3] == null || levelRootView.ConqGameCore.Players[3].IsDead)
				{
					return;
				}
				skulls[3].transform.position = levelRootView.ConqGameCore.Players[3].AvatarBodyPosition + new Vector3(0, 80, 0);
			});
		}
		yield return new WaitForSeconds(0.5f);
		for(int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
		{
			if(levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
			{
				if(skulls[i].gameObject.activeSelf)
				{
					skulls[i].GetComponent<DissolveAll>().Hide();
				}
				PoolBoss.Despawn(skulls[i]);
				continue;
			}
			// The bite damage is applied after the 0.5 s that follows the Attack animation start.
			levelRootView.ConqGameCore.Players[i].Controller.ExecuteCommand(levelRootView.ConqGameCore.Players[i].TakeDamage, (int)resultDmg);
		}
		
		yield return new WaitForSeconds(0.5f);
		for(int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
		{

			if(levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
			{
				if(skulls[i].gameObject.activeSelf)
				{
					skulls[i].GetComponent<DissolveAll>().Hide();
				}
				PoolBoss.Despawn(skulls[i]);
				continue;
			}
			// The skull's x scale is mirrored according to IsLeftBy before it flies back to the
			// boss's body and dissolves.
			if(IsLeftBy(skulls[i].position))
			{
				skulls[i].localScale = new Vector3(-2, 2, 2);
			}
			else
			{
				skulls[i].localScale = new Vector3(2, 2, 2);
			}
			skulls[i].DOMove(ConqCharacter.AvatarBodyPosition, 1.0f).SetEase(Ease.OutQuad);
			skulls[i].GetComponent<DissolveAll>().Hide();
		}
		yield return new WaitForSeconds(1f);
		// The heal counts every entry in Players, dead ones included. For example, 150 damage with
		// 3 players gives 150 × 3 × 0.2 = 90.
		ExecuteTakeHeal((int)(resultDmg * levelRootView.ConqGameCore.Players.Count() * 0.2f));
		for(int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
		{
			if(skulls[i].gameObject.activeSelf)
			{

			PoolBoss.Despawn(skulls[i]);
			}
		}
		AfterSkillAction();

	}


	public void Skill2()
	{
		StartCoroutine(SkillAction2(ConqCharacter.Victim));
	}

	/// <summary>
	/// Drops a dark thunder bolt on each living player. After 2 s, it deals small-range area damage
	/// around each of those spots.
	/// </summary>
	protected IEnumerator SkillAction2(ConqCharacterViewModel victim)
	{
		animator.Play("Skill2", 0, 0f);
		ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
		float resultDmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);
		var enemies = levelRootView.ConqGameCore.Players.Where(player => !player.IsDead);
		// The positions are taken once, so after the 2 s wait the damage lands where the bolts fell.
		var enemyPositions = enemies.Select(enemy => enemy.AvatarPosition).ToList();
		foreach(var enemyPosition in enemyPositions)
		{
			PoolBoss.SpawnInPool(DarkThunderPrefab, enemyPosition, DarkThunderPrefab.rotation);
		}
		yield return new WaitForSeconds(2f);
		foreach(var enemyPosition in enemyPositions)
		{
			AttackInDistance(enemyPosition, ConqDataDB.Instance.AoeRangeSmall, resultDmg);
		}
		AfterSkillAction();

	}

	public void Skill3()
	{
		StartCoroutine(SkillAction3(ConqCharacter.Victim));
	}

	/// <summary>
	/// Places a dragon breath under one random living player. After 2.7 s, it deals 7 ticks of
	/// damage 0.4 s apart. With no living players, it goes straight to AfterSkillAction.
	/// </summary>
	protected IEnumerator SkillAction3(ConqCharacterViewModel victim)
	{
		animator.Play("Skill3", 0, 0f);
		ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
		float resultDmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);
		var enemies = levelRootView.ConqGameCore.Players.Where(player => !player.IsDead);
		if(enemies.Count() != 0)
		{
			int randNum = UnityEngine.Random.Range(0, enemies.Count());
			var DragonTransform = PoolBoss.SpawnInPool(DragonBreathPrefab, enemies.ElementAt(randNum).AvatarPosition, DragonBreathPrefab.rotation);
			yield return new WaitForSeconds(2.7f);
			audioSource.PlayOneShot(DragonBreathSound, 1.0f);
			for(int i = 0; i < 7; i++)
			{
				// Each tick hits every player whose x is within 50 of the dragon's x. For a dragon
				// at x = 200, that is 150 to 250.
				var Enemies = levelRootView.FindPlayersInRangeX(DragonTransform.position.x - 50f, DragonTransform.position.x + 50f);
				foreach (var enemy in Enemies)
				{
					enemy.Controller.ExecuteCommand(enemy.TakeDamage, (int)resultDmg);
				}
				yield return new WaitForSeconds(0.4f);
			}
		}
		AfterSkillAction();
	}

	public void Skill4()
	{
			StartCoroutine(SkillAction_SkullBomb(ConqCharacter.Victim));
	}

	/// <summary>
	/// Skull bomb: four skulls appear in turn under skullRoot's children, drop, then burst at
	/// ground height. Damage is a flat 2 × AttackDmg and does not use the skill sheet.
	/// </summary>
	protected IEnumerator SkillAction_SkullBomb(ConqCharacterViewModel victim)
	{
		skullRoot.RotateSkulls();
		var resultDmg = ConqCharacter.AttackDmg * 2;
		var skullBombs = new Transform[4];
		for(int i = 0; i < 4; i++)
		{
			skullBombs[i] = PoolBoss.Spawn(skullPrefab, skullRoot.transform.GetChild(i).position, skullPrefab.rotation, skullRoot.transform.GetChild(i));
			skullBombs[i].GetComponent<DissolveAll>().Show();
			yield return new WaitForSeconds(0.5f);
		}
		
		for(int i = 0; i < 4; i++)
		{
			// The local Y target is the negative of skullRoot's world y, eased in over 0.2 s to
			// match the following wait.
			skullBombs[i].transform.DOLocalMoveY(-skullRoot.transform.position.y, 0.2f).SetEase(Ease.InCirc);
		}

		yield return new WaitForSeconds(0.2f);

		for(int i = 0; i < 4; i++)
		{
			// The puff spawns at the skull's x and z with y set to 0. The area damage is centered
			// there, after which the skull dissolves and returns to the pool.
			var skullPuffTransform = PoolBoss.SpawnInPool(skullPuffPrefab, new Vector3(skullBombs[i].transform.position.x, 0, skullBombs[i].transform.position.z), skullPuffPrefab.rotation);
			AttackInDistance(skullPuffTransform.position, ConqDataDB.Instance.AoeRangeSmall, resultDmg);
			skullBombs[i].GetComponent<DissolveAll>().Hide();
			PoolBoss.Despawn(skullBombs[i]);
		}
		AfterSkillAction();
	}
}
