/*
 * Keeps a character's victim set to whatever a subclass's FindTarget returns. A coroutine started
 * in OnEnable and stopped in OnDisable polls every half second of scaled time. While auto
 * targeting is on and the character is alive, it asks FindTarget for a target. If the current
 * victim is missing, dead or different, it sends SetVictim and then VictimLost through the
 * controller. Bind also subscribes to changes of the auto-targeting flag.
 */
using System;
using UnityEngine;
using System.Collections;
using GoogleFu;
using UniRx;

public abstract class ConqTargetting : ViewComponent
{
    private IEnumerator autoTargettingCoroutine;
    private ConqCharacterViewModel prevVictim;
    protected ConqLevelRootView levelRootView;

    public override void Awake()
    {
        base.Awake();
        autoTargettingCoroutine = AutoTargettingStart();
        // Needs an active object named LevelRoot that carries a ConqLevelRootView. The field is
        // protected so subclasses can use it in FindTarget.
        levelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();
    }

    void OnEnable()
    {
        // Starting the coroutine by name is what lets OnDisable stop it by the same name. Each
        // enable starts a new loop from the top. The first pass runs inside this call, so
        // ConqCharacter is already read during OnEnable.
        StartCoroutine("AutoTargettingStart");
    }

    void OnDisable()
    {
        StopCoroutine("AutoTargettingStart");
    }

    public override void Bind(ViewBase view)
    {
        base.Bind(view);
        // DistinctUntilChanged drops repeats of the same flag value. DisposeWith ends the
        // subscription together with the game object.
        ConqCharacter.AutoTargettingOnProperty.DistinctUntilChanged()
            .Subscribe(value => AutoTargetting(value))
            .DisposeWith(gameObject);
    }

    public void AutoTargetting(bool value)
    {
        
    }

    /// <summary>
    /// Called every half second with the character's position. A null return clears the victim.
    /// </summary>
    public abstract ConqCharacterViewModel FindTarget(Vector3 pos);

    private IEnumerator AutoTargettingStart()
    {
        ConqCharacterViewModel newVictim = null;
        while (true)
        {
            if (ConqCharacter.AutoTargettingOn)
            {
                if (!ConqCharacter.IsDead)
                {
                    newVictim = FindTarget(ConqCharacter.AvatarPosition);

                    // Reassigns whenever the victim is missing, dead or not the one FindTarget
                    // picked. FindTarget may return null, which clears the victim.
                    if(ConqCharacter.Victim == null || ConqCharacter.Victim.IsDead || ConqCharacter.Victim != newVictim)
                    {
                        // SetVictim is always sent before VictimLost. When neither a target nor a
                        // victim exists, the null test stays true and both commands repeat on
                        // every pass.
                        ConqCharacter.Controller.ExecuteCommand(ConqCharacter.SetVictim, newVictim);
                        ConqCharacter.Controller.ExecuteCommand(ConqCharacter.VictimLost);
                    }
                }
            }
            // The wait sits outside the checks, so the loop keeps polling twice a second while
            // auto targeting is off or the character is dead.
            yield return new WaitForSeconds(0.5f);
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
