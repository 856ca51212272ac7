/*
 * Binds a view to a ConqCharacterViewModel and serves as the shared base for the player and AI
 * character views, and through the AI view for enemy and friend views. CreateModel asks the
 * container for a ConqCharacterController and returns what RequestViewModel gives for it.
 * InitializeViewModel then copies the underscore fields onto the model, turning each view
 * reference into that view's own view model. After binding, the Execute methods hand the model's
 * commands to ExecuteCommand, along with any argument they receive. The subclasses shown call
 * base.InitializeViewModel, so these fields are copied for them too.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqCharacterViewBase : ViewBase
{
	#region AUTO-GENERATED
	/// <summary>
	/// Casts ViewModelObject on every read. It throws InvalidCastException if the bound object is
	/// not a ConqCharacterViewModel or derived type, and gives null while nothing is bound.
	/// Assigning sets ViewModelObject directly.
	/// </summary>
	public ConqCharacterViewModel ConqCharacter { get { return (ConqCharacterViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	/// <summary>
	/// Subclasses override this again, so a view reports the type of its most derived class: an
	/// enemy view reports ConqEnemyViewModel, not this type.
	/// </summary>
	public override System.Type ViewModelType { get { return typeof (ConqCharacterViewModel); } }

	/// <summary>
	/// Subclasses override this to resolve their own controller, so this version is used only by a
	/// subclass that does not.
	/// </summary>
	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqCharacterController> ());
	}

	/// <summary>
	/// Hidden fields holding starting values that InitializeViewModel copies onto the model. Each
	/// maps to the model property with the same name minus the underscore. In this code only
	/// InitializeViewModel reads them, so changing one after binding does not reach the model.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _HP;
	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _Victim;
	[HideInInspector][UFGroup("View Model Properties")] public Vector3 _TargetPosition;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _IsDead;
	[UFGroup("View Model Properties")]
	[HideInInspector] public string _TriggerName;
	[HideInInspector][UFGroup("View Model Properties")] public string _Tag;
	[UFGroup("View Model Properties")]
	[HideInInspector] public float _AttackRange;
	[HideInInspector][UFGroup("View Model Properties")] public float _SpotRange;
	[UFGroup("View Model Properties")]
	[HideInInspector] public Vector3 _BodyCenterLocalPos;
	[HideInInspector][UFGroup("View Model Properties")] public int _FireSkillIndex;
	[HideInInspector][UFGroup("View Model Properties")] public bool _AutoTargettingOn;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _EXP;
	[UFGroup("View Model Properties")]
	[HideInInspector] public string _ID;
	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _Weapon;
	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _Armor;
	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _Acc1;
	[HideInInspector][UFGroup("View Model Properties")] public ViewBase _Acc2;
	[HideInInspector][UFGroup("View Model Properties")] public string _Name;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _CharIndex;
	[UFGroup("View Model Properties")]
	[HideInInspector] public string _JobClass;
	[UFGroup("View Model Properties")]
	[HideInInspector] public string _itemTypes;
	[HideInInspector][UFGroup("View Model Properties")] public int _PosionedDmg;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _RemainStunTime;
	[HideInInspector][UFGroup("View Model Properties")] public int _RemainFrozenTime;
	[HideInInspector][UFGroup("View Model Properties")] public float _BuffAtk;
	[UFGroup("View Model Properties")]
	[HideInInspector] public float _BuffDef;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _BuffM;
	[HideInInspector][UFGroup("View Model Properties")] public bool _BuffS;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _BurnDmg;
	[HideInInspector][UFGroup("View Model Properties")] public bool _Dodge;
	[HideInInspector][UFGroup("View Model Properties")] public int _LastDamageTaken;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _LastHealTaken;
	[HideInInspector][UFGroup("View Model Properties")] public float _BuffIceDef;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _IsOnScreen;
	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _TargetVictim;
	[HideInInspector][UFGroup("View Model Properties")] public int _LastExpAdded;
	[HideInInspector][UFGroup("View Model Properties")] public ViewBase _PrevVictim;
	[UFGroup("View Model Properties")]
	[HideInInspector] public float _BuffAttackTime;
	[HideInInspector][UFGroup("View Model Properties")] public float _BuffCrit;
	[HideInInspector][UFGroup("View Model Properties")] public bool _IsNearScreen;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _IsHynotized;
	[UFGroup("View Model Properties")]
	[HideInInspector] public float _LastKnockBackAmount;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _IsSkillOn;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _IsStuned;
	[HideInInspector][UFGroup("View Model Properties")] public float _BuffHPX;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _GotCritical;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _SelectedSkill;
	[UFGroup("View Model Properties")]
	[HideInInspector] public float _BuffAtkSpeed;
	[UFGroup("View Model Properties")]
	[HideInInspector] public float _LineOrderIndex;

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// Hard cast: a model that is not a ConqCharacterViewModel or derived type throws
		// InvalidCastException here, before any property is set.
		var model = (ConqCharacterViewModel)viewModel;
		model.HP = _HP;
		// The null check stops an unset reference from throwing NullReferenceException and gives a
		// null Victim instead. The as cast also gives null when the referenced view holds a model
		// that is not a ConqCharacterViewModel. Pointing _Victim at a view bound to some other
		// model type therefore leaves Victim null.
		model.Victim = _Victim == null ? null : _Victim.ViewModelObject as ConqCharacterViewModel;
		model.TargetPosition = _TargetPosition;
		model.IsDead = _IsDead;
		model.TriggerName = _TriggerName;
		model.Tag = _Tag;
		model.AttackRange = _AttackRange;
		model.SpotRange = _SpotRange;
		model.BodyCenterLocalPos = _BodyCenterLocalPos;
		model.FireSkillIndex = _FireSkillIndex;
		model.AutoTargettingOn = _AutoTargettingOn;
		model.EXP = _EXP;
		model.ID = _ID;
		// The equipment slots follow the same rule with their own types. _Weapon needs a view
		// bound to a ConqWeaponViewModel, _Armor one bound to a ConqArmorViewModel, and both _Acc1
		// and _Acc2 one bound to a ConqAccViewModel. Any other binding leaves the slot null.
		model.Weapon = _Weapon == null ? null : _Weapon.ViewModelObject as ConqWeaponViewModel;
		model.Armor = _Armor == null ? null : _Armor.ViewModelObject as ConqArmorViewModel;
		model.Acc1 = _Acc1 == null ? null : _Acc1.ViewModelObject as ConqAccViewModel;
		model.Acc2 = _Acc2 == null ? null : _Acc2.ViewModelObject as ConqAccViewModel;
		model.Name = _Name;
		model.CharIndex = _CharIndex;
		model.JobClass = _JobClass;
		model.itemTypes = _itemTypes;
		model.PosionedDmg = _PosionedDmg;
		model.RemainStunTime = _RemainStunTime;
		model.RemainFrozenTime = _RemainFrozenTime;
		model.BuffAtk = _BuffAtk;
		model.BuffDef = _BuffDef;
		model.BuffM = _BuffM;
		model.BuffS = _BuffS;
		model.BurnDmg = _BurnDmg;
		model.Dodge = _Dodge;
		model.LastDamageTaken = _LastDamageTaken;
		model.LastHealTaken = _LastHealTaken;
		model.BuffIceDef = _BuffIceDef;
		model.IsOnScreen = _IsOnScreen;
		// TargetVictim and PrevVictim resolve the same way as Victim, so the three may point at
		// different characters or at the same one.
		model.TargetVictim = _TargetVictim == null ? null : _TargetVictim.ViewModelObject as ConqCharacterViewModel;
		model.LastExpAdded = _LastExpAdded;
		model.PrevVictim = _PrevVictim == null ? null : _PrevVictim.ViewModelObject as ConqCharacterViewModel;
		model.BuffAttackTime = _BuffAttackTime;
		model.BuffCrit = _BuffCrit;
		model.IsNearScreen = _IsNearScreen;
		model.IsHynotized = _IsHynotized;
		model.LastKnockBackAmount = _LastKnockBackAmount;
		model.IsSkillOn = _IsSkillOn;
		model.IsStuned = _IsStuned;
		model.BuffHPX = _BuffHPX;
		model.GotCritical = _GotCritical;
		model.SelectedSkill = _SelectedSkill;
		model.BuffAtkSpeed = _BuffAtkSpeed;
		model.LineOrderIndex = _LineOrderIndex;
	}

	/// <summary>
	/// Each Execute method reads ConqCharacter, so it needs a bound view model; with none bound,
	/// reading the command from null throws NullReferenceException. The Int32 argument is passed to
	/// ExecuteCommand together with the model's command.
	/// </summary>
	public virtual void ExecuteTakeDamage(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.TakeDamage, arg); }

	public virtual void ExecuteTriggerAnimation(String arg) { ExecuteCommand<String>(ConqCharacter.TriggerAnimation, arg); }

	/// <summary>
	/// Takes a character view model directly, unlike the _Victim field, which holds a view and is
	/// converted only during initialization.
	/// </summary>
	public virtual void ExecuteSetVictim(ConqCharacterViewModel conqCharacter) { ExecuteCommand<ConqCharacterViewModel>(ConqCharacter.SetVictim, conqCharacter); }

	public virtual void ExecuteSetBodyCenterLocalPos(Vector3 arg) { ExecuteCommand<Vector3>(ConqCharacter.SetBodyCenterLocalPos, arg); }

	/// <summary>
	/// Commands with no argument use the non-generic ExecuteCommand overload.
	/// </summary>
	public virtual void ExecuteVictimLost() { ExecuteCommand(ConqCharacter.VictimLost); }

	public virtual void ExecuteFireSkill(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.FireSkill, arg); }

	public virtual void ExecuteTakeHeal(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.TakeHeal, arg); }

	public virtual void ExecuteAddExp(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.AddExp, arg); }

	public virtual void ExecuteInitData() { ExecuteCommand(ConqCharacter.InitData); }

	/// <summary>
	/// SetWeapon and EquipWeapon are separate commands on the model with the same argument type.
	/// This view forwards each to its own command and treats them no differently.
	/// </summary>
	public virtual void ExecuteSetWeapon(ConqWeaponViewModel conqWeapon) { ExecuteCommand<ConqWeaponViewModel>(ConqCharacter.SetWeapon, conqWeapon); }

	public virtual void ExecuteSetArmor(ConqArmorViewModel conqArmor) { ExecuteCommand<ConqArmorViewModel>(ConqCharacter.SetArmor, conqArmor); }

	public virtual void ExecuteSetAcc1(ConqAccViewModel conqAcc) { ExecuteCommand<ConqAccViewModel>(ConqCharacter.SetAcc1, conqAcc); }

	public virtual void ExecuteSetAcc2(ConqAccViewModel conqAcc) { ExecuteCommand<ConqAccViewModel>(ConqCharacter.SetAcc2, conqAcc); }

	public virtual void ExecuteEquipWeapon(ConqWeaponViewModel conqWeapon) { ExecuteCommand<ConqWeaponViewModel>(ConqCharacter.EquipWeapon, conqWeapon); }

	public virtual void ExecuteEquipArmor(ConqArmorViewModel conqArmor) { ExecuteCommand<ConqArmorViewModel>(ConqCharacter.EquipArmor, conqArmor); }

	public virtual void ExecuteEquipAcc1(ConqAccViewModel conqAcc) { ExecuteCommand<ConqAccViewModel>(ConqCharacter.EquipAcc1, conqAcc); }

	public virtual void ExecuteEquipAcc2(ConqAccViewModel conqAcc) { ExecuteCommand<ConqAccViewModel>(ConqCharacter.EquipAcc2, conqAcc); }

	public virtual void ExecuteTakeStun(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.TakeStun, arg); }

	public virtual void ExecuteTakePosion(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.TakePosion, arg); }

	public virtual void ExecuteTakeFrozen(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.TakeFrozen, arg); }

	/// <summary>
	/// Commands such as TakeDefUp take a Single, while ones such as TakeStun take an Int32. The
	/// generic argument of ExecuteCommand has to match the command's parameter type.
	/// </summary>
	public virtual void ExecuteTakeDefUp(Single arg) { ExecuteCommand<Single>(ConqCharacter.TakeDefUp, arg); }

	public virtual void ExecuteReCalculateData() { ExecuteCommand(ConqCharacter.ReCalculateData); }

	public virtual void ExecuteTakeBurn(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.TakeBurn, arg); }

	public virtual void ExecuteTakeIceShield(Single arg) { ExecuteCommand<Single>(ConqCharacter.TakeIceShield, arg); }

	public virtual void ExecuteTakeHypnotize(Int32 arg) { ExecuteCommand<Int32>(ConqCharacter.TakeHypnotize, arg); }

	public virtual void ExecuteTakeKnockBack(Single arg) { ExecuteCommand<Single>(ConqCharacter.TakeKnockBack, arg); }

	public virtual void ExecuteTakeAtkUp(Single arg) { ExecuteCommand<Single>(ConqCharacter.TakeAtkUp, arg); }

	/// <summary>
	/// The UnEquip commands take no argument, unlike their Equip counterparts, which pass the item
	/// view model.
	/// </summary>
	public virtual void ExecuteUnEquipWeapon() { ExecuteCommand(ConqCharacter.UnEquipWeapon); }

	public virtual void ExecuteUnEquipArmor() { ExecuteCommand(ConqCharacter.UnEquipArmor); }

	public virtual void ExecuteUnEquipAcc1() { ExecuteCommand(ConqCharacter.UnEquipAcc1); }

	public virtual void ExecuteUnEquipAcc2() { ExecuteCommand(ConqCharacter.UnEquipAcc2); }

	public virtual void ExecuteTakeAtkSpeedUp(Single arg) { ExecuteCommand<Single>(ConqCharacter.TakeAtkSpeedUp, arg); }

	
	#endregion
}
