/*
 * Drives a melee boss with three skills. Each public SkillN first calls StopAllCoroutines, so
 * starting a skill cancels any running one, then starts a coroutine that ends in AfterSkillAction.
 * Skill1 slows time briefly and then hits everyone in range three times, Skill2 applies an attack
 * buff from the sheet, and Skill3 strikes one target, searching ahead when the current victim is
 * out of reach.
 */
using System.Collections;
using System.Linq;
using DG.Tweening;
using UnityEngine;

public class ConqGoldKnightBossBehavior : ConqMeleeBehavior
{
    public Transform cursedBladeHitPrefab;
    public AudioClip meleeHitSound;

    /// <summary>
    /// Facing comes from the sign of localScale.x, and only players on that side of the boss by X
    /// are hit, each for atkDmg × GetSkillEffectX.
    /// </summary>
    void AttackInRange(float atkDmg)
    {
        var toRight = transform.localScale.x > 0;
        foreach (var enemy in levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange)
            .Where(enemy => (toRight ? enemy.AvatarPosition.x > ConqCharacter.AvatarPosition.x : enemy.AvatarPosition.x < ConqCharacter.AvatarPosition.x)).ToList())
        {
            if (enemy.IsDead)
                continue;

            float dmg = atkDmg*GetSkillEffectX();
            
            DarkTonic.CoreGameKit.PoolBoss.SpawnInPool(hitPrefab, enemy.AvatarPosition + enemy.BodyCenterLocalPos, hitPrefab.rotation);
            GiveDamageTo(enemy, (int)dmg);
        }
    }

    /// <summary>
    /// Unlike AttackInRange, this hits every living player within AttackRange on either side.
    /// </summary>
    void AttackInRangeAll(float atkDmg, float knockBackTimes = 1f)
    {
        var toRight = transform.localScale.x > 0;
        foreach (var enemy in levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange).ToList())
        {
            if (enemy.IsDead)
                continue;

            float dmg = atkDmg * GetSkillEffectX();
            
            DarkTonic.CoreGameKit.PoolBoss.SpawnInPool(hitPrefab, enemy.AvatarPosition + enemy.BodyCenterLocalPos, hitPrefab.rotation);
            GiveDamageTo(enemy, (int)dmg);
        }
    }

    public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(Skill1Action(ConqCharacter.Victim));
    }

    IEnumerator Skill1Action(ConqCharacterViewModel victim)
    {
        
        animator.Play("Skill1", 0, 0);
        if (victim != null)
        {
            LookAt(victim.AvatarPosition);
        }
        yield return new WaitForSeconds(0.3f);

        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx);
        float dmgResult = dmg * GetSkillEffectX();

        // 타격타이밍
        if (victim != null)
        {
            LookAt(victim.AvatarPosition);
        }
        
        // Time.timeScale is tweened to 0.1 over 0.1 s and then reset to DefaultPlaySpeed.
        // WaitForSeconds runs on scaled time, so the next wait lasts longer in real time.
        DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() =>
        {
            Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
        });

        yield return new WaitForSeconds(0.2f);

        // Damage is recomputed with GetLvAdv(0) added to the multiplier, e.g. 1000 × (1 + 0.5 +
        // 0.1) = 1600, truncated to int and then scaled per hit by GetSkillEffectX.
        dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx+ GetLvAdv(0));
        AttackInRangeAll((int)dmg , 1f);
        audioSource.PlayOneShot(meleeHitSound, 1f);

        yield return new WaitForSeconds(0.2f);

        AttackInRangeAll((int)dmg, 1f);
        audioSource.PlayOneShot(meleeHitSound, 1f);

        yield return new WaitForSeconds(0.2f);

        AttackInRangeAll((int)dmg, 1f);
        audioSource.PlayOneShot(meleeHitSound, 1f);

        yield return new WaitForSeconds(0.2f);

        yield return new WaitForSeconds(0.2f);

        AfterSkillAction();
    }

    public void Skill2()
    {
        StopAllCoroutines();
        StartCoroutine(Skill2Action());
    }

    IEnumerator Skill2Action()
    {

        animator.Play("Skill2", 0, 0);

        yield return new WaitForSeconds(1f);

        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        // The buff amount comes straight from the sheet's _atkx for the second active skill.
        ExecuteTakeAtkUp(activeSkillData._atkx);

        yield return new WaitForSeconds(1f);
        AfterSkillAction();
    }

    public void Skill3()
    {
        StopAllCoroutines();
        StartCoroutine(Skill3Action(ConqCharacter.Victim));
    }

    IEnumerator Skill3Action(ConqCharacterViewModel victim)
    {
        animator.Play("Skill3", 0, 0);
        yield return new WaitForSeconds(0.7f);

        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        float dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx);
        float dmgResult = dmg;
        // The victim is kept if it is alive and within AttackRange × SkillRangeX. Otherwise the
        // nearest player is taken from a circle centred half a range ahead, e.g. with AttackRange
        // 100 the centre is 50 units ahead with radius 50 + MeleeSkillDistanceBonus.
        if (victim != null&& !victim.IsDead && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange*ConqDataDB.Instance.SkillRangeX)
        {

        }
        else
        {
            var deltaX = transform.localScale.x > 0 ? ConqCharacter.AttackRange * 0.5f : -ConqCharacter.AttackRange * 0.5f;
            ConqCharacterViewModel targetEnemy = levelRootView.FindPlayersInRangeByOrder(new Vector3(ConqCharacter.AvatarPosition.x + deltaX, ConqCharacter.AvatarPosition.y, ConqCharacter.AvatarPosition.z), ConqCharacter.AttackRange * 0.5f + ConqDataDB.Instance.MeleeSkillDistanceBonus).FirstOrDefault();

            if (targetEnemy != null)
            {
                LookAt(targetEnemy.AvatarPosition);
                victim = targetEnemy;
            }
        }
        // The range is checked again for the final target; if nothing qualifies, no damage is
        // dealt but the skill still waits and finishes.
        if (victim != null && !victim.IsDead  && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
        {
            DarkTonic.CoreGameKit.PoolBoss.SpawnInPool(cursedBladeHitPrefab, victim.AvatarBodyPosition, cursedBladeHitPrefab.rotation);
            
            GiveDamageTo(victim, (int)dmgResult);
        }

        yield return new WaitForSeconds(1f);
        AfterSkillAction();
    }
}
