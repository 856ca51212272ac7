/*
 * Plays the three active skills of a melee character that strikes toward the side it faces.
 * Skill1, Skill2 and Skill3 each stop this component's running coroutines, then start a timed
 * coroutine. That coroutine plays an animation, waits for the hit moment, applies damage,
 * knockback, stun or an attack buff, and ends with AfterSkillAction. AttackInRange is the hit
 * routine Skill1 uses, striking every living enemy in attack range on the facing side. Damage for
 * the first two skills scales the character's attack by the skill sheet row for that slot plus its
 * level advance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Linq;

public class ConqSpartanBehavior : ConqMeleeBehavior
{
    private SpriteRenderer[] bodySpriteRenderers;
    public Transform spearShotHitPrefab;
    public Transform crimsonHitPrefab;

    public override void Awake()
    {
        base.Awake();
        // The object must have a child named Art. Its sprite renderers, nested ones included, are
        // collected once here.
        Transform artTs = transform.FindChild("Art");
        bodySpriteRenderers = artTs.GetComponentsInChildren<SpriteRenderer>();
    }

    private void AttackInRange(float atkDmg, float knockBackMultiply = 0.0f)
    {
        // Facing is taken from the sign of the x scale: positive means right.
        bool isAttackingRight = transform.localScale.x > 0;
        List<ConqEnemyViewModel> enemys = levelRootView.FindEnemysInRange(ConqCharacter.AvatarPosition, ConqCharacter.AttackRange).
            Where(enemy => {
                // Enemies level with the character on x are excluded on both sides.
                return isAttackingRight ? enemy.AvatarPosition.x > ConqCharacter.AvatarPosition.x : enemy.AvatarPosition.x < ConqCharacter.AvatarPosition.x; }).ToList();

        foreach (ConqEnemyViewModel enemy in enemys)
        {
            if (enemy.IsDead) continue;
            var dmg = atkDmg * GetSkillEffectX();
            PoolBoss.SpawnInPool(crimsonHitPrefab, enemy.AvatarBodyPosition, crimsonHitPrefab.rotation);
            // Each enemy gets its own crit roll, set on it before GiveDamageTo runs.
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)dmg);

            var knockBackAmount = GetKnockBackAmount(enemy.AvatarPosition.x);
            // With the default multiplier of 0, the knockback command is still sent, with an
            // amount of 0.
            enemy.Controller.ExecuteCommand(enemy.TakeKnockBack, knockBackAmount * knockBackMultiply);
        }
    }

    public void Skill1()
    {
        // Cancels any skill still playing on this component before the new one starts.
        StopAllCoroutines();
        StartCoroutine(Skill1Action());
    }

    private IEnumerator Skill1Action()
    {
        ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        // Example: AttackDmg 100, _atkx 0.5 and a level advance of 0.1 give 160. AttackInRange
        // then multiplies this by GetSkillEffectX on each hit.
        var dmg =  ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(0));

        if (ConqCharacter.Victim != null)
        {
            LookAt(ConqCharacter.Victim.AvatarPosition);
        }

        // The level checks are not exclusive. Level 1 gives three hits and level 2 gives five.
        // Level 3 gives the same five plus a Skill1_2 finisher at double damage with doubled
        // knockback. A level below 1 plays nothing.
        if (ConqCharacter.ActiveSkills[0].Level == 1)
        {
            animator.Play("Skill1", 0, 0);
            yield return new WaitForSeconds(0.4f);
            AttackInRange((int)dmg);

            // Eases timeScale to 0.1, then restores DefaultPlaySpeed on completion. WaitForSeconds
            // counts scaled time, so the waits that follow last longer in real time while the game
            // is slowed.
            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.05f).OnComplete(() => {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });

            yield return new WaitForSeconds(0.1f);
            AttackInRange((int)dmg);
            yield return new WaitForSeconds(0.1f);
            AttackInRange((int)dmg);
            yield return new WaitForSeconds(0.3f);
        }

        if (ConqCharacter.ActiveSkills[0].Level > 1)
        {
            animator.Play("Skill1", 0, 0);
            yield return new WaitForSeconds(0.4f);
            AttackInRange((int)dmg);

            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.05f).OnComplete(() => {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });

            yield return new WaitForSeconds(0.1f);
            AttackInRange((int)dmg);
            yield return new WaitForSeconds(0.1f);
            AttackInRange((int)dmg);
            yield return new WaitForSeconds(0.1f);
            AttackInRange((int)dmg);
            yield return new WaitForSeconds(0.1f);
            AttackInRange((int)dmg);
            yield return new WaitForSeconds(0.1f);
            
        }

        if (ConqCharacter.ActiveSkills[0].Level == 3)
        {
            animator.Play("Skill1_2", 0, 0);
            yield return new WaitForSeconds(0.5f);
            AttackInRange((int)(dmg * 2), 2.0f);
            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() => {
                Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            });
            yield return new WaitForSeconds(0.4f);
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
        var enemiesInDistance = levelRootView.FindAllEnemysOnScreen();
        // Dead enemies and those with HP at or below 0 sort last, so the living enemy with the
        // lowest MaxHP is picked. If all are dead, one of them is still picked; only an empty
        // result gives null.
        var targetEnemy = enemiesInDistance.OrderBy(enemy => enemy.HP <= 0 ||
        enemy.IsDead ? int.MaxValue : enemy.MaxHP).FirstOrDefault();
        if (targetEnemy != null)
        {
            LookAt(targetEnemy.AvatarPosition);
        }

        yield return new WaitForSeconds(0.5f);
        // Damage is computed after the wind-up wait, so it uses the attack value at the moment of
        // the hit.
        ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        var dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(1));
        var dmgResult = dmg * GetSkillEffectX();

        if (targetEnemy != null)
        {
            Transform shotObject = PoolBoss.SpawnInPool(spearShotHitPrefab, targetEnemy.AvatarBodyPosition,
                spearShotHitPrefab.rotation);

            if (ConqCharacter.AvatarPosition.x > targetEnemy.AvatarPosition.x)
            {
                // Flips the effect when the target is to the left.
                shotObject.localScale = new Vector3(-1, shotObject.localScale.y, shotObject.localScale.z);
            }
            LookAt(targetEnemy.AvatarPosition);

            targetEnemy.GotCritical = RollSkillCrit();
            GiveDamageTo(targetEnemy, (int)dmgResult);

            var knockBackAmount = GetKnockBackAmount(targetEnemy.AvatarPosition.x);
            targetEnemy.Controller.ExecuteCommand(targetEnemy.TakeKnockBack, knockBackAmount * 3f);
            // The hit knocks back with three times the base amount and sends TakeStun with 5.
            targetEnemy.Controller.ExecuteCommand(targetEnemy.TakeStun, 5);
        }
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
        yield return new WaitForSeconds(1.0f);
        ConqCharacter.EXP = ConqCharacter.EXP; 
        ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        // Unlike the first two skills, there is no 1 + term. For example, _atkx 0.2, a level
        // advance of 0.05 and SkillEffectX 1.5 give an attack-up of 0.375.
        var atkUpAmount = (activeSkillData._atkx + GetLvAdv(2)) * ConqCharacter.SkillEffectX;
        ExecuteTakeAtkUp(atkUpAmount);
        AfterSkillAction();
    }
}
