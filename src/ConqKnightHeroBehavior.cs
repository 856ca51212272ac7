/*
 * Runs a melee hero's five active skills as timed coroutines. Each public SkillN stops every
 * coroutine on this behaviour and starts its action. The action plays an animation and waits for
 * the hit frame. It then reads the sheet row for ActiveSkills[N-1] and deals damage through the
 * two area helpers or to one victim. It ends with AfterSkillAction. Skill1 can replace a missing
 * or out-of-range victim and branches on skill level, Skill2 grants a defence buff instead of
 * damage, and Skill3 knocks back and stuns a single target.
 */
using System.Collections;
using System.Linq;
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;
using UnityEngine;

public class ConqKnightHeroBehavior : ConqMeleeBehavior
{
    public AudioClip meleeHitSound;
    public AudioClip armorOfSpriteSound;
    public AudioClip shieldChargeSound;
    public AudioClip hevenlyHitSound;
    public Transform stunHitPrefab;
    public Transform hevenlyHitPrefab;
    
    /// <summary>
    /// Hits each living enemy within AttackRange on the side the sprite faces, as given by the sign
    /// of localScale.x. Each enemy takes atkDmg * GetSkillEffectX(), truncated to int: 100 with an
    /// effect of 1.5 gives 150. Each enemy also gets a full knockback.
    /// </summary>
    void AttackInRange(float atkDmg)
    {
        bool isAttackingRight = transform.localScale.x > 0;
        var enemiesInDistance =
            levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange).Where(
                enemy =>
                    isAttackingRight
                        ? enemy.AvatarPosition.x > ConqCharacter.AvatarPosition.x
                        : enemy.AvatarPosition.x < ConqCharacter.AvatarPosition.x);

        // ToList evaluates the lazy range-and-side query once, before any damage is given.
        foreach (ConqEnemyViewModel enemy in enemiesInDistance.ToList())
        {
            // Dead enemies get no hit effect, damage or knockback.
            if (enemy.IsDead)
            {
                continue;
            }

            var dmgResult = atkDmg * GetSkillEffectX();
            PoolBoss.SpawnInPool(hitPrefab, enemy.AvatarBodyPosition, hitPrefab.rotation);
            {
                // The crit flag is written onto the enemy before its damage is given.
                enemy.GotCritical = RollSkillCrit();
                GiveDamageTo(enemy, (int)dmgResult);
                enemy.Controller.ExecuteCommand(enemy.TakeKnockBack, GetKnockBackAmount(enemy.AvatarPosition.x));
            }
        }
    }

    /// <summary>
    /// Like AttackInRange, but covers both sides and a radius scaled by SkillRangeX. Knockback is
    /// multiplied by knockBackTimes, so the default 0.2 turns an amount of 10 into 2, and the 5
    /// passed by Skill1's final hit turns it into 50.
    /// </summary>
    void AttackInRangeBothSide(float atkDmg, float knockBackTimes = 0.2f)
    {
        bool isAttackingRight = transform.localScale.x > 0;
        var enemiesInDistance =
            levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition,
                ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX);

        foreach (ConqEnemyViewModel enemy in enemiesInDistance.ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            var dmgResult = atkDmg * GetSkillEffectX();
            PoolBoss.SpawnInPool(hitPrefab, enemy.AvatarBodyPosition, hitPrefab.rotation);
            {
                enemy.GotCritical = RollSkillCrit();
                GiveDamageTo(enemy, (int)dmgResult);
                enemy.Controller.ExecuteCommand(enemy.TakeKnockBack,
                    GetKnockBackAmount(enemy.AvatarPosition.x) * knockBackTimes);
            }
        }
    }

    /// <summary>
    /// Starting a new skill cancels any coroutine this behaviour is running, including a skill
    /// still waiting on its hit frame.
    /// </summary>
    public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(Skill1Action(ConqCharacter.Victim));
    }

    /// <summary>
    /// Picks a target twice, once after the wind-up and once after the damage is worked out. The
    /// rest of the routine depends on ActiveSkills[0].Level: 1 gives a slowed single hit plus a
    /// one-sided sweep, 2 gives three both-side hits, and 3 or more gives three faster hits and a
    /// double finisher. A level below 1 runs none of these before AfterSkillAction.
    /// </summary>
    IEnumerator Skill1Action(ConqCharacterViewModel victim)
    {
        animator.Play("Skill1", 0, 0);

        if (victim != null)
            LookAt(victim.AvatarPosition);

        yield return new WaitForSeconds(0.4f);

        // A live victim within plain AttackRange is kept. Otherwise the closest enemy within
        // AttackRange * SkillRangeX takes its place, and if there is none the old victim stays.
        if (victim != null && !victim.IsDead &&
            Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange)
        {
        }
        else
        {
            var enemiesInDistance =
                levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition,
                    ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX);
            var cloestEnemy =
                enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition))
                    .FirstOrDefault();
            if (cloestEnemy != null)
            {
                LookAt(cloestEnemy.AvatarPosition);
                victim = cloestEnemy;
            }
        }

        ActiveSkillSheetRow activeSkillData =
            ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);

        // With AttackDmg 100, _atkx 0.5 and a level bonus of 0.1, dmg is 100 * 1.6 = 160.
        var dmg = ConqCharacter.AttackDmg*(1 + activeSkillData._atkx + GetLvAdv(0));
        // dmgResult is only used for the level-1 direct hit. The area helpers get the raw dmg and
        // apply GetSkillEffectX themselves.
        float dmgResult = dmg * GetSkillEffectX();

        if (victim != null && victim.IsDead == false &&
            Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange)
        {
        }
        else
        {
            // The fallback search is centred half a range ahead in the facing direction. With
            // range 100 facing right, it looks around x + 50 within 50 + MeleeSkillDistanceBonus
            // and takes the first enemy of FindEnemysInRangeByOrder.
            float deltaX = 0;
            deltaX = transform.localScale.x > 0 ? ConqCharacter.AttackRange * 0.5f : -ConqCharacter.AttackRange * 0.5f;
            var targetEnemy =
                levelRootView.FindEnemysInRangeByOrder(
                        new Vector3(ConqCharacter.AvatarPosition.x + deltaX, ConqCharacter.AvatarPosition.y,
                            ConqCharacter.AvatarPosition.z),
                        ConqCharacter.AttackRange * 0.5f + ConqDataDB.Instance.MeleeSkillDistanceBonus)
                    .FirstOrDefault();
            if (targetEnemy != null)
            {
                LookAt(targetEnemy.AvatarPosition);
                victim = targetEnemy;
            }
        }

        if (ConqCharacter.ActiveSkills[0].Level == 1)
        {
            // Time.timeScale is tweened down to 0.1 over 0.1 s and then set back to
            // DefaultPlaySpeed. The WaitForSeconds calls count scaled time, so they run longer
            // while the scale is lowered.
            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() =>
            {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });

            // The direct hit needs the victim alive and inside plain AttackRange, not the wider
            // skill range.
            if (victim != null && victim.IsDead == false &&
                Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange)
            {
                LookAt(victim.AvatarPosition);
                PoolBoss.SpawnInPool(hitPrefab, victim.AvatarBodyPosition, hitPrefab.rotation);
                audioSource.PlayOneShot(meleeHitSound);
                {
                    victim.GotCritical = RollSkillCrit();
                    GiveDamageTo(victim, (int)dmgResult);
                    victim.Controller.ExecuteCommand(victim.TakeKnockBack,
                        GetKnockBackAmount(victim.AvatarPosition.x));
                }
            }

            yield return new WaitForSeconds(0.25f);

            animator.Play("Skill4", 0, 0);

            if (victim != null)
                LookAt(victim.AvatarPosition);

            yield return new WaitForSeconds(0.5f);

            dmg = ConqCharacter.AttackDmg*(1 + activeSkillData._atkx + GetLvAdv(0));
            audioSource.PlayOneShot(meleeHitSound);

            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() =>
            {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });

            if (victim != null)
                LookAt(victim.AvatarPosition);
            // The int cast truncates before the call: a dmg of 160.7 is passed as 160.
            AttackInRange((int)dmg);

            yield return new WaitForSeconds(0.5f);
        }

        if (ConqCharacter.ActiveSkills[0].Level == 2)
        {
            animator.Play("Skill5", 0, 0);

            if (victim != null)
                LookAt(victim.AvatarPosition);

            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() =>
            {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });

            yield return new WaitForSeconds(0.2f);

            dmg = ConqCharacter.AttackDmg*(1 + activeSkillData._atkx + GetLvAdv(0));
            // Each of these hits uses the default 0.2 knockback, so enemies are pushed only a
            // fifth as far as usual.
            AttackInRangeBothSide((int)dmg);
            audioSource.PlayOneShot(meleeHitSound);

            yield return new WaitForSeconds(0.2f);

            AttackInRangeBothSide((int)dmg);
            audioSource.PlayOneShot(meleeHitSound);

            yield return new WaitForSeconds(0.2f);

            AttackInRangeBothSide((int)dmg);
            audioSource.PlayOneShot(meleeHitSound);

            yield return new WaitForSeconds(0.2f);
        }

        if (ConqCharacter.ActiveSkills[0].Level >= 3)
        {
            animator.Play("Skill5", 0, 0);

            if (victim != null)
                LookAt(victim.AvatarPosition);

            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() =>
            {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });

            yield return new WaitForSeconds(0.2f);

            dmg = ConqCharacter.AttackDmg*(1 + activeSkillData._atkx + GetLvAdv(0));
            AttackInRangeBothSide((int)dmg);
            audioSource.PlayOneShot(meleeHitSound);

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);
            audioSource.PlayOneShot(meleeHitSound);

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);
            audioSource.PlayOneShot(meleeHitSound);

            yield return new WaitForSeconds(0.1f);

            PoolBoss.SpawnInPool(hevenlyHitPrefab, ConqCharacter.AvatarBodyPosition, hevenlyHitPrefab.rotation);
            audioSource.PlayOneShot(hevenlyHitSound);

            yield return new WaitForSeconds(0.2f);

            // The cast applies before the doubling, so a dmg of 160.7 becomes 160 * 2 = 320, with
            // five times the normal knockback.
            AttackInRangeBothSide((int)dmg*2, 5);
        }

        AfterSkillAction();
    }

    public void Skill2()
    {
        StopAllCoroutines();
        StartCoroutine(Skill2Action());
    }

    /// <summary>
    /// The buff is applied only after the one-second wait. Starting another skill during that wait
    /// cancels both the buff and AfterSkillAction.
    /// </summary>
    IEnumerator Skill2Action()
    {
        animator.Play("Skill2", 0, 0);

        audioSource.PlayOneShot(armorOfSpriteSound);

        yield return new WaitForSeconds(1f);

        ActiveSkillSheetRow activeSkillData =
            ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);

        // Defence boost is scaled by SkillEffectX, a fraction of defence as the float command takes it.
        var defBuff = (activeSkillData._defx + GetLvAdv(1))*ConqCharacter.SkillEffectX;
        ExecuteTakeDefUp(defBuff);

        AfterSkillAction();
    }

    public void Skill3()
    {
        StopAllCoroutines();
        StartCoroutine(Skill3Action(ConqCharacter.Victim));
    }

    /// <summary>
    /// The target range here is AttackRange * SkillRangeX, for both keeping the victim and
    /// searching for the closest enemy.
    /// </summary>
    IEnumerator Skill3Action(ConqCharacterViewModel victim)
    {
        if (victim != null && victim.IsDead == false &&
            Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) <
            ConqCharacter.AttackRange*ConqDataDB.Instance.SkillRangeX)
        {
        }
        else
        {
            var enemiesInDistance =
                levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition,
                    ConqCharacter.AttackRange*ConqDataDB.Instance.SkillRangeX);
            var cloestEnemy =
                enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition))
                    .FirstOrDefault();
            if (cloestEnemy != null)
            {
                LookAt(cloestEnemy.AvatarPosition);
                victim = cloestEnemy;
            }
        }

        animator.Play("Skill3", 0, 0);

        yield return new WaitForSeconds(0.5f);

        ActiveSkillSheetRow activeSkillData =
            ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);

        // The stun only lands if the chosen target is alive and inside the skill range after the
        // 0.5 s wait. Otherwise the routine goes straight to AfterSkillAction.
        if (victim != null && victim.IsDead == false &&
            Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) <
            ConqCharacter.AttackRange*ConqDataDB.Instance.SkillRangeX)
        {
            PoolBoss.SpawnInPool(stunHitPrefab, victim.AvatarBodyPosition, stunHitPrefab.rotation);
            audioSource.PlayOneShot(shieldChargeSound);
            // The shield hit pushes five times the normal knockback and deals no damage.
            victim.Controller.ExecuteCommand(victim.TakeKnockBack,
                GetKnockBackAmount(victim.AvatarPosition.x)*5f);

            yield return new WaitForSeconds(0.1f);

            // The victim is checked again because it may have died during the 0.1 s wait.
            if (victim != null && victim.IsDead == false)
            {
                // The stun length is truncated to int: a period of 2 plus a level bonus of 0.5
                // gives 2.
                victim.Controller.ExecuteCommand(victim.TakeStun,
                    (int)(activeSkillData._periodofeffect + GetLvAdv(2)));
                // The stunned target becomes the character's current victim.
                ConqCharacter.Victim = victim;
            }
        }

        AfterSkillAction();
    }

    public void Skill4()
    {
        StopAllCoroutines();
        StartCoroutine(Skill4Action());
    }

    IEnumerator Skill4Action()
    {
        animator.Play("Skill4");
        yield return new WaitForSeconds(0.5f);

        ActiveSkillSheetRow activeSkillData =
            ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[3].ID);
        // The damage stays a float here. AttackInRange applies GetSkillEffectX and truncates it
        // for each enemy.
        var dmg = ConqCharacter.AttackDmg*(1 + activeSkillData._atkx + GetLvAdv(3));

        AttackInRange(dmg);

        yield return new WaitForSeconds(1f);

        AfterSkillAction();
    }

    public void Skill5()
    {
        StopAllCoroutines();
        StartCoroutine(Skill5Action());
    }

    /// <summary>
    /// Deals five one-sided AttackInRange hits 0.1 s apart, each with the same dmg and a full
    /// knockback.
    /// </summary>
    IEnumerator Skill5Action()
    {
        animator.Play("Skill5");

        yield return new WaitForSeconds(0.2f);

        ActiveSkillSheetRow activeSkillData =
            ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[4].ID);
        var dmg = ConqCharacter.AttackDmg*(1 + activeSkillData._atkx + GetLvAdv(4));

        AttackInRange(dmg);

        yield return new WaitForSeconds(0.1f);

        AttackInRange(dmg);

        yield return new WaitForSeconds(0.1f);

        AttackInRange(dmg);

        yield return new WaitForSeconds(0.1f);

        AttackInRange(dmg);

        yield return new WaitForSeconds(0.1f);

        AttackInRange(dmg);

        yield return new WaitForSeconds(0.1f);

        // The last 0.1 s wait above plus this 1 s let the animation finish before
        // AfterSkillAction.
        yield return new WaitForSeconds(1f);

        AfterSkillAction();
    }
}
