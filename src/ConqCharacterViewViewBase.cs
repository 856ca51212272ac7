/*
 * Binds a character view to its ConqCharacterViewModel. Bind starts two per-frame streams that
 * write the computed avatar position and distance to victim into the model, then wires model
 * properties and commands to virtual hooks, each gated by a serialized toggle. The hooks are empty
 * here, so subclasses override them, and state changes are fanned out to one hook per known state
 * type. Three sibling components are fetched lazily and cached.
 */
using System;
using Invert.StateMachine;
using UniRx;
using UnityEngine;

public class ConqCharacterViewViewBase : ConqCharacterViewBase
{
    /// <summary>
    /// These are serialized but hidden backing fields for the lazily fetched components below; a
    /// value assigned in the scene or through the setter is used instead of fetching one.
    /// </summary>
    [HideInInspector][SerializeField]
    private ConqCharacterBehavior _ConqCharacterBehavior;

    [HideInInspector][SerializeField]
    private ConqTargetting _ConqTargetting;

    [HideInInspector][SerializeField]
    private ConqSkillActionStrategy _ConqSkillActionStrategy;

    /// <summary>
    /// Each _Bind flag gates one binding in Bind, and clearing it leaves the matching hook uncalled
    /// for that member. The flags are read only when Bind runs, so changing them later has no
    /// effect on bindings already made.
    /// </summary>
    [HideInInspector][UFToggleGroup("TriggerAnimation")]
    public bool _BindTriggerAnimation = true;

    [HideInInspector][UFToggleGroup("TargetPosition")][UFRequireInstanceMethod("TargetPositionChanged")]
    public bool _BindTargetPosition = true;

    [HideInInspector][UFToggleGroup("Victim")]
    public bool _BindVictim = true;

    [HideInInspector][UFToggleGroup("State")][UFRequireInstanceMethod("StateChanged")]
    public bool _BindState = true;

    [HideInInspector][UFToggleGroup("IsDead")][UFRequireInstanceMethod("IsDeadChanged")]
    public bool _BindIsDead = true;

    [HideInInspector][UFToggleGroup("TakeDamage")]
    public bool _BindTakeDamage = true;

    [HideInInspector][UFToggleGroup("Weapon")]
    public bool _BindWeapon = true;

    [HideInInspector][UFToggleGroup("TakeStun")]
    public bool _BindTakeStun = true;

    [HideInInspector][UFToggleGroup("TakePosion")]
    public bool _BindTakePosion = true;

    [HideInInspector][UFToggleGroup("TakeFrozen")]
    public bool _BindTakeFrozen = true;

    [HideInInspector][UFToggleGroup("TakeHeal")]
    public bool _BindTakeHeal = true;

    [HideInInspector][UFToggleGroup("TakeDefUp")]
    public bool _BindTakeDefUp = true;

    [HideInInspector][UFToggleGroup("TakeBurn")]
    public bool _BindTakeBurn = true;

    [HideInInspector][UFToggleGroup("TakeIceShield")]
    public bool _BindTakeIceShield = true;

    [HideInInspector][UFToggleGroup("AddExp")]
    public bool _BindAddExp = true;

    [HideInInspector][UFToggleGroup("TakeHypnotize")]
    public bool _BindTakeHypnotize = true;

    [HideInInspector][UFToggleGroup("TakeKnockBack")]
    public bool _BindTakeKnockBack = true;

    [HideInInspector][UFToggleGroup("TakeAtkUp")]
    public bool _BindTakeAtkUp = true;

    [HideInInspector][UFToggleGroup("TakeAtkSpeedUp")]
    public bool _BindTakeAtkSpeedUp = true;

    public virtual ConqCharacterBehavior ConqCharacterBehavior
    {
        get
        {
            // On the first read with no assigned value, the component from
            // ViewBindings.EnsureComponent is stored in the field, so later reads return the
            // cached instance without another lookup; the two properties below follow the same
            // pattern.
            return this._ConqCharacterBehavior ?? (this._ConqCharacterBehavior = ViewBindings.EnsureComponent<ConqCharacterBehavior>(this.gameObject));
        }
        set
        {
            this._ConqCharacterBehavior = value;
        }
    }

    public virtual ConqTargetting ConqTargetting
    {
        get
        {
            return this._ConqTargetting ?? (this._ConqTargetting = ViewBindings.EnsureComponent<ConqTargetting>(this.gameObject));
        }
        set
        {
            this._ConqTargetting = value;
        }
    }

    public virtual ConqSkillActionStrategy ConqSkillActionStrategy
    {
        get
        {
            return this._ConqSkillActionStrategy ?? (this._ConqSkillActionStrategy = ViewBindings.EnsureComponent<ConqSkillActionStrategy>(this.gameObject));
        }
        set
        {
            this._ConqSkillActionStrategy = value;
        }
    }

    /// <summary>
    /// Resolves ConqCharacterController from the game container and requests the view model through
    /// it.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ConqCharacterController>());
    }
    public virtual void TriggerAnimationExecuted()
    {
    }

    public virtual void TargetPositionChanged(Vector3 value)
    {
    }

    public virtual void VictimChanged(ConqCharacterViewModel value)
    {
    }

    /// <summary>
    /// Each type test is separate rather than else-if, so a state matching several of the listed
    /// types calls every matching hook in this order, and a null or unlisted state calls none.
    /// </summary>
    public virtual void StateChanged(State value)
    {
        if (value is Alarmed) OnAlarmed();
        if (value is AttackVictim) OnAttackVictim();
        if (value is ChaseVictim) OnChaseVictim();
        if (value is Relaxed) OnRelaxed();
    }

    public virtual void OnAlarmed()
    {
    }

    public virtual void OnAttackVictim()
    {
    }

    public virtual void OnChaseVictim()
    {
    }

    public virtual void OnRelaxed()
    {
    }

    public virtual void IsDeadChanged(bool value)
    {
    }

    public virtual void TakeDamageExecuted()
    {
    }

    public virtual void WeaponChanged(ConqWeaponViewModel value)
    {
    }

    public virtual void TakeStunExecuted()
    {
    }

    public virtual void TakePosionExecuted()
    {
    }

    public virtual void TakeFrozenExecuted()
    {
    }

    public virtual void TakeHealExecuted()
    {
    }

    public virtual void TakeDefUpExecuted()
    {
    }

    public virtual void TakeBurnExecuted()
    {
    }

    public virtual void TakeIceShieldExecuted()
    {
    }

    public virtual void AddExpExecuted()
    {
    }

    public virtual void TakeHypnotizeExecuted()
    {
    }

    public virtual void TakeKnockBackExecuted()
    {
    }

    public virtual void TakeAtkUpExecuted()
    {
    }

    public virtual void TakeAtkSpeedUpExecuted()
    {
    }

    /// <summary>
    /// Holds the current avatar-position subscription so that a reset can end it before starting
    /// another.
    /// </summary>
    private IDisposable _AvatarPositionDisposable;

    public virtual void ResetAvatarPosition()
    {
        // Disposing first keeps at most one per-frame stream writing _AvatarPositionProperty;
        // without it, each extra call would add another writer, alive until the view disposes it
        // through DisposeWith.
        if (_AvatarPositionDisposable != null) _AvatarPositionDisposable.Dispose();
        _AvatarPositionDisposable = GetAvatarPositionObservable().Subscribe(ConqCharacter._AvatarPositionProperty).DisposeWith(this);
    }

    /// <summary>
    /// The default result is the zero vector, so unless this is overridden the model's avatar
    /// position receives (0, 0, 0) every frame.
    /// </summary>
    protected virtual Vector3 CalculateAvatarPosition()
    {
        return new Vector3();
    }

    protected virtual IObservable<Vector3> GetAvatarPositionObservable()
    {
        // UpdateAsObservable emits once per Update, so CalculateAvatarPosition runs every frame
        // and its result is pushed to the subscriber; override this to change the sampling rate or
        // to filter values.
        return this.UpdateAsObservable()
            .Select(p => CalculateAvatarPosition());

    }

    private IDisposable _DistanceToVictimDisposable;

    public virtual void ResetDistanceToVictim()
    {
        // Follows the same single-subscription rule as ResetAvatarPosition, here for
        // _DistanceToVictimProperty.
        if (_DistanceToVictimDisposable != null) _DistanceToVictimDisposable.Dispose();
        _DistanceToVictimDisposable = GetDistanceToVictimObservable().Subscribe(ConqCharacter._DistanceToVictimProperty).DisposeWith(this);
    }

    protected virtual float CalculateDistanceToVictim()
    {
        // The default distance of 0 is written to the model each frame until a subclass computes a
        // real one.
        return 0;
    }

    protected virtual IObservable<float> GetDistanceToVictimObservable()
    {
        return this.UpdateAsObservable()
            .Select(p => CalculateDistanceToVictim());

    }
    /// <summary>
    /// Order matters here: base.Bind runs first, then the two computed streams start, then each
    /// enabled property or command is hooked.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        ResetAvatarPosition();
        ResetDistanceToVictim();
        if (_BindTriggerAnimation) this.BindCommandExecuted(ConqCharacter.TriggerAnimation, this.TriggerAnimationExecuted);
        // Property bindings route each new value to the named Changed hook, and command bindings
        // call the Executed hook with no arguments when the command executes.
        if (_BindTargetPosition) this.BindProperty<Vector3>(ConqCharacter._TargetPositionProperty, this.TargetPositionChanged, true);
        if (_BindVictim) this.BindProperty<ConqCharacterViewModel>(ConqCharacter._VictimProperty, this.VictimChanged, true);
        // State values go to StateChanged, which dispatches to OnAlarmed, OnAttackVictim,
        // OnChaseVictim or OnRelaxed.
        if (_BindState) this.BindProperty<State>(ConqCharacter._StateProperty, this.StateChanged, true);
        if (_BindIsDead) this.BindProperty<bool>(ConqCharacter._IsDeadProperty, this.IsDeadChanged, true);
        if (_BindTakeDamage) this.BindCommandExecuted(ConqCharacter.TakeDamage, this.TakeDamageExecuted);
        if (_BindWeapon) this.BindProperty<ConqWeaponViewModel>(ConqCharacter._WeaponProperty, this.WeaponChanged, true);
        if (_BindTakeStun) this.BindCommandExecuted(ConqCharacter.TakeStun, this.TakeStunExecuted);
        if (_BindTakePosion) this.BindCommandExecuted(ConqCharacter.TakePosion, this.TakePosionExecuted);
        if (_BindTakeFrozen) this.BindCommandExecuted(ConqCharacter.TakeFrozen, this.TakeFrozenExecuted);
        if (_BindTakeHeal) this.BindCommandExecuted(ConqCharacter.TakeHeal, this.TakeHealExecuted);
        if (_BindTakeDefUp) this.BindCommandExecuted(ConqCharacter.TakeDefUp, this.TakeDefUpExecuted);
        if (_BindTakeBurn) this.BindCommandExecuted(ConqCharacter.TakeBurn, this.TakeBurnExecuted);
        if (_BindTakeIceShield) this.BindCommandExecuted(ConqCharacter.TakeIceShield, this.TakeIceShieldExecuted);
        if (_BindAddExp) this.BindCommandExecuted(ConqCharacter.AddExp, this.AddExpExecuted);
        if (_BindTakeHypnotize) this.BindCommandExecuted(ConqCharacter.TakeHypnotize, this.TakeHypnotizeExecuted);
        if (_BindTakeKnockBack) this.BindCommandExecuted(ConqCharacter.TakeKnockBack, this.TakeKnockBackExecuted);
        if (_BindTakeAtkUp) this.BindCommandExecuted(ConqCharacter.TakeAtkUp, this.TakeAtkUpExecuted);
        if (_BindTakeAtkSpeedUp) this.BindCommandExecuted(ConqCharacter.TakeAtkSpeedUp, this.TakeAtkSpeedUpExecuted);
    }
}
