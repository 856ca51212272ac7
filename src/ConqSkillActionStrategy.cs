/*
 * Runs a character's active skills automatically on timers. Awake finds the level root and the
 * sibling ConqCharacterBehavior. StartAutoSkill then starts one AutoSkillAction coroutine per
 * usable skill slot, plus an optional repeating extra event. Each skill loop waits out its
 * cooldown, then polls until an enemy check and several busy flags all allow it, and fires through
 * ExecuteFireSkill. The skill loops share skillLock, so once one fires, no other can fire for the
 * next three seconds. ReStartCoolDown stops every loop and starts them all again from a full
 * cooldown.
 */
using System;
using System.Collections;
using DarkTonic.CoreGameKit;
using UnityEngine;
using UnityEngine.Events;

public class ConqSkillActionStrategy : ViewComponent
{
    private bool skillLock;
    protected ConqLevelRootView levelRootView;
    private ConqCharacterBehavior conqCharacterBehavior;
    public float extraSchuledEventTime;
    public UnityEvent whenExtraEvent;

    public override void Awake()
    {
        base.Awake();
        // GameObject.Find needs an active object named LevelRoot that carries a ConqLevelRootView.
        // IsEnemyOnSite depends on it.
        levelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();
        conqCharacterBehavior = GetComponent<ConqCharacterBehavior>();
    }

    private void Start()
    {
        // Only the player starts its loops here. Other characters run theirs only when
        // StartAutoSkill or ReStartCoolDown is called.
        if(ConqCharacter.Tag == "Player")
        {
            StartAutoSkill();
        }
    }
    
    /// <summary>
    /// Starts its coroutines on top of any that are already running. ReStartCoolDown calls
    /// StopAllCoroutines first so the loops are not stacked.
    /// </summary>
    public void StartAutoSkill()
    {
        if (ConqCharacter.Tag.Equals("Player"))
        {
            // Slots 0 to 2 are read, so ActiveSkills must hold at least three entries. The slot
            // equal to SelectedSkill is left out, as is any slot below level 1.
            for (int i = 0; i < 3; ++i)
            {
                if(ConqCharacter.SelectedSkill == i)
                    continue;
                if (ConqCharacter.ActiveSkills[i].Level >= 1)
                    StartCoroutine(AutoSkillAction(i, () => IsEnemyOnSite()));
            }
        }
        else if (ConqCharacter.ActiveSkills.Count != 0)
        {
            // Non-players skip slots named Dummy as well as slots below level 1. An empty
            // ActiveSkills list starts no skill loop.
            for (int i = 0; i < 3; ++i)
            {
                if (!ConqCharacter.ActiveSkills[i].Name.Equals("Dummy") && ConqCharacter.ActiveSkills[i].Level >= 1)
                    StartCoroutine(AutoSkillAction(i, () => IsEnemyOnSite()));
            }
        }

        // A positive interval adds the extra event loop. Zero or a negative value leaves it off.
        if (extraSchuledEventTime > 0)
        {
            StartCoroutine(ExtraScheduleStart());
        }
    }

    /// <summary>
    /// Invokes whenExtraEvent every extraSchuledEventTime seconds of scaled time, skipping any tick
    /// while a skill is on. The death check runs only before each wait, so a tick that ends after
    /// death can still fire once.
    /// </summary>
    private IEnumerator ExtraScheduleStart()
    {
        while (!ConqCharacter.IsDead)
        {
            yield return new WaitForSeconds(extraSchuledEventTime);
            if (ConqCharacter.IsSkillOn == false)
            {
                whenExtraEvent.Invoke();
            }
        }
    }

    /// <summary>
    /// StopAllCoroutines also stops the extra event loop and any skill loop that is holding
    /// skillLock. That is why the lock is cleared here: a loop stopped mid-hold would otherwise
    /// leave every skill blocked. All restarted loops begin a full cooldown.
    /// </summary>
    public void ReStartCoolDown()
    {
        StopAllCoroutines();
        skillLock = false;
        StartAutoSkill();
    }

    /// <summary>
    /// Example with CoolTime 5: the first attempt comes at 5 s, and if blocked, retries follow at
    /// 7, 9 and so on. If it fires at 5, the lock holds until 8 and the next cooldown ends at 13.
    /// CoolTime is read once, so later changes apply only after a restart.
    /// </summary>
    private IEnumerator AutoSkillAction(int skillIndex, Func<bool> ConditionCheck)
    {
        float coolTime = ConqCharacter.ActiveSkills[skillIndex].CoolTime;
        while (!ConqCharacter.IsDead)
        {
            yield return new WaitForSeconds(coolTime);
            while (true)
            {
                // ConditionCheck is evaluated first on each poll, so the enemy search runs even
                // while another skill holds the lock.
                if (ConditionCheck.Invoke() && skillLock == false && ConqCharacter.IsSkillOn == false && conqCharacterBehavior.isForceMoveOn == false)
                {
                    skillLock = true;
                    // The command receives skillIndex + 1, so slot 0 is sent as 1.
                    ExecuteFireSkill(skillIndex + 1);
                    yield return new WaitForSeconds(3.0f);
                    skillLock = false;
                    break;
                }
                yield return new WaitForSeconds(2.0f);
            }
        }
    }

    private bool IsEnemyOnSite()
    {
        // Players need the nearest enemy within AttackRange. For other characters the range search
        // never returns null, so the check passes whether or not a player is within 1000.
        if(ConqCharacter.Tag == "Player")
        {
            ConqEnemyViewModel enemy = levelRootView.FindCloestEnemy(ConqCharacter.AvatarPosition);
            return enemy != null && Vector3.Distance(enemy.AvatarPosition, ConqCharacter.AvatarPosition) <= ConqCharacter.AttackRange;
        }
        else
        {
            return levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition, 1000) != null;
        }
    }
    #region CommandsForwardingRegion - Do not delete. For internal use only (Forward Commands).




    /// <summary>
    /// Casts the view's bound view model on every access. The cast throws if the view holds another
    /// view model type.
    /// </summary>
    public virtual ConqCharacterViewModel ConqCharacter
    {
        get { return (ConqCharacterViewModel)View.ViewModelObject; }
    }

    /// <summary>
    /// Each Execute method below sends the same-named command of the bound character through
    /// View.ExecuteCommand, passing its argument when it has one.
    /// </summary>
    public virtual void ExecuteTakeDamage(int arg) { View.ExecuteCommand(ConqCharacter.TakeDamage, arg); }

    public virtual void ExecuteTriggerAnimation(string arg) { View.ExecuteCommand(ConqCharacter.TriggerAnimation, arg); }

    public virtual void ExecuteSetVictim(ConqCharacterViewModel conqCharacter) { View.ExecuteCommand(ConqCharacter.SetVictim, conqCharacter); }

    public virtual void ExecuteSetBodyCenterLocalPos(Vector3 arg) { View.ExecuteCommand(ConqCharacter.SetBodyCenterLocalPos, arg); }

    public virtual void ExecuteVictimLost() { View.ExecuteCommand(ConqCharacter.VictimLost); }

    public virtual void ExecuteFireSkill(int arg) { View.ExecuteCommand(ConqCharacter.FireSkill, arg); }

    public virtual void ExecuteTakeHeal(int arg) { View.ExecuteCommand(ConqCharacter.TakeHeal, arg); }

    public virtual void ExecuteAddExp(int arg) { View.ExecuteCommand(ConqCharacter.AddExp, arg); }

    public virtual void ExecuteInitData() { View.ExecuteCommand(ConqCharacter.InitData); }

    public virtual void ExecuteSetWeapon(ConqWeaponViewModel conqWeapon) { View.ExecuteCommand(ConqCharacter.SetWeapon, conqWeapon); }

    public virtual void ExecuteSetArmor(ConqArmorViewModel conqArmor) { View.ExecuteCommand(ConqCharacter.SetArmor, conqArmor); }

    public virtual void ExecuteSetAcc1(ConqAccViewModel conqAcc) { View.ExecuteCommand(ConqCharacter.SetAcc1, conqAcc); }

    public virtual void ExecuteSetAcc2(ConqAccViewModel conqAcc) { View.ExecuteCommand(ConqCharacter.SetAcc2, conqAcc); }

    public virtual void ExecuteEquipWeapon(ConqWeaponViewModel conqWeapon) { View.ExecuteCommand(ConqCharacter.EquipWeapon, conqWeapon); }

    public virtual void ExecuteEquipArmor(ConqArmorViewModel conqArmor) { View.ExecuteCommand(ConqCharacter.EquipArmor, conqArmor); }

    public virtual void ExecuteEquipAcc1(ConqAccViewModel conqAcc) { View.ExecuteCommand(ConqCharacter.EquipAcc1, conqAcc); }

    public virtual void ExecuteEquipAcc2(ConqAccViewModel conqAcc) { View.ExecuteCommand(ConqCharacter.EquipAcc2, conqAcc); }

    public virtual void ExecuteTakeStun(int arg) { View.ExecuteCommand(ConqCharacter.TakeStun, arg); }

    public virtual void ExecuteTakePosion(int arg) { View.ExecuteCommand(ConqCharacter.TakePosion, arg); }

    public virtual void ExecuteTakeFrozen(int arg) { View.ExecuteCommand(ConqCharacter.TakeFrozen, arg); }

    public virtual void ExecuteTakeDefUp(float arg) { View.ExecuteCommand(ConqCharacter.TakeDefUp, arg); }

    public virtual void ExecuteReCalculateData() { View.ExecuteCommand(ConqCharacter.ReCalculateData); }

    public virtual void ExecuteTakeBurn(int arg) { View.ExecuteCommand(ConqCharacter.TakeBurn, arg); }

    public virtual void ExecuteTakeIceShield(float arg) { View.ExecuteCommand(ConqCharacter.TakeIceShield, arg); }

    public virtual void ExecuteTakeHypnotize(int arg) { View.ExecuteCommand(ConqCharacter.TakeHypnotize, arg); }

    public virtual void ExecuteTakeKnockBack(float arg) { View.ExecuteCommand(ConqCharacter.TakeKnockBack, arg); }

    public virtual void ExecuteTakeAtkUp(float arg) { View.ExecuteCommand(ConqCharacter.TakeAtkUp, arg); }

    public virtual void ExecuteUnEquipWeapon() { View.ExecuteCommand(ConqCharacter.UnEquipWeapon); }

    public virtual void ExecuteUnEquipArmor() { View.ExecuteCommand(ConqCharacter.UnEquipArmor); }

    public virtual void ExecuteUnEquipAcc1() { View.ExecuteCommand(ConqCharacter.UnEquipAcc1); }

    public virtual void ExecuteUnEquipAcc2() { View.ExecuteCommand(ConqCharacter.UnEquipAcc2); }

    public virtual void ExecuteTakeAtkSpeedUp(float arg) { View.ExecuteCommand(ConqCharacter.TakeAtkSpeedUp, arg); }

#endregion
}
