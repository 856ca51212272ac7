/*
 * Holds the observable state of a game character as a view model. The plain properties cover
 * position, health, victim, buffs and equipment, and a set of derived values is recomputed from
 * other properties. Bind creates every property, then each Reset method turns one derived value
 * into a computed property fed by the list from its matching Get...Dependents method, and keeps
 * that subscription in a matching disposable field. The range flags drive the AI state machine's
 * transitions, and a change in any of the four equipment slots reruns the Reset of each
 * equipment-based stat so its dependency list is rebuilt. Bind must run before any Reset or
 * dependents method, because those read property fields that only Bind assigns.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

/// <summary>
/// Base view model for a character. The Compute methods here return default values, and every
/// Compute, dependents and Reset method is virtual, so a derived class can supply formulas and
/// dependency lists while keeping the wiring done in Bind.
/// </summary>
[DiagramInfo("ConqProjectRepository")]
public class ConqCharacterViewModelBase : ViewModel
{
	/// <summary>
	/// Holds the live computed-property subscription for VictimInAttackRange.
	/// ResetVictimInAttackRange disposes it before creating a new one, so two computations never
	/// stay attached to the same property at once. Each Disposable field below follows the same
	/// pattern, one per derived value, twenty in all.
	/// </summary>
	private IDisposable _VictimInAttackRangeDisposable;

	private IDisposable _VictimOutOfAttackRangeDisposable;

	private IDisposable _VictimInSpotRangeDisposable;

	private IDisposable _VictimOutOfSpotRangeDisposable;

	private IDisposable _MaxHPDisposable;

	private IDisposable _LevelDisposable;

	private IDisposable _AttackDmgDisposable;

	private IDisposable _DefDisposable;

	private IDisposable _SkillPointDisposable;

	private IDisposable _RegenHPDisposable;

	private IDisposable _AvatarBodyPositionDisposable;

	private IDisposable _AttackCritChanceDisposable;

	private IDisposable _SkillCritChanceDisposable;

	private IDisposable _SkillEffectXDisposable;

	private IDisposable _DodgeChanceDisposable;

	private IDisposable _LifeDrainRateDisposable;

	private IDisposable _AttackTimeDisposable;

	private IDisposable _MoveSpeedDisposable;

	private IDisposable _ExpGainXDisposable;

	private IDisposable _CoolTimeReductionDisposable;

	/// <summary>
	/// Observable properties, each registered under the string name passed in Bind. All of them are
	/// null until Bind has run, so code that reads them from a constructor or before binding gets
	/// null.
	/// </summary>
	public P<UnityEngine.Vector3> _AvatarPositionProperty;

	public P<int> _HPProperty;

	public P<ConqCharacterViewModel> _VictimProperty;

	public P<float> _DistanceToVictimProperty;

	public P<UnityEngine.Vector3> _TargetPositionProperty;

	public P<bool> _IsDeadProperty;

	public P<string> _TriggerNameProperty;

	public P<string> _TagProperty;

	public P<float> _AttackRangeProperty;

	/// <summary>
	/// The AI state machine, held as a property of this view model. Bind attaches its VictimSpoted,
	/// CanAttackVictim, CantAttackVictim and VictimLost transitions to the range flags declared
	/// below.
	/// </summary>
	public ConqAIStateMachine _StateProperty;

	public P<float> _SpotRangeProperty;

	public P<UnityEngine.Vector3> _BodyCenterLocalPosProperty;

	public P<int> _FireSkillIndexProperty;

	public P<bool> _AutoTargettingOnProperty;

	public P<int> _EXPProperty;

	public P<string> _IDProperty;

	public P<ConqWeaponViewModel> _WeaponProperty;

	public P<ConqArmorViewModel> _ArmorProperty;

	public P<ConqAccViewModel> _Acc1Property;

	public P<ConqAccViewModel> _Acc2Property;

	public P<string> _NameProperty;

	public P<int> _CharIndexProperty;

	public P<string> _JobClassProperty;

	public P<string> _itemTypesProperty;

	public P<int> _PosionedDmgProperty;

	public P<int> _RemainStunTimeProperty;

	public P<int> _RemainFrozenTimeProperty;

	public P<float> _BuffAtkProperty;

	public P<float> _BuffDefProperty;

	public P<bool> _BuffMProperty;

	public P<bool> _BuffSProperty;

	public P<int> _BurnDmgProperty;

	public P<bool> _DodgeProperty;

	public P<int> _LastDamageTakenProperty;

	public P<int> _LastHealTakenProperty;

	public P<float> _BuffIceDefProperty;

	public P<bool> _IsOnScreenProperty;

	public P<ConqCharacterViewModel> _TargetVictimProperty;

	public P<int> _LastExpAddedProperty;

	public P<ConqCharacterViewModel> _PrevVictimProperty;

	public P<float> _BuffAttackTimeProperty;

	public P<float> _BuffCritProperty;

	public P<bool> _IsNearScreenProperty;

	public P<bool> _IsHynotizedProperty;

	public P<float> _LastKnockBackAmountProperty;

	public P<bool> _IsSkillOnProperty;

	public P<bool> _IsStunedProperty;

	public P<float> _BuffHPXProperty;

	public P<bool> _GotCriticalProperty;

	public P<int> _SelectedSkillProperty;

	public P<float> _BuffAtkSpeedProperty;

	public P<float> _LineOrderIndexProperty;

	/// <summary>
	/// Derived flags maintained by Reset methods. The two in-range flags depend on
	/// DistanceToVictim, and each out-of-range flag depends on its in-range partner, so one
	/// distance change can ripple through two levels of computed properties.
	/// </summary>
	public P<bool> _VictimInAttackRangeProperty;

	public P<bool> _VictimOutOfAttackRangeProperty;

	public P<bool> _VictimInSpotRangeProperty;

	public P<bool> _VictimOutOfSpotRangeProperty;

	/// <summary>
	/// Derived stats. Level depends on EXP, and MaxHP, AttackDmg, Def, SkillPoint and every
	/// equipment-based stat list Level as a dependent, so a single EXP change can reach most of
	/// them.
	/// </summary>
	public P<int> _MaxHPProperty;

	public P<int> _LevelProperty;

	public P<int> _AttackDmgProperty;

	public P<int> _DefProperty;

	public P<int> _SkillPointProperty;

	public P<int> _RegenHPProperty;

	public P<UnityEngine.Vector3> _AvatarBodyPositionProperty;

	public P<float> _AttackCritChanceProperty;

	public P<float> _SkillCritChanceProperty;

	public P<float> _SkillEffectXProperty;

	public P<float> _DodgeChanceProperty;

	public P<float> _LifeDrainRateProperty;

	public P<float> _AttackTimeProperty;

	public P<float> _MoveSpeedProperty;

	public P<float> _ExpGainXProperty;

	public P<float> _CoolTimeReductionProperty;

	/// <summary>
	/// Skill collections. Bind routes their change notifications to the virtual
	/// ActiveSkillsCollectionChanged and PassiveSkillsCollectionChanged hooks.
	/// </summary>
	public ModelCollection<ConqSkillViewModel> _ActiveSkillsProperty;

	public ModelCollection<ConqSkillViewModel> _PassiveSkillsProperty;

	/// <summary>
	/// Commands that carry this character as sender, most of them with one typed argument. Of
	/// these, only _VictimLost is wired in the code here, where Bind connects it to the state
	/// machine.
	/// </summary>
	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _TakeDamage;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, string> _TriggerAnimation;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqCharacterViewModel> _SetVictim;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, UnityEngine.Vector3> _SetBodyCenterLocalPos;

	protected CommandWithSender<ConqCharacterViewModel> _VictimLost;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _FireSkill;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _TakeHeal;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _AddExp;

	protected CommandWithSender<ConqCharacterViewModel> _InitData;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqWeaponViewModel> _SetWeapon;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqArmorViewModel> _SetArmor;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> _SetAcc1;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> _SetAcc2;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqWeaponViewModel> _EquipWeapon;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqArmorViewModel> _EquipArmor;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> _EquipAcc1;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> _EquipAcc2;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _TakeStun;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _TakePosion;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _TakeFrozen;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, float> _TakeDefUp;

	protected CommandWithSender<ConqCharacterViewModel> _ReCalculateData;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _TakeBurn;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, float> _TakeIceShield;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, int> _TakeHypnotize;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, float> _TakeKnockBack;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, float> _TakeAtkUp;

	protected CommandWithSender<ConqCharacterViewModel> _UnEquipWeapon;

	protected CommandWithSender<ConqCharacterViewModel> _UnEquipArmor;

	protected CommandWithSender<ConqCharacterViewModel> _UnEquipAcc1;

	protected CommandWithSender<ConqCharacterViewModel> _UnEquipAcc2;

	protected CommandWithSenderAndArgument<ConqCharacterViewModel, float> _TakeAtkSpeedUp;

	/// <summary>
	/// Forwards the controller and the initialize flag unchanged to the base constructor and sets
	/// no state of its own.
	/// </summary>
	public ConqCharacterViewModelBase(ConqCharacterControllerBase controller, bool initialize = true)
		: base(controller, initialize)
	{
	}

	/// <summary>
	/// Parameterless constructor that sets nothing, so every property field stays null until Bind
	/// is called.
	/// </summary>
	public ConqCharacterViewModelBase()
	{
	}

	/// <summary>
	/// Builds all properties first, then the computed values, then the state machine links, then
	/// the equipment rebinding. This order matters because the Reset and dependents methods read
	/// the property fields and the Value of each equipment slot.
	/// </summary>
	public override void Bind()
	{
		// Base binding runs first, so whatever it sets up exists before this class adds its own
		// properties.
		base.Bind();
		_AvatarPositionProperty = new P<UnityEngine.Vector3>(this, "AvatarPosition");
		_HPProperty = new P<int>(this, "HP");
		_VictimProperty = new P<ConqCharacterViewModel>(this, "Victim");
		_DistanceToVictimProperty = new P<float>(this, "DistanceToVictim");
		_TargetPositionProperty = new P<UnityEngine.Vector3>(this, "TargetPosition");
		_IsDeadProperty = new P<bool>(this, "IsDead");
		_TriggerNameProperty = new P<string>(this, "TriggerName");
		_TagProperty = new P<string>(this, "Tag");
		_AttackRangeProperty = new P<float>(this, "AttackRange");
		// State is a ConqAIStateMachine rather than a P<T>, built with the same owner-and-name
		// pattern. It must exist before the AddComputer calls below.
		_StateProperty = new ConqAIStateMachine(this, "State");
		_SpotRangeProperty = new P<float>(this, "SpotRange");
		_BodyCenterLocalPosProperty = new P<UnityEngine.Vector3>(this, "BodyCenterLocalPos");
		_FireSkillIndexProperty = new P<int>(this, "FireSkillIndex");
		_AutoTargettingOnProperty = new P<bool>(this, "AutoTargettingOn");
		_EXPProperty = new P<int>(this, "EXP");
		_IDProperty = new P<string>(this, "ID");
		_WeaponProperty = new P<ConqWeaponViewModel>(this, "Weapon");
		_ArmorProperty = new P<ConqArmorViewModel>(this, "Armor");
		_Acc1Property = new P<ConqAccViewModel>(this, "Acc1");
		_Acc2Property = new P<ConqAccViewModel>(this, "Acc2");
		_NameProperty = new P<string>(this, "Name");
		_CharIndexProperty = new P<int>(this, "CharIndex");
		_JobClassProperty = new P<string>(this, "JobClass");
		_itemTypesProperty = new P<string>(this, "itemTypes");
		_PosionedDmgProperty = new P<int>(this, "PosionedDmg");
		_RemainStunTimeProperty = new P<int>(this, "RemainStunTime");
		_RemainFrozenTimeProperty = new P<int>(this, "RemainFrozenTime");
		_BuffAtkProperty = new P<float>(this, "BuffAtk");
		_BuffDefProperty = new P<float>(this, "BuffDef");
		_BuffMProperty = new P<bool>(this, "BuffM");
		_BuffSProperty = new P<bool>(this, "BuffS");
		_BurnDmgProperty = new P<int>(this, "BurnDmg");
		_DodgeProperty = new P<bool>(this, "Dodge");
		_LastDamageTakenProperty = new P<int>(this, "LastDamageTaken");
		_LastHealTakenProperty = new P<int>(this, "LastHealTaken");
		_BuffIceDefProperty = new P<float>(this, "BuffIceDef");
		_IsOnScreenProperty = new P<bool>(this, "IsOnScreen");
		_TargetVictimProperty = new P<ConqCharacterViewModel>(this, "TargetVictim");
		_LastExpAddedProperty = new P<int>(this, "LastExpAdded");
		_PrevVictimProperty = new P<ConqCharacterViewModel>(this, "PrevVictim");
		_BuffAttackTimeProperty = new P<float>(this, "BuffAttackTime");
		_BuffCritProperty = new P<float>(this, "BuffCrit");
		_IsNearScreenProperty = new P<bool>(this, "IsNearScreen");
		_IsHynotizedProperty = new P<bool>(this, "IsHynotized");
		_LastKnockBackAmountProperty = new P<float>(this, "LastKnockBackAmount");
		_IsSkillOnProperty = new P<bool>(this, "IsSkillOn");
		_IsStunedProperty = new P<bool>(this, "IsStuned");
		_BuffHPXProperty = new P<float>(this, "BuffHPX");
		_GotCriticalProperty = new P<bool>(this, "GotCritical");
		_SelectedSkillProperty = new P<int>(this, "SelectedSkill");
		_BuffAtkSpeedProperty = new P<float>(this, "BuffAtkSpeed");
		_LineOrderIndexProperty = new P<float>(this, "LineOrderIndex");
		_VictimInAttackRangeProperty = new P<bool>(this, "VictimInAttackRange");
		_VictimOutOfAttackRangeProperty = new P<bool>(this, "VictimOutOfAttackRange");
		_VictimInSpotRangeProperty = new P<bool>(this, "VictimInSpotRange");
		_VictimOutOfSpotRangeProperty = new P<bool>(this, "VictimOutOfSpotRange");
		_MaxHPProperty = new P<int>(this, "MaxHP");
		_LevelProperty = new P<int>(this, "Level");
		_AttackDmgProperty = new P<int>(this, "AttackDmg");
		_DefProperty = new P<int>(this, "Def");
		_SkillPointProperty = new P<int>(this, "SkillPoint");
		_RegenHPProperty = new P<int>(this, "RegenHP");
		_AvatarBodyPositionProperty = new P<UnityEngine.Vector3>(this, "AvatarBodyPosition");
		_AttackCritChanceProperty = new P<float>(this, "AttackCritChance");
		_SkillCritChanceProperty = new P<float>(this, "SkillCritChance");
		_SkillEffectXProperty = new P<float>(this, "SkillEffectX");
		_DodgeChanceProperty = new P<float>(this, "DodgeChance");
		_LifeDrainRateProperty = new P<float>(this, "LifeDrainRate");
		_AttackTimeProperty = new P<float>(this, "AttackTime");
		_MoveSpeedProperty = new P<float>(this, "MoveSpeed");
		_ExpGainXProperty = new P<float>(this, "ExpGainX");
		_CoolTimeReductionProperty = new P<float>(this, "CoolTimeReduction");
		_ActiveSkillsProperty = new ModelCollection<ConqSkillViewModel>(this, "ActiveSkills");
		// Subscribing straight after each collection is created means the hook sees every later
		// change made to it.
		_ActiveSkillsProperty.CollectionChanged += ActiveSkillsCollectionChanged;
		_PassiveSkillsProperty = new ModelCollection<ConqSkillViewModel>(this, "PassiveSkills");
		_PassiveSkillsProperty.CollectionChanged += PassiveSkillsCollectionChanged;
		// The Reset calls start the computed properties. They must follow all the constructions
		// above, because each dependents list dereferences property fields and reads the equipment
		// slots' Value.
		ResetVictimInAttackRange();
		ResetVictimOutOfAttackRange();
		ResetVictimInSpotRange();
		ResetVictimOutOfSpotRange();
		ResetMaxHP();
		ResetLevel();
		ResetAttackDmg();
		ResetDef();
		ResetSkillPoint();
		ResetRegenHP();
		ResetAvatarBodyPosition();
		ResetAttackCritChance();
		ResetSkillCritChance();
		ResetSkillEffectX();
		ResetDodgeChance();
		ResetLifeDrainRate();
		ResetAttackTime();
		ResetMoveSpeed();
		ResetExpGainX();
		ResetCoolTimeReduction();
		// Registers the bool flags as computers of the state machine's transitions:
		// VictimInSpotRange for VictimSpoted, VictimInAttackRange for CanAttackVictim, and
		// VictimOutOfAttackRange for CantAttackVictim.
		_StateProperty.VictimSpoted.AddComputer(_VictimInSpotRangeProperty);
		_StateProperty.CanAttackVictim.AddComputer(_VictimInAttackRangeProperty);
		_StateProperty.CantAttackVictim.AddComputer(_VictimOutOfAttackRangeProperty);
		// The VictimLost transition is linked two ways: to invocations of the VictimLost command,
		// and to the VictimOutOfSpotRange flag registered on the next line.
		_VictimLost.Subscribe(_StateProperty.VictimLost);
		_StateProperty.VictimLost.AddComputer(_VictimOutOfSpotRangeProperty);
		// Equipment-based dependents lists include only the slots that were filled when the Reset
		// ran. For that reason every slot change reruns the Reset of each of the ten
		// equipment-based stats, which is forty bindings in all. For example, with only a weapon
		// equipped, RegenHP listens to Weapon and Level. Equipping armor then fires the Armor
		// binding below, and the rebuilt list becomes Weapon, Armor and Level.
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetRegenHP();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetRegenHP();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetRegenHP();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetRegenHP();
		});
		// Each slot carries one binding per stat, so a single slot change disposes and recreates
		// ten computed subscriptions.
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetAttackCritChance();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetAttackCritChance();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetAttackCritChance();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetAttackCritChance();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetSkillCritChance();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetSkillCritChance();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetSkillCritChance();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetSkillCritChance();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetSkillEffectX();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetSkillEffectX();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetSkillEffectX();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetSkillEffectX();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetDodgeChance();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetDodgeChance();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetDodgeChance();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetDodgeChance();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetLifeDrainRate();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetLifeDrainRate();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetLifeDrainRate();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetLifeDrainRate();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetAttackTime();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetAttackTime();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetAttackTime();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetAttackTime();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetMoveSpeed();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetMoveSpeed();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetMoveSpeed();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetMoveSpeed();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetExpGainX();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetExpGainX();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetExpGainX();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetExpGainX();
		});
		ViewBindings.BindProperty(this, _WeaponProperty, delegate
		{
			ResetCoolTimeReduction();
		});
		ViewBindings.BindProperty(this, _ArmorProperty, delegate
		{
			ResetCoolTimeReduction();
		});
		ViewBindings.BindProperty(this, _Acc1Property, delegate
		{
			ResetCoolTimeReduction();
		});
		ViewBindings.BindProperty(this, _Acc2Property, delegate
		{
			ResetCoolTimeReduction();
		});
	}

	/// <summary>
	/// Disposes any previous computation, then makes the property computed from
	/// ComputeVictimInAttackRange using the current dependents, which are enumerated once into an
	/// array. DisposeWith also ties the new subscription to this view model's lifetime. Calling the
	/// method again is how a changed dependency list takes effect, and every Reset method below
	/// follows the same shape.
	/// </summary>
	public virtual void ResetVictimInAttackRange()
	{
		// The field is null on the first call from Bind, so there is nothing to dispose yet.
		if (_VictimInAttackRangeDisposable != null)
		{
			_VictimInAttackRangeDisposable.Dispose();
		}
		// ToArray fixes the dependency list at this moment. Later changes to which slots are
		// filled are not seen until the next Reset.
		_VictimInAttackRangeDisposable = _VictimInAttackRangeProperty.ToComputed(ComputeVictimInAttackRange, GetVictimInAttackRangeDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetVictimOutOfAttackRange()
	{
		if (_VictimOutOfAttackRangeDisposable != null)
		{
			_VictimOutOfAttackRangeDisposable.Dispose();
		}
		_VictimOutOfAttackRangeDisposable = _VictimOutOfAttackRangeProperty.ToComputed(ComputeVictimOutOfAttackRange, GetVictimOutOfAttackRangeDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetVictimInSpotRange()
	{
		if (_VictimInSpotRangeDisposable != null)
		{
			_VictimInSpotRangeDisposable.Dispose();
		}
		_VictimInSpotRangeDisposable = _VictimInSpotRangeProperty.ToComputed(ComputeVictimInSpotRange, GetVictimInSpotRangeDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetVictimOutOfSpotRange()
	{
		if (_VictimOutOfSpotRangeDisposable != null)
		{
			_VictimOutOfSpotRangeDisposable.Dispose();
		}
		_VictimOutOfSpotRangeDisposable = _VictimOutOfSpotRangeProperty.ToComputed(ComputeVictimOutOfSpotRange, GetVictimOutOfSpotRangeDependents().ToArray()).DisposeWith(this);
	}

	/// <summary>
	/// MaxHP's dependents never vary, so the single call from Bind is the only one made in this
	/// code.
	/// </summary>
	public virtual void ResetMaxHP()
	{
		if (_MaxHPDisposable != null)
		{
			_MaxHPDisposable.Dispose();
		}
		_MaxHPDisposable = _MaxHPProperty.ToComputed(ComputeMaxHP, GetMaxHPDependents().ToArray()).DisposeWith(this);
	}

	/// <summary>
	/// Bind calls this after ResetMaxHP. That order still works, because MaxHP's dependents list
	/// refers to the Level property object, which already exists, rather than to its computed
	/// value.
	/// </summary>
	public virtual void ResetLevel()
	{
		if (_LevelDisposable != null)
		{
			_LevelDisposable.Dispose();
		}
		_LevelDisposable = _LevelProperty.ToComputed(ComputeLevel, GetLevelDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetAttackDmg()
	{
		if (_AttackDmgDisposable != null)
		{
			_AttackDmgDisposable.Dispose();
		}
		_AttackDmgDisposable = _AttackDmgProperty.ToComputed(ComputeAttackDmg, GetAttackDmgDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetDef()
	{
		if (_DefDisposable != null)
		{
			_DefDisposable.Dispose();
		}
		_DefDisposable = _DefProperty.ToComputed(ComputeDef, GetDefDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetSkillPoint()
	{
		if (_SkillPointDisposable != null)
		{
			_SkillPointDisposable.Dispose();
		}
		_SkillPointDisposable = _SkillPointProperty.ToComputed(ComputeSkillPoint, GetSkillPointDependents().ToArray()).DisposeWith(this);
	}

	/// <summary>
	/// Called once from Bind and again from every equipment slot change, so its dependency list
	/// tracks which of Weapon, Armor, Acc1 and Acc2 are filled.
	/// </summary>
	public virtual void ResetRegenHP()
	{
		if (_RegenHPDisposable != null)
		{
			_RegenHPDisposable.Dispose();
		}
		_RegenHPDisposable = _RegenHPProperty.ToComputed(ComputeRegenHP, GetRegenHPDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetAvatarBodyPosition()
	{
		if (_AvatarBodyPositionDisposable != null)
		{
			_AvatarBodyPositionDisposable.Dispose();
		}
		_AvatarBodyPositionDisposable = _AvatarBodyPositionProperty.ToComputed(ComputeAvatarBodyPosition, GetAvatarBodyPositionDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetAttackCritChance()
	{
		if (_AttackCritChanceDisposable != null)
		{
			_AttackCritChanceDisposable.Dispose();
		}
		_AttackCritChanceDisposable = _AttackCritChanceProperty.ToComputed(ComputeAttackCritChance, GetAttackCritChanceDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetSkillCritChance()
	{
		if (_SkillCritChanceDisposable != null)
		{
			_SkillCritChanceDisposable.Dispose();
		}
		_SkillCritChanceDisposable = _SkillCritChanceProperty.ToComputed(ComputeSkillCritChance, GetSkillCritChanceDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetSkillEffectX()
	{
		if (_SkillEffectXDisposable != null)
		{
			_SkillEffectXDisposable.Dispose();
		}
		_SkillEffectXDisposable = _SkillEffectXProperty.ToComputed(ComputeSkillEffectX, GetSkillEffectXDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetDodgeChance()
	{
		if (_DodgeChanceDisposable != null)
		{
			_DodgeChanceDisposable.Dispose();
		}
		_DodgeChanceDisposable = _DodgeChanceProperty.ToComputed(ComputeDodgeChance, GetDodgeChanceDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetLifeDrainRate()
	{
		if (_LifeDrainRateDisposable != null)
		{
			_LifeDrainRateDisposable.Dispose();
		}
		_LifeDrainRateDisposable = _LifeDrainRateProperty.ToComputed(ComputeLifeDrainRate, GetLifeDrainRateDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetAttackTime()
	{
		if (_AttackTimeDisposable != null)
		{
			_AttackTimeDisposable.Dispose();
		}
		_AttackTimeDisposable = _AttackTimeProperty.ToComputed(ComputeAttackTime, GetAttackTimeDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetMoveSpeed()
	{
		if (_MoveSpeedDisposable != null)
		{
			_MoveSpeedDisposable.Dispose();
		}
		_MoveSpeedDisposable = _MoveSpeedProperty.ToComputed(ComputeMoveSpeed, GetMoveSpeedDependents().ToArray()).DisposeWith(this);
	}

	public virtual void ResetExpGainX()
	{
		if (_ExpGainXDisposable != null)
		{
			_ExpGainXDisposable.Dispose();
		}
		_ExpGainXDisposable = _ExpGainXProperty.ToComputed(ComputeExpGainX, GetExpGainXDependents().ToArray()).DisposeWith(this);
	}

	/// <summary>
	/// Last of the ten equipment-based Resets; like the others, it is reached from Bind and from
	/// each slot's four bindings.
	/// </summary>
	public virtual void ResetCoolTimeReduction()
	{
		if (_CoolTimeReductionDisposable != null)
		{
			_CoolTimeReductionDisposable.Dispose();
		}
		_CoolTimeReductionDisposable = _CoolTimeReductionProperty.ToComputed(ComputeCoolTimeReduction, GetCoolTimeReductionDependents().ToArray()).DisposeWith(this);
	}

	/// <summary>
	/// Hook for ActiveSkills changes. It is empty here, so adding or removing skills updates no
	/// derived value unless a derived class overrides it.
	/// </summary>
	protected virtual void ActiveSkillsCollectionChanged(NotifyCollectionChangedEventArgs args)
	{
	}

	/// <summary>
	/// Hook for PassiveSkills changes, also empty here, with the same effect for passive skills.
	/// </summary>
	protected virtual void PassiveSkillsCollectionChanged(NotifyCollectionChangedEventArgs args)
	{
	}

	/// <summary>
	/// Returns false here, whatever the distance, so CanAttackVictim's computer stays false unless
	/// a derived class overrides this method.
	/// </summary>
	public virtual bool ComputeVictimInAttackRange()
	{
		return default(bool);
	}

	/// <summary>
	/// VictimInAttackRange is recomputed whenever DistanceToVictim changes.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetVictimInAttackRangeDependents()
	{
		yield return _DistanceToVictimProperty;
		yield break;
	}

	public virtual bool ComputeVictimOutOfAttackRange()
	{
		return default(bool);
	}

	/// <summary>
	/// Depends only on the in-range flag, so this flag is recomputed after VictimInAttackRange
	/// changes rather than directly from the distance.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetVictimOutOfAttackRangeDependents()
	{
		yield return _VictimInAttackRangeProperty;
		yield break;
	}

	public virtual bool ComputeVictimInSpotRange()
	{
		return default(bool);
	}

	/// <summary>
	/// VictimInSpotRange also follows DistanceToVictim alone, so the spot and attack flags update
	/// from the same distance value.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetVictimInSpotRangeDependents()
	{
		yield return _DistanceToVictimProperty;
		yield break;
	}

	public virtual bool ComputeVictimOutOfSpotRange()
	{
		return default(bool);
	}

	/// <summary>
	/// Depends on VictimInSpotRange, and the result feeds the state machine's VictimLost
	/// transition.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetVictimOutOfSpotRangeDependents()
	{
		yield return _VictimInSpotRangeProperty;
		yield break;
	}

	/// <summary>
	/// Returns 0 here, so MaxHP stays 0 until a derived class overrides this method.
	/// </summary>
	public virtual int ComputeMaxHP()
	{
		return default(int);
	}

	/// <summary>
	/// MaxHP is recomputed when either Level or BuffHPX changes.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetMaxHPDependents()
	{
		yield return _LevelProperty;
		yield return _BuffHPXProperty;
		yield break;
	}

	public virtual int ComputeLevel()
	{
		return default(int);
	}

	/// <summary>
	/// Level is recomputed from EXP alone, and it is itself a dependent of most other stats.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetLevelDependents()
	{
		yield return _EXPProperty;
		yield return _EXPProperty;
		yield break;
	}

	public virtual int ComputeAttackDmg()
	{
		return default(int);
	}

	/// <summary>
	/// AttackDmg reacts to Level and BuffAtk.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetAttackDmgDependents()
	{
		yield return _LevelProperty;
		yield return _BuffAtkProperty;
		yield break;
	}

	public virtual int ComputeDef()
	{
		return default(int);
	}

	/// <summary>
	/// Def reacts to Level and to both BuffDef and BuffIceDef, so a change to either buff triggers
	/// ComputeDef.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetDefDependents()
	{
		yield return _LevelProperty;
		yield return _BuffDefProperty;
		yield return _BuffIceDefProperty;
		yield break;
	}

	public virtual int ComputeSkillPoint()
	{
		return default(int);
	}

	public virtual IEnumerable<IObservableProperty> GetSkillPointDependents()
	{
		// SkillPoint depends only on Level, so a level change is its single trigger.
		yield return _LevelProperty;
		yield break;
	}

	public virtual int ComputeRegenHP()
	{
		return default(int);
	}

	/// <summary>
	/// Yields only the filled slots, read at the moment Reset enumerates this list, and always ends
	/// with Level. For example, with Weapon and Acc2 filled and Armor and Acc1 empty, the list is
	/// Weapon, Acc2, Level.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetRegenHPDependents()
	{
		// Because of this null check, a slot that is empty now and filled later would never
		// trigger a recompute on its own. The slot bindings in Bind cover that case by rerunning
		// the Reset.
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}

	public virtual UnityEngine.Vector3 ComputeAvatarBodyPosition()
	{
		// Returns the zero vector here.
		return default(UnityEngine.Vector3);
	}

	public virtual IEnumerable<IObservableProperty> GetAvatarBodyPositionDependents()
	{
		// AvatarBodyPosition follows AvatarPosition and BodyCenterLocalPos.
		yield return _AvatarPositionProperty;
		yield return _BodyCenterLocalPosProperty;
		yield break;
	}

	public virtual float ComputeAttackCritChance()
	{
		return default(float);
	}

	/// <summary>
	/// Same slot pattern as RegenHP: filled slots first, then Level.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetAttackCritChanceDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}

	public virtual float ComputeSkillCritChance()
	{
		return default(float);
	}

	public virtual IEnumerable<IObservableProperty> GetSkillCritChanceDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}

	public virtual float ComputeSkillEffectX()
	{
		return default(float);
	}

	/// <summary>
	/// SkillEffectX uses the same slot-then-Level list, rebuilt on each slot change.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetSkillEffectXDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}

	public virtual float ComputeDodgeChance()
	{
		return default(float);
	}

	public virtual IEnumerable<IObservableProperty> GetDodgeChanceDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}

	public virtual float ComputeLifeDrainRate()
	{
		return default(float);
	}

	public virtual IEnumerable<IObservableProperty> GetLifeDrainRateDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		// LifeDrainRate also reacts to the BuffS flag, making it the only equipment-based stat
		// tied to a bool property.
		yield return _BuffSProperty;
		yield break;
	}

	public virtual float ComputeAttackTime()
	{
		return default(float);
	}

	public virtual IEnumerable<IObservableProperty> GetAttackTimeDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		// After Level, AttackTime also lists BuffAttackTime and BuffAtkSpeed, making it the only
		// equipment-based stat tied to two buff properties.
		yield return _BuffAttackTimeProperty;
		yield return _BuffAtkSpeedProperty;
		yield break;
	}

	public virtual float ComputeMoveSpeed()
	{
		return default(float);
	}

	public virtual IEnumerable<IObservableProperty> GetMoveSpeedDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}

	public virtual float ComputeExpGainX()
	{
		return default(float);
	}

	public virtual IEnumerable<IObservableProperty> GetExpGainXDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}

	public virtual float ComputeCoolTimeReduction()
	{
		return default(float);
	}

	/// <summary>
	/// CoolTimeReduction uses the same slot-then-Level list as the other equipment-based stats, and
	/// it is rebuilt by the last group of slot bindings in Bind.
	/// </summary>
	public virtual IEnumerable<IObservableProperty> GetCoolTimeReductionDependents()
	{
		if (_WeaponProperty.Value != null)
		{
			yield return _WeaponProperty;
		}
		if (_ArmorProperty.Value != null)
		{
			yield return _ArmorProperty;
		}
		if (_Acc1Property.Value != null)
		{
			yield return _Acc1Property;
		}
		if (_Acc2Property.Value != null)
		{
			yield return _Acc2Property;
		}
		yield return _LevelProperty;
		yield break;
	}
}
