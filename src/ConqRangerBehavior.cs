/*
 * Base ranged-attack behaviour: Awake caches the child ShotScript, and NormalAttack loops one
 * attack cycle at a time while its victim stays valid. Each cycle plays the attack animation,
 * waits attackShotTime, fires a shot whose arrival callback deals the damage, then waits the rest
 * of AttackTime. Characters whose ID contains "Bomb" shoot at a position and deal area damage
 * where the shot lands. When the loop ends, auto targeting is switched on.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.CoreGameKit;


public class ConqRangerBehavior : ConqCharacterBehavior {

	/// <summary>
	/// Found among children in Awake and shared with subclasses, which fire their skill arrows
	/// through it.
	/// </summary>
	protected ShotScript shotScript;
	/// <summary>
	/// Delay from animation start to release; AttackTime 1.2 with 0.5 here waits 0.5 s before the
	/// shot and 0.7 s after.
	/// </summary>
	public float attackShotTime = 0.5f;

	public AudioClip rangeAttackSound;
	public AudioClip rangeHitSound;

	public override void Awake() {
		base.Awake();

		//挑出動作用到的參數
		shotScript = GetComponentInChildren<ShotScript>();
	}



	/// <summary>
	/// The Tag picks the side: a "Player" hits enemies, anyone else hits players. Knockback is only
	/// stored in LastKnockBackAmount, not executed as a command.
	/// </summary>
	private void AttackInDistance(Vector3 centerPos, float distance, float atkDmg) {
		if(ConqCharacter.Tag.Equals("Player")) {
			var enemies = levelRootView.FindEnemysInRange(centerPos, distance);
			foreach (var enemy in enemies.ToList()) {
				if(enemy.IsDead) continue;
				
				enemy.GotCritical = RollAttackCrit();
				GiveDamageTo(enemy, (int)atkDmg);
				enemy.LastKnockBackAmount = GetKnockBackAmount(enemy.AvatarPosition.x);
			}
		} else {
			var enemies = levelRootView.FindPlayersInRange(centerPos, distance);
			foreach (var enemy in enemies.ToList()) {
				if(enemy.IsDead) continue;

				enemy.GotCritical = RollAttackCrit();
				GiveDamageTo(enemy, (int)atkDmg);
				enemy.LastKnockBackAmount = GetKnockBackAmount(enemy.AvatarPosition.x);
			}
		}
	}

	protected override IEnumerator NormalAttack(ConqCharacterViewModel victim) {
		Vector3 shotArrivalPosition = new Vector3(0, 0, 0);

		// Checked once per cycle, so the loop ends after the victim dies, leaves the screen, stops
		// being the current victim or moves out of AttackRange.
		while(victim != null && !victim.IsDead && 
			victim.IsOnScreen &&
			victim == ConqCharacter.Victim && 
			Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange &&
			victim.HP > 0) {

			LookAt(victim.AvatarPosition);
			animator.Play("Attack", 0, 0f);

			//WaitForSeconds
			if(attackShotTime > 0) {
				yield return new WaitForSeconds(attackShotTime);
			}

			if(ConqCharacter.ID.Contains("Bomb")) {
				// The area centre is the victim's position at release, not where it stands on
				// arrival.
				shotArrivalPosition = victim.AvatarPosition;
				shotScript.NormalShot(shotArrivalPosition, delegate() {
					AttackInDistance(shotArrivalPosition, ConqDataDB.Instance.AoeRangeVerySmall, ConqCharacter.AttackDmg);


					if(rangeHitSound != null) {
						audioSource.PlayOneShot(rangeHitSound, 1f);
					}
				});


				if(rangeAttackSound != null) {
					// Integer Random.Range excludes its max, so pitch is 0.80 to 0.99, and it
					// stays set for later sounds on this source.
					audioSource.pitch = UnityEngine.Random.Range(80, 100) * 0.01f;
					audioSource.PlayOneShot(rangeAttackSound);
				}
			} else {
				// Targets closer than AoeRangeSmall get half the flight time, for example 0.4 s to
				// 0.2 s; the callback restores the saved value.
				float initShotDuration = shotScript.shotDuration;
				if(Vector3.Distance(ConqCharacter.AvatarPosition, victim.AvatarPosition) < ConqDataDB.Instance.AoeRangeSmall) {
					shotScript.shotDuration *= 0.5f;
				}

				shotScript.NormalShot(victim, delegate() {
					// Re-checks the victim on arrival, since it may have died while the shot was
					// in flight.
					if(victim != null && !victim.IsDead && victim.HP > 0) {
						bool isCritical = RollAttackCrit();
						victim.GotCritical = isCritical;
						GiveDamageTo(victim, ConqCharacter.AttackDmg);
						victim.LastKnockBackAmount = GetKnockBackAmount(victim.AvatarPosition.x);

						if(rangeHitSound != null) {
							if(isCritical) {
								audioSource.PlayOneShot(rangeHitSound, 1f);
							} else {
								audioSource.PlayOneShot(rangeHitSound, 0.8f);
							}
						}
					}

					shotScript.shotDuration = initShotDuration;

					//音效放這邊撥放
					if(rangeAttackSound != null) {
						audioSource.PlayOneShot(rangeAttackSound);
					}
				});
			}

			//WaitForSeconds
			if(ConqCharacter.AttackTime > attackShotTime) {
				// Waits the rest of the cycle only when AttackTime exceeds the release delay.
				yield return new WaitForSeconds(ConqCharacter.AttackTime - attackShotTime);
			}
		}

		//auto chase the next enemy after attack animation is finished
		//victim need to be within attack range or kill it!
		//don't need to lock the vicitme, 'cause it's auto attack if an enemy on screen
		ConqCharacter.AutoTargettingOn = true;
	}


}
