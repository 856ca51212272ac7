/*
 * Drives a melee character's three active skills: each public SkillN stops any running coroutine
 * and starts a timed coroutine that plays an animation and sound, waits so hits match the
 * animation, then applies effects and ends in AfterSkillAction. Damage and buff sizes come from
 * the active skill sheet row plus GetLvAdv for that skill slot. Skill1 changes with the level of
 * the first active skill, from one forward hit to a series of hits on both sides with a ki blast
 * effect. Skill2 stuns and knocks back enemies in a large area, and Skill3 raises attack and
 * defense.
 */
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;
using System.Collections;
using UnityEngine;
using UniLinq;

public class ConqEasternMasterBehavior : ConqMeleeBehavior
{
    /// <summary>
    /// Filled once in Awake from every SpriteRenderer under the "Art" child.
    /// </summary>
    private SpriteRenderer[] bodySpriteRenderers;

    public Transform kiBlastPrefab;
    public Transform crimsonHitPrefab;
    public Transform wispPrefab;

    public Transform myBody;

    public AudioClip skill1_1;
    public AudioClip skill1_2;
    public AudioClip skill1_3;

    public AudioClip skill2;
    public AudioClip skill3;

    public override void Awake()
    {
        base.Awake();
        // The "Art" child must exist, or the next call on the null result throws a
        // NullReferenceException.
        Transform bodyArtRoot = transform.FindChild("Art");
        bodySpriteRenderers = bodyArtRoot.GetComponentsInChildren<SpriteRenderer>();
    }

    /// <summary>
    /// Hits only enemies strictly ahead on x: the facing comes from the sign of localScale.x, and
    /// the range is AttackRange scaled by SkillRangeX. Damage is atkDmg times GetSkillEffectX,
    /// truncated to int, so 100 with an effect of 1.5 deals 150. With the default knockBackMultiply
    /// of 0 the knockback amount is zero.
    /// </summary>
    private void AttackInRange(float atkDmg, float knockBackMultiply = 0)
    {
        bool isAttackingRight = transform.localScale.x > 0;
        // ToList takes a snapshot, so the loop walks a fixed list while damage is being applied.
        foreach (ConqEnemyViewModel enemy in levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
            .Where((ConqEnemyViewModel enemy) => (isAttackingRight ? (enemy.AvatarPosition.x > ConqCharacter.AvatarPosition.x) : (enemy.AvatarPosition.x < ConqCharacter.AvatarPosition.x))).ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            float dmg = atkDmg * GetSkillEffectX();

            PoolBoss.SpawnInPool(crimsonHitPrefab, enemy.AvatarBodyPosition, crimsonHitPrefab.rotation);
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)dmg);
            enemy.Controller.ExecuteCommand<float>(enemy.TakeKnockBack, GetKnockBackAmount(enemy.AvatarPosition.x) * knockBackMultiply);
        }
    }

    /// <summary>
    /// Same damage, crit roll and knockback as AttackInRange, but without the facing filter, so
    /// enemies on both sides in range are hit.
    /// </summary>
    private void AttackInRangeBothSide(float atkDmg, float knockBackMultiply = 0)
    {
        var isAttackingRight = transform.localScale.x > 0;

        var enemyInRange = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX);

        foreach (ConqEnemyViewModel enemy in enemyInRange.ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            float dmg = atkDmg * GetSkillEffectX();

            PoolBoss.SpawnInPool(crimsonHitPrefab, enemy.AvatarBodyPosition, crimsonHitPrefab.rotation);
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)dmg);
            enemy.Controller.ExecuteCommand<float>(enemy.TakeKnockBack, GetKnockBackAmount(enemy.AvatarPosition.x) * knockBackMultiply);
        }
    }

    public void Skill1()
    {
        // Cancels any skill coroutine still running, and with it that coroutine's pending
        // AfterSkillAction.
        StopAllCoroutines();
        StartCoroutine(Skill1Action());
    }

    private IEnumerator Skill1Action()
    {
        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        // For example, AttackDmg 200, _atkx 0.5 and a level bonus of 0.1 give 200 × 1.6 = 320.
        var dmg = ConqCharacter.AttackDmg * (1f + activeSkillData._atkx + GetLvAdv(0));

        if (ConqCharacter.Victim != null)
            LookAt(ConqCharacter.Victim.AvatarPosition);

        // The three levels are tested separately, so any other level plays nothing and goes
        // straight to AfterSkillAction.
        if (ConqCharacter.ActiveSkills[0].Level == 1)
        {
            animator.Play("Skill1", 0, 0);
            audioSource.PlayOneShot(skill1_1);
            yield return new WaitForSeconds(0.6f);
            AttackInRange((int)dmg);

            // Brief slow-motion on impact: timeScale is tweened to 0.1 over 0.05, then set back to
            // DefaultPlaySpeed when the tween completes.
            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.05f).OnComplete(() => { Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed; });

        }
 

        if (ConqCharacter.ActiveSkills[0].Level == 2)
        {
            animator.Play("Skill1_2", 0, 0);
            yield return new WaitForSeconds(0.25f);
            audioSource.PlayOneShot(skill1_2);

            yield return new WaitForSeconds(0.15f);



            // Five hits on both sides, 0.1 s apart, and only the first one triggers the
            // slow-motion.
            AttackInRangeBothSide((int)dmg);
            
            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.05f).OnComplete(() => { Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed; });

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);


            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);
        }

        if (ConqCharacter.ActiveSkills[0].Level == 3)
        {
            animator.Play("Skill1_3", 0, 0);
            yield return new WaitForSeconds(0.25f);
            audioSource.PlayOneShot(skill1_3);

            Transform kiBlastTransform = PoolBoss.SpawnInPool(kiBlastPrefab, myBody.position, kiBlastPrefab.rotation);
            // The tween runs toward the blast's current z scale, so it does not change the scale;
            // it serves as a one-second update loop that keeps the blast at myBody offset by (0,
            // -10, -4).
            kiBlastTransform.DOScaleZ(kiBlastTransform.localScale.z, 1f).OnUpdate(delegate
            {
                kiBlastTransform.position = myBody.position - new Vector3(0, 10f, 4f);
            });


            yield return new WaitForSeconds(0.15f);

            AttackInRangeBothSide((int)dmg);

            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.05f).OnComplete(() => { Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed; });

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);

            AttackInRangeBothSide((int)dmg);

            yield return new WaitForSeconds(0.1f);

            yield return new WaitForSeconds(0.3f);
            // The final strike deals double damage and is the only one in this skill with a
            // knockback multiplier, here 2.
            AttackInRangeBothSide((int)(dmg * 2), 2f);

            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() => { Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed; });

            yield return new WaitForSeconds(0.4f);
            // The blast is returned to the pool about 1.35 s after it was spawned (0.15 + 5 × 0.1
            // + 0.3 + 0.4).
            PoolBoss.Despawn(kiBlastTransform);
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

        yield return new WaitForSeconds(1.5f);

        audioSource.PlayOneShot(skill2);
        

        yield return new WaitForSeconds(0.2f);

        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        // The stun length is truncated to int for TakeStun, so 2.0 + 0.5 gives 2.
        var duration = activeSkillData._periodofeffect + GetLvAdv(1);

        var enemyInRange = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, ConqDataDB.Instance.AoeRangeLarge);
        foreach (ConqEnemyViewModel enemy in enemyInRange
            .ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            enemy.Controller.ExecuteCommand<int>(enemy.TakeStun, (int)duration);

            // Each living enemy in AoeRangeLarge is stunned first and then knocked back with twice
            // the base amount.
            enemy.Controller.ExecuteCommand<float>(enemy.TakeKnockBack, GetKnockBackAmount(enemy.AvatarPosition.x) * 2);

            
        }

        yield return new WaitForSeconds(0.5f);

        AfterSkillAction();
    }

    public void Skill3()
    {
        StopAllCoroutines();
        StartCoroutine(Skill3Action());
    }

    private IEnumerator Skill3Action()
    {
        
        animator.Play("Skill3", 0, 0);

        yield return new WaitForSeconds(0.45f);

        audioSource.PlayOneShot(skill3);

        yield return new WaitForSeconds(0.55f);

        ConqCharacter.EXP = ConqCharacter.EXP;

        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        // Both buffs are scaled by SkillEffectX, so _atkx 0.2, a level bonus of 0.05 and an effect
        // of 1.2 give 0.3.
        var atkUpAmount = (activeSkillData._atkx + GetLvAdv(2)) * ConqCharacter.SkillEffectX;
        var defUpAmount = (activeSkillData._defx + GetLvAdv(2)) * ConqCharacter.SkillEffectX;

        ExecuteTakeAtkUp(atkUpAmount);
        ExecuteTakeDefUp(defUpAmount);

        AfterSkillAction();
    }
}
