/*
 * Drives a ranged fire caster's three active skills: each public SkillN stops running coroutines
 * and starts a timed coroutine that ends in AfterSkillAction. Skill1 calls one meteor from the sky
 * per skill level at a chosen target, then deals that many small-area damage bursts. Skill2 places
 * a fire wall at the victim or the nearest enemy and deals one large-area hit. Skill3 fires a
 * homing projectile from the hat whose callback applies burn damage. Skills 1 and 2 share
 * AttackInDistance, which hits every living enemy around a point.
 */
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;
using System.Collections;
using UnityEngine;
using UniLinq;

public class ConqFireMageBehavior : ConqRangerBehavior
{
    public Transform meteorPrefab;

    public Transform fireWallPrefab;

    public Transform hatFirePoint;

    public Transform hatFireArrow;

    public AudioClip fireWallSound;

    /// <summary>
    /// There is no facing filter and no knockback here. Each enemy rolls its own crit and takes
    /// atkDmg times GetSkillEffectX, truncated to int.
    /// </summary>
    private void AttackInDistance(Vector3 centerPos, float distance, float atkDmg)
    {
        foreach(ConqEnemyViewModel enemy in levelRootView.FindEnemysInRange(centerPos, distance).ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            var dmg = atkDmg * GetSkillEffectX();
      
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)dmg);
        }
    }

    public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        animator.Play("Skill1", 0, 0);

        if (victim != null)
            LookAt(victim.AvatarPosition);

        yield return new WaitForSeconds(0.5f);

        Vector3 meteorHitPos = new Vector3(-1000, -1000, -1000);

        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        var dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(0));

        // A living victim within the skill range is kept as the target. Otherwise the target
        // becomes the enemy nearest the character among those on screen, which is null when there
        // are none.
        if (victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
        {

        }
        else
        {
            var enemiesInDistance = levelRootView.FindAllEnemysOnScreen();
            var cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();

            if (cloestEnemy != null && cloestEnemy.IsOnScreen)
            {
                meteorHitPos = cloestEnemy.AvatarPosition;
            }
            else
            {
                victim = null;
            }
            
            victim = cloestEnemy;
        }

        if (victim != null)
        {
            LookAt(victim.AvatarPosition);

            float spentTime = 0f;

            // One meteor per level, launched with delays of 0.1, 0.2, 0.3 and so on, while
            // spentTime adds 0.1 for each. At level 3 the coroutine waits 1 − 0.3 = 0.7 s before
            // the bursts.
            for (int i = 0; i < ConqCharacter.ActiveSkills[0].Level; i++)
            {
                shotScript.ShotFromSky(meteorPrefab, new Vector3(transform.position.x, transform.position.y + 200f, transform.position.z), victim, 1f, 0.1f + i * 0.1f);
                spentTime += 0.1f;
            }

            // The target's position is captured before the wait.
            var victimPosition = victim.AvatarPosition;
            yield return new WaitForSeconds(1f - spentTime);


            // One small-area burst per meteor, 0.1 s apart, each with a slow-motion dip to
            // timeScale 0.1.
            for (int i = 0; i < ConqCharacter.ActiveSkills[0].Level; i++)
            {
                if (victim != null)
                {
                    AttackInDistance(victim.AvatarPosition, ConqDataDB.Instance.AoeRangeSmall, dmg);
                }
                else
                {
                    AttackInDistance(victimPosition, ConqDataDB.Instance.AoeRangeSmall, dmg);
                }

                DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() => { Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed; });

                yield return new WaitForSeconds(0.1f);
            }
            
        }

        AfterSkillAction();
    }

    public void Skill2()
    {
        StopAllCoroutines();
        StartCoroutine(Skill2Action(ConqCharacter.Victim));
    }

    private IEnumerator Skill2Action(ConqCharacterViewModel victim)
    {
        animator.Play("Skill2", 0, 0);

        audioSource.PlayOneShot(fireWallSound);

        if (victim != null)
            LookAt(victim.AvatarPosition);

        yield return new WaitForSeconds(0.5f);

        // Sentinel compared below to tell whether any target position was found.
        Vector3 fireWallPos = new Vector3(-1000, -1000, -1000);

        if (victim != null)
        {
            fireWallPos = victim.AvatarPosition;
        }
        else
        {
            // A range of float.MaxValue returns every enemy the level reports, with no on-screen
            // check unlike Skill1, and the nearest one is picked.
            var enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
            var cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();

            if (cloestEnemy != null)
            {
                fireWallPos = cloestEnemy.AvatarPosition;
            }
        }

        if (fireWallPos != new Vector3(-1000, -1000, -1000))
        {
            LookAt(fireWallPos);

            var fireWall = PoolBoss.SpawnInPool(fireWallPrefab, fireWallPos, fireWallPrefab.rotation);
            
            var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
            // The damage is applied once, at the moment the wall is spawned, to all living enemies
            // in AoeRangeLarge around it.
            var dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(1));

            AttackInDistance(fireWallPos, ConqDataDB.Instance.AoeRangeLarge, dmg);

            yield return new WaitForSeconds(0.3f);
        }

        // The skill lasts 1.0 s when a wall is placed and 0.7 s when none is.
        yield return new WaitForSeconds(0.2f);

        AfterSkillAction();
    }

    public void Skill3()
    {
        StopAllCoroutines();
        StartCoroutine(Skill3Action(ConqCharacter.Victim));
    }

    private IEnumerator Skill3Action(ConqCharacterViewModel victim)
    {
        animator.Play("Skill3", 0, 0);

        yield return new WaitForSeconds(0.5f);

        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        var dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(2));
        // The burn amount is fixed before the projectile is fired, for example 300 × 1.2 = 360,
        // and later passed to TakeBurn as an int.
        var dmgResult = dmg * GetSkillEffectX();

        if (victim != null && !victim.IsDead)
        {
            LookAt(victim.AvatarPosition);
            // The callback rolls a crit on a living victim and sends TakeBurn with dmgResult. The
            // crit roll does not change the burn amount computed here.
            shotScript.ShotFollowConqCharacter(hatFireArrow, hatFirePoint.position, victim, 1f, 0, new System.Action(() =>
            {
                if (victim != null && !victim.IsDead)
                    victim.GotCritical = RollSkillCrit();

                victim.Controller.ExecuteCommand<int>(victim.TakeBurn, (int)dmgResult);
            }));
        }
        else
        {
            var enemiesInDistance = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, float.MaxValue);
            var cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();

            if (cloestEnemy!=null)
            {
                LookAt(cloestEnemy.AvatarPosition);

                shotScript.ShotFollowConqCharacter(hatFireArrow, hatFirePoint.position, cloestEnemy, 1f, 0, new System.Action(() =>
                {
                    if (cloestEnemy != null && !cloestEnemy.IsDead)
                        cloestEnemy.GotCritical = RollSkillCrit();

                    cloestEnemy.Controller.ExecuteCommand<int>(cloestEnemy.TakeBurn, (int)dmgResult);
                }));
            }
        }

        // AfterSkillAction runs 0.5 s after the shot, independent of when the callback fires.
        yield return new WaitForSeconds(0.5f);

        AfterSkillAction();
    }
}
