/*
 * Runs the three active skills of a ranged caster. Each public SkillN stops this behaviour's
 * coroutines and starts a timed coroutine. That coroutine plays an animation, waits for the cast
 * point, reads the skill's data row by active-skill slot and applies its effect. It then calls
 * AfterSkillAction. Skill1 hypnotizes a number of enemies equal to its level, Skill2 hits every
 * enemy on screen, and Skill3 fires an arcing skull whose landing point gets an area hit. The two
 * private helpers do the per-enemy damage loops for Skill2 and Skill3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DarkTonic.CoreGameKit;
using System.Linq;
using DG.Tweening;

public class ConqMysteriousMageBehavior : ConqRangerBehavior
{
    public Transform skillHitPrefab;
    public Transform skullPrefab;
    public AudioClip mischiefAtk;

    /// <summary>
    /// Hits every living enemy on screen, iterating a ToList snapshot. Each enemy gets a hit
    /// effect, a fresh crit roll and atkDmg times GetSkillEffectX, truncated to int.
    /// </summary>
    void AttackEnemiesOnScreen(int atkDmg)
    {
        IEnumerable<ConqEnemyViewModel> enemies = this.levelRootView.FindAllEnemysOnScreen();
        foreach (ConqEnemyViewModel enemy in enemies.ToList())
        {
            if(enemy.IsDead)
            {
                continue;
            }

            Transform spawnedObject = PoolBoss.SpawnInPool(skillHitPrefab, enemy.AvatarBodyPosition, skillHitPrefab.rotation);
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)(atkDmg * GetSkillEffectX()));
        }
    }

    /// <summary>
    /// Area hit around centerPos. Unlike AttackEnemiesOnScreen it applies atkDmg as given, so the
    /// caller passes an already scaled value. effectNum 0 freezes with argument 4. Any other value
    /// burns for 30% of the character's AttackDmg, truncated, so AttackDmg 50 gives a burn of 15.
    /// </summary>
    void AttackInDistance(Vector3 centerPos, float distance, float atkDmg, int effectNum)
    {
        IEnumerable<ConqEnemyViewModel> enemies = this.levelRootView.FindEnemysInRange(centerPos, distance);
        foreach (ConqEnemyViewModel enemy in enemies.ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)(atkDmg));

            if(effectNum == 0)
            {
                enemy.Controller.ExecuteCommand<int>(enemy.TakeFrozen, 4);
            }
            else
            {
                enemy.Controller.ExecuteCommand<int>(enemy.TakeBurn, (int)(ConqCharacter.AttackDmg * 0.3f));
            }
        }
    }

    public void Skill1()
    {
        // Stopping every coroutine on this behaviour first means a new cast cancels any skill
        // coroutine still waiting.
        StopAllCoroutines();
        StartCoroutine(Skill1Action(ConqCharacter.Victim));
    }

    IEnumerator Skill1Action(ConqCharacterViewModel victim)
    {
        // Levels below 3 use the basic animation and level 3 or higher uses the Skill1_2 variant.
        if (ConqCharacter.ActiveSkills[0].Level < 3)
        {
            this.animator.Play("Skill1", 0, 0);
        }
        else
        {
            this.animator.Play("Skill1_2", 0, 0);
        }

        if(victim != null)
        {
            LookAt(victim.AvatarPosition);
        }

        yield return new WaitForSeconds(0.5f);

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        IEnumerable<ConqEnemyViewModel> enemies;

        // Orders enemies from the current victim if it is alive, otherwise from the caster's own
        // position. The victim passed in is only used for facing.
        if (ConqCharacter.Victim != null && !ConqCharacter.Victim.IsDead)
        {
            enemies = this.levelRootView.FindAllEnemysByOrder(ConqCharacter.Victim.AvatarPosition);
        }
        else
        {
            enemies = this.levelRootView.FindAllEnemysByOrder(ConqCharacter.AvatarPosition);
        }

        // With no enemy list the skill still waits and calls AfterSkillAction, so the cast always
        // finishes.
        if(enemies == null)
        {
            yield return new WaitForSeconds(0.4f);
            AfterSkillAction();
            yield break;
        }

        // The skill level is the target count, so level 3 hypnotizes at most the first three
        // enemies in the order. The loop stops early at the first missing element.
        int slowVictimCount = ConqCharacter.ActiveSkills[0].Level;
        List<ConqCharacterViewModel> shootedEnemies = new List<ConqCharacterViewModel>();
        if (enemies.ElementAtOrDefault(0) != null)
        {
            LookAt(enemies.ElementAtOrDefault(0).AvatarPosition);
        }
        for (int i = 0; i < slowVictimCount; i++)
        {
            if (enemies.ElementAtOrDefault(i) == null)
            {
                break;
            }

            shootedEnemies.Add(enemies.ElementAtOrDefault(i));
        }

        foreach (var enemy in shootedEnemies)
        {
            // Hypnosis length is the sheet's period plus the level bonus for slot 0, truncated to
            // int.
            enemy.Controller.ExecuteCommand<int>(enemy.TakeHypnotize, (int)(activeSkillData._periodofeffect + GetLvAdv(0)));
        }

        // Tweens the global time scale down to 0.1 over 0.1 and, on completion, sets it back to
        // the configured default play speed rather than to the value it had before.
        DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(() => Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed);

        yield return new WaitForSeconds(0.4f);

        AfterSkillAction();
    }

    public void Skill2()
    {
        this.StopAllCoroutines();
        this.StartCoroutine(Skill2Action(ConqCharacter.Victim));
    }

    IEnumerator Skill2Action(ConqCharacterViewModel victim)
    {
        this.animator.Play("Skill2", 0, 0);

        yield return new WaitForSeconds(1f);

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        // Example: AttackDmg 100, _atkx 0.5, level bonus 0.1 gives 160. AttackEnemiesOnScreen then
        // applies GetSkillEffectX on top.
        var dmg = this.ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(1));
        this.AttackEnemiesOnScreen((int)dmg);

        yield return new WaitForSeconds(1f);

        this.AfterSkillAction();
    }

    public void Skill3()
    {
        this.StopAllCoroutines();
        this.StartCoroutine(Skill3Action(ConqCharacter.Victim));
    }

    IEnumerator Skill3Action(ConqCharacterViewModel victim)
    {
        this.animator.Play("Skill3", 0, 0);
        if(victim != null)
        {
            LookAt(victim.AvatarPosition);
        }
        yield return new WaitForSeconds(0.33f);

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        var dmg = this.ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(2));
        // The skill effect multiplier is applied here, which is why AttackInDistance does not
        // apply it again.
        float resultDmg = dmg * GetSkillEffectX();

        this.audioSource.PlayOneShot(mischiefAtk);
        // Retargets when the victim is missing, dead, or at least AttackRange times SkillRangeX
        // away. It searches with an unbounded range and takes the enemy nearest the caster. If
        // none exists, the original victim value is kept.
        if (victim == null || victim.IsDead || Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) >= ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
        {
            IEnumerable<ConqEnemyViewModel> enemiesInDistance = this.levelRootView.FindEnemysInRange(this.ConqCharacter.AvatarPosition, float.MaxValue);
            ConqEnemyViewModel cloestEnemy = enemiesInDistance.OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition)).FirstOrDefault();

            if (cloestEnemy != null)
            {
                LookAt(cloestEnemy.AvatarPosition);
                victim = cloestEnemy;
            }
        }
        
        if (victim != null)
        {
            LookAt(victim.AvatarPosition);
            // The landing point is captured now, so the area hit lands where the victim stood at
            // firing time even if it moves during the flight.
            Vector3 shotPosition = victim.AvatarPosition;

			// Switches the shot script to an arc with no delay and a 0.7 second flight for this
			// one shot, then restores the saved delay, duration and flat style so later shots keep
			// their own settings.
			this.shotScript.isArcStyle = true;
			float initShotDelay = this.shotScript.shotDelay;
			float initShotDuration = this.shotScript.shotDuration;
            this.shotScript.shotDelay = 0;
            this.shotScript.shotDuration = 0.7f;
            shotScript.NormalShot(transform.FindChild("Art").FindChild("FireSkullPoint").position, victim, skullPrefab);

			this.shotScript.shotDelay= initShotDelay;
			this.shotScript.shotDuration = initShotDuration;
			this.shotScript.isArcStyle = false;

            // This wait matches the 0.7 second flight set above, so the area hit coincides with
            // the skull's arrival.
            yield return new WaitForSeconds(0.7f);

            // Random.Range with int bounds excludes the upper bound, so this picks 0 or 1: freeze
            // or burn.
            AttackInDistance(shotPosition, ConqDataDB.Instance.AoeRangeSmall, resultDmg, UnityEngine.Random.Range(0, 2));
        }

        yield return new WaitForSeconds(1f);
        this.AfterSkillAction();
    }
}
