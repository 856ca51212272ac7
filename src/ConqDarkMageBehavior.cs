/*
 * Runs a dark mage's three active skills as coroutines. When no victim is given (skill 1), or it
 * is missing or dead (skills 2 and 3), each falls back to the nearest enemy at any distance. Skill
 * 1 drops a hole that deals area damage through AttackInDistance, and skill 2 channels a harvest
 * that ends in one strike. Skill 3 sends a wraith at the victim and then a blood ball from it to
 * the weakest living friend, who is healed on arrival. Damage is AttackDmg × (1 + _atkx + level
 * bonus) with GetSkillEffectX applied on top, and each coroutine ends with AfterSkillAction.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DarkTonic.CoreGameKit;
using System.Collections.Generic;
using UniLinq;

public class ConqDarkMageBehavior : ConqRangerBehavior
{
    public Transform darkHolePrefab;
    public Transform darkHole3Prefab;
    public Transform darkHitPrefab;
    public Transform darkHavestPrefab;
    public Transform WraithHitPrefab;
    public Transform WraithPrefab;
    public Transform bloodBallPrefab;
    public Transform WraithGetHealdPrefab;

    /// <summary>
    /// Hits every living enemy within distance of targetPosition, spawning a hit effect and rolling
    /// a crit for each. atkDmg is scaled by GetSkillEffectX per enemy. The range query is copied
    /// with ToList before any damage is dealt.
    /// </summary>
    void AttackInDistance (Vector3 targetPosition, float distance, int atkDmg)
    {
        IEnumerable<ConqEnemyViewModel> enemysInRange = levelRootView.FindEnemysInRange (targetPosition, distance);

        foreach (ConqEnemyViewModel enemy in enemysInRange.ToList()) {
            if (enemy.IsDead)
                continue;

            // 播放命中特效
            PoolBoss.SpawnInPool (darkHitPrefab, enemy.AvatarPosition + enemy.BodyCenterLocalPos, darkHitPrefab.rotation);
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo (enemy, (int)(atkDmg * GetSkillEffectX()));
        }
    }

    public void Skill1() {
        // A new cast stops any running skill coroutine, so an interrupted one never reaches its
        // AfterSkillAction.
        StopAllCoroutines();
        StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction1(ConqCharacterViewModel victim) {
        animator.Play("Skill1", 0, 0f);
        
        // Look At
        if (victim != null) {
            LookAt(victim.AvatarPosition);
        }
        
        yield return new WaitForSeconds(1f);
        // Hole pos
        Vector3 darkHolePos = new Vector3(-1000, -1000, -1000);

        // Find Cloest enemy
        if (victim != null) {
            LookAt(victim.AvatarPosition);
            darkHolePos = victim.AvatarPosition;
        } else {
            // Only a null victim triggers this search; a given victim is aimed at even if it is
            // dead.
            IEnumerable<ConqEnemyViewModel> enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
            ConqEnemyViewModel cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();
            if (cloestEnemy != null) {
                LookAt(cloestEnemy.AvatarPosition);
                darkHolePos = cloestEnemy.AvatarPosition;
            }
            victim = cloestEnemy;
        }

        // (-1000, -1000, -1000) marks that no target was found, so only a real target position
        // passes this check.
        if (darkHolePos != new Vector3(-1000, -1000, -1000)) {
            LookAt(darkHolePos);
            Transform darkHole = null;
            // Level 3 uses its own hole prefab; every other level uses the base one.
            if(ConqCharacter.ActiveSkills[0].Level == 3) {
                darkHole = PoolBoss.SpawnInPool(darkHole3Prefab, darkHolePos, darkHole3Prefab.rotation);
            } else {
                darkHole = PoolBoss.SpawnInPool(darkHolePrefab, darkHolePos, darkHolePrefab.rotation);
            }
            // The 1.6 s scale tween serves as a timer whose OnUpdate moves the hole onto the
            // living victim. The hits below stay centred on darkHolePos from the cast.
            darkHole.DOScaleZ (darkHole.localScale.z, 1.6f).OnUpdate (()=>{
                if(victim != null && !victim.IsDead) {
                    darkHole.position = victim.AvatarPosition;
                }
            });

            GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
            // For example, AttackDmg 100, _atkx 0.4 and bonus 0.1 give dmg 150, truncated to int
            // before AttackInDistance applies the effect multiplier.
            float dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(0));

            // Level 1 hits once, and levels 2 and 3 hit twice, 0.3 s apart; any other level deals
            // no hits. Every hit uses AoeRangeSmall around the hole.
            if(ConqCharacter.ActiveSkills[0].Level == 1) {
                AttackInDistance(darkHolePos, ConqDataDB.Instance.AoeRangeSmall, (int)dmg);
                yield return new WaitForSeconds (0.3f);
            }
            
            if(ConqCharacter.ActiveSkills[0].Level == 2) {
                AttackInDistance(darkHolePos, ConqDataDB.Instance.AoeRangeSmall, (int)dmg);
                yield return new WaitForSeconds (0.3f);
                AttackInDistance(darkHolePos, ConqDataDB.Instance.AoeRangeSmall, (int)dmg);
                yield return new WaitForSeconds (0.3f);
            }
            
            if(ConqCharacter.ActiveSkills[0].Level == 3) {
                AttackInDistance(darkHolePos, ConqDataDB.Instance.AoeRangeSmall, (int)dmg);
                yield return new WaitForSeconds (0.3f);
                AttackInDistance(darkHolePos, ConqDataDB.Instance.AoeRangeSmall, (int)dmg);
                yield return new WaitForSeconds (0.3f);
            }
        }
        
		AfterSkillAction ();
    }

    public void Skill2() {
        StopAllCoroutines();
        StartCoroutine(SkillAction2(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction2(ConqCharacterViewModel victim) {
        animator.Play ("Skill2", 0, 0);

        // Look At
        if (victim != null) {
            LookAt(victim.AvatarPosition);
        }
        
        yield return new WaitForSeconds (0.5f);
        // Hole pos
        Vector3 darkHolePos = new Vector3(-1000, -1000, -1000);

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        // Damage, including the effect multiplier, is fixed here, before the victim is found and
        // before the channel.
        float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(1));
        float dmgResult = dmg * GetSkillEffectX();
        // Find Victim
        if (victim != null && !victim.IsDead) {
        } else { // specified victim is missing or dead, find cloest victim
			// A missing or dead victim is replaced by the nearest enemy at any distance. If there
			// is none, the skill ends with no effect.
			IEnumerable<ConqEnemyViewModel> enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
            ConqEnemyViewModel cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();
            if (cloestEnemy != null) {
                LookAt(cloestEnemy.AvatarPosition);
                victim = cloestEnemy;
            }
        }
        
        // confirm victim is still there
        if (victim != null && !victim.IsDead) {
            LookAt(victim.AvatarPosition);
            Transform darkHavest = PoolBoss.SpawnInPool(darkHavestPrefab, victim.AvatarBodyPosition, darkHavestPrefab.rotation);
            // The harvest effect tracks the victim's body for 1 s. The strike comes 1.5 s after
            // the effect spawns, after a second liveness check.
            darkHavest.DOScaleZ (1, 1f).OnUpdate (()=>{
                darkHavest.transform.position = victim.AvatarBodyPosition;
            });
            yield return new WaitForSeconds (1.5f);
            if (victim != null && !victim.IsDead) {
                LookAt(victim.AvatarPosition);
                // Random.Range(0, 10) returns 0 to 9, so 0 to 4 gives a 50% chance of full skill
                // damage with a fresh crit roll. Otherwise the victim takes plain AttackDmg with
                // no new crit roll.
                if(Random.Range(0, 10) < 5) {
                    victim.GotCritical = RollSkillCrit();
                    GiveDamageTo(victim, (int)dmgResult);
                } else {
                    GiveDamageTo(victim, ConqCharacter.AttackDmg);
                }
            }
        }
        
		AfterSkillAction ();
    }

    public void Skill3() {
        StopAllCoroutines();
        StartCoroutine(Skill3Action(ConqCharacter.Victim));
    }

    IEnumerator Skill3Action(ConqCharacterViewModel victim) {
        animator.Play ("Skill3", 0, 0);
        
        // Look At
        if (victim != null) {
            LookAt(victim.AvatarPosition);
        }
        
        yield return new WaitForSeconds (0.5f);
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(2));
        float resultDmg = dmg * GetSkillEffectX();
        // Find specified Victim
        if (victim != null && !victim.IsDead) {
        } else {
			IEnumerable<ConqEnemyViewModel> enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
            ConqEnemyViewModel cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();
            if (cloestEnemy != null) {
                LookAt(cloestEnemy.AvatarPosition);
                victim = cloestEnemy;
            }
        }
        
        // confirm victim is not dead
        if (victim != null && !victim.IsDead) {
            LookAt(victim.AvatarPosition);
            // shotDuration is set to 1 s for the wraith and restored once the blood ball has been
            // launched, so later shots keep their usual duration.
            float keepShotDurationValue = shotScript.shotDuration;

            shotScript.shotDuration = 1f;
            shotScript.NormalShotNoRotation(ConqCharacter.AvatarBodyPosition, victim, WraithPrefab);

            // The one-second wait matches the wraith's one-second shot duration before damage is
            // dealt.
            yield return new WaitForSeconds (1f);
			victim.GotCritical = RollSkillCrit();
            GiveDamageTo(victim, (int)resultDmg);
            
            // Picks the living ally with the lowest HP ratio, and null if there are none.
            ConqCharacterViewModel weakestFriend = levelRootView.ConqGameCore.Friends.Where(friend => !friend.IsDead).OrderBy(friend => (float)friend.HP /(float)friend.MaxHP).FirstOrDefault();
            // The blood ball flies from the victim's body to weakestFriend. On arrival its
            // callback spawns a heal effect at the victim, which then follows the friend for 2 s.
            // The friend is healed for half of resultDmg, so resultDmg 200 gives a heal of 100.
            shotScript.ShotFollowConqCharacter(bloodBallPrefab, victim.AvatarBodyPosition, weakestFriend, 2f, 0f, () => {
                Transform getHealed = PoolBoss.SpawnInPool(WraithGetHealdPrefab, victim.AvatarPosition, WraithGetHealdPrefab.rotation);
                getHealed.DOScaleZ (getHealed.localScale.z, 2f).OnUpdate (()=>{
                    getHealed.transform.position = weakestFriend.AvatarPosition;
                });

				weakestFriend.Controller.ExecuteCommand(weakestFriend.TakeHeal, (int)(resultDmg * 0.5f));
            });
			shotScript.shotDuration = keepShotDurationValue;
        }
        
		AfterSkillAction ();
    }
}
