/*
 * Runs the paladin's active skills as coroutines started by public SkillN methods, each of which
 * first stops running coroutines. Skill1 grants a timed armour buff: it sets BuffM, attaches an
 * aura effect, and schedules ReleaseAuraArmor to clear both when the duration ends. Skill2 damages
 * and stuns every living enemy on screen. Skill3 starts Skill3Action without a victim.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.CoreGameKit;
using System.Linq;

public partial class ConqPaladinBehavior : ConqMeleeBehavior
{
    public Transform auraArmorPrefab;
    private Transform auraArmorTransform;
    public Transform healHitPrefab;
    public Transform stunHitPrefab;
    public AudioClip auraArmorSound;
    public AudioClip smiteEvilSound;

    public void Skill1()
    {
        this.StopAllCoroutines();
        this.StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        if(ConqCharacter.ActiveSkills[0].Level < 3)
        {
            this.animator.Play("Skill1", 0, 0);
        }
        else
        {
            this.animator.Play("Skill1_2", 0, 0);
        }
        
        this.audioSource.PlayOneShot(this.auraArmorSound);

        yield return new WaitForSeconds(1f);

        // BuffM stays true until ReleaseAuraArmor runs. The aura is spawned as a child of this
        // transform so it follows the paladin.
        this.ConqCharacter.BuffM = true;
        this.auraArmorTransform = PoolBoss.Spawn(this.auraArmorPrefab, transform.position, this.auraArmorPrefab.rotation, this.transform);

        // Cancelling the pending release before scheduling a new one makes a recast restart the
        // timer instead of an older release ending the new buff early.
        this.CancelInvoke("ReleaseAuraArmor");

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(this.ConqCharacter.ActiveSkills[0].ID);
        // Period 5, level bonus 1 and SkillEffectX 1.2 give 7.2 seconds. The same value drives
        // both the aura's self-despawn and the buff release.
        var mDuration = (activeSkillData._periodofeffect + GetLvAdv(0)) * this.ConqCharacter.SkillEffectX;
        this.auraArmorTransform.GetComponent<AutoDespawnInTime>().duration = mDuration;
        this.Invoke("ReleaseAuraArmor", mDuration);

        this.AfterSkillAction();
    }

    void ReleaseAuraArmor()
    {
        this.ConqCharacter.BuffM = false;
        PoolBoss.Despawn(auraArmorTransform);
    }

    public void Skill2()
    {
        StopAllCoroutines();
        StartCoroutine(Skill2Action(ConqCharacter.Victim));
    }

    IEnumerator Skill2Action(ConqCharacterViewModel victim)
    {
        this.animator.Play("Skill2", 0, 0);
        this.audioSource.PlayOneShot(this.smiteEvilSound);

        yield return new WaitForSeconds(0.8f);

        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(this.ConqCharacter.ActiveSkills[1].ID);
        var dmg = this.ConqCharacter.AttackDmg * (1 + activeSkillData._atkx + GetLvAdv(1));
        float resultDmg = dmg * GetSkillEffectX();

        IEnumerable<ConqEnemyViewModel> enemies = this.levelRootView.FindAllEnemysOnScreen();
        foreach (ConqEnemyViewModel enemy in enemies.ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            Transform spawnedObject = PoolBoss.SpawnInPool(this.stunHitPrefab, enemy.AvatarBodyPosition, this.stunHitPrefab.rotation);
            enemy.GotCritical = RollSkillCrit();
            GiveDamageTo(enemy, (int)(resultDmg));

            // The stun uses the sheet's period alone, truncated to int, with no level bonus or
            // effect multiplier.
            enemy.Controller.ExecuteCommand<int>(enemy.TakeStun, (int)(activeSkillData._periodofeffect));
        }

        // Called right after the hits, with no trailing wait as the other skills have.
        this.AfterSkillAction();
    }

    public void Skill3()
    {
        StopAllCoroutines();
        StartCoroutine(Skill3Action());
    }
}
