/*
 * Drives the knight boss's three skills: each public SkillN stops all coroutines and starts a
 * coroutine. The coroutine plays an animation, waits for the hit moments, applies damage or a buff
 * from the active-skill sheet row, then calls AfterSkillAction. Damage skills hit through
 * AttackInRange, which only reaches players on the side the boss faces. They also briefly tween
 * Time.timeScale to 0.1 as a hit-stop before restoring DefaultPlaySpeed.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using DarkTonic.CoreGameKit;
using DG.Tweening;
public class ConqKnightBossBehavior : ConqMeleeBehavior {

    public AudioClip meleeHitSound;
    public AudioClip armorOfSpriteSound;

    /// <summary>
    /// Hits each living player within AttackRange on the facing side: positive localScale.x means
    /// facing right, so only players with a greater x are hit. Each hit spawns the hit effect at
    /// the body centre and deals atkDmg times GetSkillEffectX, truncated.
    /// </summary>
    void AttackInRange(float atkDmg)
    {
        bool isAttackingRight = transform.localScale.x > 0;
        var playersInDistance = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange)
                                 .Where(
                                    enemy =>
                                    {
                                        return isAttackingRight ? enemy.AvatarPosition.x > ConqCharacter.AvatarPosition.x
                                       : enemy.AvatarPosition.x < ConqCharacter.AvatarPosition.x;
                                    }
                                );

        foreach (var enemy in playersInDistance.ToList())
        {
            if (enemy.IsDead) continue;
            var dmg = atkDmg * GetSkillEffectX();
            PoolBoss.SpawnInPool(hitPrefab, enemy.AvatarPosition + enemy.BodyCenterLocalPos, hitPrefab.rotation);
            GiveDamageTo(enemy, (int)dmg);
        }
    }

    /// <summary>
    /// Like AttackInRange but hits every living player in range whatever the facing.
    /// </summary>
    void AttackInRangeAll(float atkDmg,float knockBackTimes =1f)
    {
        bool isAttackingRight = transform.localScale.x > 0;
        var playersInDistance = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange);

        foreach (var enemy in playersInDistance.ToList())
        {
            if (enemy.IsDead) continue;
            var dmg = atkDmg * GetSkillEffectX();
            PoolBoss.SpawnInPool(hitPrefab, enemy.AvatarPosition + enemy.BodyCenterLocalPos, hitPrefab.rotation);
            GiveDamageTo(enemy, (int)dmg);
        }
    }

    public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(Skill1Action(ConqCharacter.Victim));
    }

    /// <summary>
    /// Two-hit combo: a single-target strike at 0.4 s, then a Skill4 sweep of the facing side at
    /// 1.15 s, ending at 1.65 s.
    /// </summary>
    private IEnumerator Skill1Action(ConqCharacterViewModel victim)
    {
        animator.Play("Skill1", 0, 0f);
        if (victim != null)
        {
            LookAt(victim.AvatarPosition);
        }
        yield return new WaitForSeconds(0.4f);
        if(victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange)
        {

        }
        else
        {
            // Retargets to the nearest player within the wider skill range when the given victim
            // is missing, dead or beyond AttackRange.
            var enemiesInDistance = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition,ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX);
            var cloestEnemy = enemiesInDistance.OrderBy(enemy=> Vector3.Distance(enemy.AvatarPosition,ConqCharacter.AvatarPosition)).FirstOrDefault();
            if(cloestEnemy != null)
            {
                LookAt(cloestEnemy.AvatarPosition);
                victim = cloestEnemy;
            }
        }
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        // For example AttackDmg 100 with _atkx 0.5 gives 150.
        float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx);
        float dmgResult = dmg;
        if (victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange)
        {
            
        }
        else
        {
            // Still nothing in melee range, so search a circle centred half the attack range
            // ahead. For example, AttackRange 4 facing right at x = 10 gives centre x = 12 and
            // radius 2 plus MeleeSkillDistanceBonus, taking the first player
            // FindPlayersInRangeByOrder returns.
            var deltaX = transform.localScale.x > 0 ? ConqCharacter.AttackRange * 0.5f : - ConqCharacter.AttackRange * 0.5f;
            var newCenter = new Vector3(ConqCharacter.AvatarPosition.x + deltaX, ConqCharacter.AvatarPosition.y, ConqCharacter.AvatarPosition.z);
            var targetEnemy = levelRootView.FindPlayersInRangeByOrder(newCenter,
                ConqCharacter.AttackRange * 0.5f + ConqDataDB.Instance.MeleeSkillDistanceBonus).FirstOrDefault();

            if (targetEnemy != null)
            {
                LookAt(targetEnemy.AvatarPosition);
                victim = targetEnemy;
            }
        }

        // Hit-stop: the time scale eases down to 0.1, then OnComplete restores DefaultPlaySpeed.
        DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(
            () =>
            {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            }
        );

        // The strike lands only if the victim is within plain AttackRange; otherwise the hit-stop
        // still plays with no damage dealt.
        if (victim != null && !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange)
        {
            LookAt(victim.AvatarPosition);
            PoolBoss.SpawnInPool(hitPrefab, victim.AvatarBodyPosition, hitPrefab.rotation);
            audioSource.PlayOneShot(meleeHitSound,1f);
            GiveDamageTo(victim, (int)dmgResult);
        }

        yield return new WaitForSeconds(0.25f);
        animator.Play("Skill4", 0, 0f);
        yield return new WaitForSeconds(0.5f);
        dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx);

        audioSource.PlayOneShot(meleeHitSound,1f);

        DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(
            () =>
            {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            }
        );

        // The int cast happens before AttackInRange scales by GetSkillEffectX, so the damage is
        // truncated twice.
        AttackInRange((int)dmg);
        yield return new WaitForSeconds(0.5f);
        AfterSkillAction();
    }

    public void Skill2()
    {
        StopAllCoroutines();
        StartCoroutine(Skill2Action());
    }

    private IEnumerator Skill2Action()
    {
        animator.Play("Skill2", 0, 0f);
        audioSource.PlayOneShot(armorOfSpriteSound, 1f);
        yield return new WaitForSeconds(1f);
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);

        // Uses the sheet's _defx as is, with no level bonus added.
        ExecuteTakeDefUp(activeSkillData._defx);

        AfterSkillAction();
    }

    public void Skill3()
    {
        StopAllCoroutines();
        StartCoroutine(Skill3Action());
    }

    private IEnumerator Skill3Action()
    {
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        // Computed once before the animation, so all three hits use the same base damage.
        float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx);
        animator.Play("Skill3", 0, 0f);

        yield return new WaitForSeconds(0.4f);
        // Three frontal hits land at 0.4, 0.5 and 0.6 s, and only the first triggers the shorter
        // 0.05 s hit-stop.
        AttackInRange((int)dmg);
        DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.05f).OnComplete(
            () =>
            {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            }
        );
        yield return new WaitForSeconds(0.1f);
        AttackInRange((int)dmg);
        yield return new WaitForSeconds(0.1f);
        AttackInRange((int)dmg);
        yield return new WaitForSeconds(0.3f);
        AfterSkillAction();
    }
}
