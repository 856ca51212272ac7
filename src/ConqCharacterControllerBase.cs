/*
 * Abstract controller base for characters. Initialize casts the view model to
 * ConqCharacterViewModel and passes it straight to the abstract InitializeConqCharacter hook,
 * without calling base.Initialize. Injected properties give subclasses the UI root and game core
 * view models and the sibling controllers. Every command method, from combat effects to equipment
 * changes, is an empty virtual here, so a command has no effect until a subclass overrides it.
 */
using UnityEngine;

public abstract class ConqCharacterControllerBase : Controller
{

    /// <summary>
    /// Subclasses set up the character here; every view model that reaches Initialize arrives
    /// through this hook after the cast.
    /// </summary>
    public abstract void InitializeConqCharacter(ConqCharacterViewModel conqCharacter); 

	protected ConqCharacterControllerBase()
	{
	}

    /// <summary>
    /// These four view models are injected under string keys, unlike the controllers below, which
    /// are injected by type alone.
    /// </summary>
    [Inject( "ConqLevelUIRoot" )]
    public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }
    [Inject( "ConqStartUIRoot" )]
    public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }
    [Inject( "ConqMainUIRoot" )]
    public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }
    [Inject( "ConqGameCore" )]
    public ConqGameCoreViewModel ConqGameCore { get; set; }
    /// <summary>
    /// Controllers injected by type, giving subclasses access to character, friend, game core, item
    /// and skill logic.
    /// </summary>
    [Inject]
    public ConqCharacterController ConqCharacterController { get; set; }
    [Inject]
    public ConqFriendController ConqFriendController { get; set; }
    [Inject]
    public ConqGameCoreController ConqGameCoreController { get; set; }
    [Inject]
    public ConqWeaponController ConqWeaponController { get; set; }
    [Inject]
    public ConqArmorController ConqArmorController { get; set; }
    [Inject]
    public ConqAccController ConqAccController { get; set; }
    [Inject]
    public ConqSkillController ConqSkillController { get; set; }

    /// <summary>
    /// Casts the result of the inherited Create; the cast throws InvalidCastException if Create
    /// yields anything other than a ConqCharacterViewModel.
    /// </summary>
    public virtual ConqCharacterViewModel CreateConqCharacter()
    {
        return (ConqCharacterViewModel)Create();
    }

    /// <summary>
    /// Unlike the AI, enemy and friend controller bases, this override does not call
    /// base.Initialize; if the cast fails, it throws before the hook runs.
    /// </summary>
    public override void Initialize(ViewModel viewModel)
    {
        InitializeConqCharacter( (ConqCharacterViewModel)viewModel );
    }

    /// <summary>
    /// Command handlers: each receives the character the command was sent for, plus its argument
    /// where there is one, and does nothing at this level.
    /// </summary>
    public virtual void SetVictim(ConqCharacterViewModel conqCharacter, ConqCharacterViewModel arg){}
    public virtual void FireSkill(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void TakeDamage(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void TakeHeal(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void VictimLost(ConqCharacterViewModel conqCharacter){}
    public virtual void TriggerAnimation(ConqCharacterViewModel conqCharacter, string arg){}
    public virtual void AddExp(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void InitData(ConqCharacterViewModel conqCharacter){}
    public virtual void SetBodyCenterLocalPos(ConqCharacterViewModel conqCharacter, Vector3 arg){}
    public virtual void SetWeapon(ConqCharacterViewModel conqCharacter, ConqWeaponViewModel arg){}
    public virtual void SetArmor(ConqCharacterViewModel conqCharacter, ConqArmorViewModel arg){}
    public virtual void SetAcc1(ConqCharacterViewModel conqCharacter, ConqAccViewModel arg){}
    public virtual void SetAcc2(ConqCharacterViewModel conqCharacter, ConqAccViewModel arg){}
    public virtual void EquipWeapon(ConqCharacterViewModel conqCharacter, ConqWeaponViewModel arg){}
    public virtual void EquipArmor(ConqCharacterViewModel conqCharacter, ConqArmorViewModel arg){}
    public virtual void EquipAcc1(ConqCharacterViewModel conqCharacter, ConqAccViewModel arg){}
    public virtual void EquipAcc2(ConqCharacterViewModel conqCharacter, ConqAccViewModel arg){}
    /// <summary>
    /// TakeStun, TakePosion, TakeFrozen, TakeBurn and TakeHypnotize take int arguments, while
    /// TakeDefUp, TakeIceShield, TakeKnockBack, TakeAtkUp and TakeAtkSpeedUp take float.
    /// </summary>
    public virtual void TakeStun(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void TakePosion(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void TakeFrozen(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void TakeDefUp(ConqCharacterViewModel conqCharacter, float arg){}
    public virtual void ReCalculateData(ConqCharacterViewModel conqCharacter){}
    public virtual void TakeBurn(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void TakeIceShield(ConqCharacterViewModel conqCharacter, float arg){}
    public virtual void TakeHypnotize(ConqCharacterViewModel conqCharacter, int arg){}
    public virtual void TakeKnockBack(ConqCharacterViewModel conqCharacter, float arg){}
    public virtual void TakeAtkUp(ConqCharacterViewModel conqCharacter, float arg){}
    /// <summary>
    /// The UnEquip handlers take no item argument; only the character is passed.
    /// </summary>
    public virtual void UnEquipWeapon(ConqCharacterViewModel conqCharacter){}
    public virtual void UnEquipArmor(ConqCharacterViewModel conqCharacter){}
    public virtual void UnEquipAcc1(ConqCharacterViewModel conqCharacter){}
    public virtual void UnEquipAcc2(ConqCharacterViewModel conqCharacter){}
    public virtual void TakeAtkSpeedUp(ConqCharacterViewModel conqCharacter, float arg){}
}
