/*
 * Combines stored character state with stats derived from data-sheet rows. Each Compute override
 * looks up the character's row by ID, the item rows of the four equipment slots and the sheet rows
 * of the passive skills, then folds them with the buff fields into the value of one computed
 * property. Plain state lives in observable P<T> wrappers, which the accessors read and write
 * through Value. WireCommands binds every command to a ConqCharacterControllerBase with this
 * object as sender, so the game logic runs in the controller. Assigning a character, item or skill
 * reference sets that object's ParentConqCharacter to this character. Write and Read mirror the
 * same keys, and they handle references and skill lists only when the stream is deep.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;
using GoogleFu;

public class ConqCharacterViewModel : ConqCharacterViewModelBase
{
    /// <summary>
    /// Another character writes here when it assigns this one as its Victim, TargetVictim or
    /// PrevVictim. Each such assignment overwrites the earlier value, so only the latest assigner
    /// is kept.
    /// </summary>
    private ConqCharacterViewModel _ParentConqCharacter;
    /// <summary>
    /// These parent links of other owner types are only stored and returned by their properties
    /// further down. Nothing in the stat computations reads them.
    /// </summary>
    private ConqFriendViewModel _ParentConqFriend;
    private ConqGameCoreViewModel _ParentConqGameCore;

    /// <summary>
    /// The controller goes to the base. WireCommands later casts it to ConqCharacterControllerBase
    /// to bind every command, so it must be of that type.
    /// </summary>
    public ConqCharacterViewModel(ConqCharacterControllerBase controller, bool initialize = true)
      : base(controller, initialize)
    { 
    }

    public ConqCharacterViewModel()
      : base()
    {
    }


    /// <summary>
    /// Gathers the sheet rows of the equipped items in slot order Weapon, Armor, Acc1, Acc2,
    /// skipping empty slots. A character with nothing equipped yields an empty list, and every stat
    /// sum over it is then 0. Each call builds a new list and repeats the database lookups. Each
    /// stat method below calls it once.
    /// </summary>
    private List<ItemSheetRow> GetAllItemRows()
    {
        List<ItemSheetRow> itemRows = new List<ItemSheetRow>();
        if (Weapon != null)
            itemRows.Add(ConqDataDB.Instance.GetItemSheetRowData(Weapon.ID));
        if (Armor != null)
            itemRows.Add(ConqDataDB.Instance.GetItemSheetRowData(Armor.ID));
        if (Acc1 != null)
            itemRows.Add(ConqDataDB.Instance.GetItemSheetRowData(Acc1.ID));
        if (Acc2 != null)
            itemRows.Add(ConqDataDB.Instance.GetItemSheetRowData(Acc2.ID));

        return itemRows;
    }

    /// <summary>
    /// Level depends on EXP alone, through the experience table in ConqDataDB. The character row is
    /// fetched only to check that ID names a known character, so an unknown ID gives level 0
    /// whatever the EXP is.
    /// </summary>
    public override int ComputeLevel()
    {
        CharacterSheetRow charRow = ConqDataDB.Instance.GetCharSheetRowData(ID);

        if (charRow == null)
            return 0;

        return ConqDataDB.Instance.GetLevel(EXP);
    }

    /// <summary>
    /// MaxHP is (base HP + level bonus + every item's _hpadd) × (1 + BuffHPX + Σ passive _hpx ×
    /// skill level), truncated toward zero by the int cast. For example, base 100, level bonus 50
    /// and items 20 and 10 give 180. BuffHPX 0.1 plus one passive with _hpx 0.05 at level 2 gives a
    /// multiplier of 1.2, so the result is 216. An unknown ID gives 0.
    /// </summary>
    public override int ComputeMaxHP()
    {
        CharacterSheetRow charRow = ConqDataDB.Instance.GetCharSheetRowData(ID);

        if (charRow == null)
            return 0;

        // The flat part is summed before the multiplier, so buffs and passives scale item bonuses
        // too. The level bonus comes from a table keyed by Level and the row's _ismelee flag, so
        // melee and ranged characters of equal level can differ. A passive skill at level 0 adds
        // nothing.
        return (int)((charRow._basehp + ConqDataDB.Instance.GetLevelHP(Level, charRow._ismelee) + GetAllItemRows().Select(item=> item._hpadd).Sum()) * (1f + BuffHPX + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._hpx * skill.Level).Sum()));
    }

    /// <summary>
    /// AttackDmg follows the MaxHP pattern, using _baseatk, the attack level table, item _atkadd,
    /// BuffAtk and passive _atkx. For example, base 30 + level 12 + weapon 8 = 50. BuffAtk 0.2 plus
    /// one passive _atkx 0.1 at level 1 gives 1.3, so the result is 65. An unknown ID gives 0.
    /// </summary>
    public override int ComputeAttackDmg()
    {
        
        CharacterSheetRow charRow = ConqDataDB.Instance.GetCharSheetRowData(ID);

        if (charRow == null)
            return 0;

        return (int)((charRow._baseatk + ConqDataDB.Instance.GetLevelAtk(Level, charRow._ismelee) + GetAllItemRows().Select(item => item._atkadd).Sum()) * (1f + BuffAtk + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._atkx * skill.Level).Sum()));
    }

    /// <summary>
    /// Def differs from HP and attack in its level part. That part is linear, _lvadvdef × Level,
    /// worked out here instead of read from a table. BuffDef and BuffIceDef both add into the
    /// multiplier. For example, base 10 + 2 × level 5 + armor 5 = 25. BuffDef 0.2 + BuffIceDef 0.3
    /// gives 1.5, so 37.5 truncates to 37.
    /// </summary>
    public override int ComputeDef()
    {
        CharacterSheetRow charRow = ConqDataDB.Instance.GetCharSheetRowData(ID);

        if (charRow == null)
            return 0;

        return (int)((charRow._basedef + charRow._lvadvdef * Level + GetAllItemRows().Select(item => item._defadd).Sum()) * (1f + BuffDef + BuffIceDef + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._defx * skill.Level).Sum()));
    }

    /// <summary>
    /// Gives one point per level, minus the levels already put into every active and passive skill.
    /// For example, level 10 with active skills at 3 and 2 and one passive at 1 leaves 4. Nothing
    /// clamps the result, so skill levels summing past Level give a negative value.
    /// </summary>
    public override int ComputeSkillPoint()
    {
        return Level - ActiveSkills.Select(skill=>skill.Level).Sum() - PassiveSkills.Select(skill => skill.Level).Sum();
    }

    /// <summary>
    /// RegenHP is a flat sum of item _hpregen plus passive _hpregen × skill level, with no buff
    /// term. No character row is read, so unlike the stats above an unknown ID does not zero it.
    /// </summary>
    public override int ComputeRegenHP()
    {
        return GetAllItemRows().Select(item => item._hpregen).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._hpregen * skill.Level).Sum();
    }
    /// <summary>
    /// The three sources add as plain terms: items, passives per level and BuffCrit. Nothing clamps
    /// the total to a probability range. For example, item 0.05, passive 0.02 at level 3 and
    /// BuffCrit 0.1 give 0.21.
    /// </summary>
    public override float ComputeAttackCritChance()
    {
        return GetAllItemRows().Select(item => item._critchanceadd).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._critchanceadd * skill.Level).Sum() + BuffCrit;
    }
    /// <summary>
    /// This uses the same additive pattern as the attack crit chance, but with no buff term.
    /// BuffCrit affects only attack crits.
    /// </summary>
    public override float ComputeSkillCritChance()
    {
        return GetAllItemRows().Select(item => item._skillcritchanceadd).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._skillcritchanceadd * skill.Level).Sum();
    }
   

    /// <summary>
    /// DodgeChance is the sum of item and per-level passive bonuses, with no buff and no clamp. A
    /// total above 1 is returned as is.
    /// </summary>
    public override float ComputeDodgeChance()
    {
        return GetAllItemRows().Select(item => item._dodgepercentadd).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._dodgepercentadd * skill.Level).Sum();
    }

    /// <summary>
    /// LifeDrainRate uses the same additive pattern: item bonus plus passive bonus × skill level,
    /// starting from 0.
    /// </summary>
    public override float ComputeLifeDrainRate()
    {
        return GetAllItemRows().Select(item => item._lifedrainpercentadd).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._lifedrainpercentadd * skill.Level).Sum();
    }

    /// <summary>
    /// MoveSpeed is base speed × (1 + item _speedx + passive _speedx × level). For example, base 3
    /// with items 0.2 and a passive 0.05 at level 2 gives 3 × 1.3 = 3.9. An unknown ID gives 1.0
    /// here instead of 0.
    /// </summary>
    public override float ComputeMoveSpeed()
    {
        CharacterSheetRow charRow = ConqDataDB.Instance.GetCharSheetRowData(ID);
        
        if (charRow == null)
            return 1.0f;

        // A bonus of 0.2 means +20% of the base speed. Nothing clamps the multiplier, so large
        // negative bonuses give a negative speed.
        return charRow._basespd * (1f + GetAllItemRows().Select(item => item._speedx).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._speedx  * skill.Level).Sum());
    }

    /// <summary>
    /// AttackTime is base attack time divided by (1 + every speed bonus), so larger bonuses shorten
    /// the interval between attacks. For example, 2.0 / (1 + 0.25 + 0.1 + 0.15 + 0) = 2.0 / 1.5 ≈
    /// 1.33. An unknown ID gives 2.0. If the bonuses sum to -1, float division by zero yields
    /// infinity, or NaN when the attack time is also 0.
    /// </summary>
    public override float ComputeAttackTime()
    {
        CharacterSheetRow charRow = ConqDataDB.Instance.GetCharSheetRowData(ID);
        
        if (charRow == null)
            return 2.0f;

        // Four sources add into one divisor: item _attackspeedx, per-level passive _attackspeedx,
        // BuffAttackTime and BuffAtkSpeed. Both buffs act identically.
        return charRow._attacktime / (1f + GetAllItemRows().Select(item => item._attackspeedx).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._attackspeedx * skill.Level).Sum() + BuffAttackTime +BuffAtkSpeed);
    }

    /// <summary>
    /// This multiplier starts at 1. For example, an item 0.1 and a passive 0.05 at level 2 give
    /// 1.2.
    /// </summary>
    public override float ComputeSkillEffectX()
    {
        return 1f + GetAllItemRows().Select(item => item._skilleffectx).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._skilleffectx * skill.Level).Sum();
    }

    /// <summary>
    /// Unlike the multipliers, this starts at 0 and is a plain sum. Nothing limits it, so it can
    /// exceed 1.
    /// </summary>
    public override float ComputeCoolTimeReduction()
    {
        return GetAllItemRows().Select(item => item._cooltimereduce).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._cooltimereduce * skill.Level).Sum();
    }
    /// <summary>
    /// This starts at 1 like SkillEffectX, and items and per-level passives add to it.
    /// </summary>
    public override float ComputeExpGainX()
    {
        return 1f + GetAllItemRows().Select(item => item._expgainx).Sum() + PassiveSkills.Select(skill => ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID)._expgainx * skill.Level).Sum();
    }

    


    /// <summary>
    /// Forms a plain vector sum, so the local offset is not rotated by any facing. For example,
    /// (1,0,2) + (0,1.2,0) gives (1,1.2,2).
    /// </summary>
    public override Vector3 ComputeAvatarBodyPosition()
    {

        return AvatarPosition + BodyCenterLocalPos;
    }

    /// <summary>
    /// The body centre in world space, worked out now rather than read from AvatarBodyPosition.
    /// </summary>
    public Vector3 BodyCenterPos
    {
        get { return ComputeAvatarBodyPosition(); }
    }
    /// <summary>
    /// Compares the stored DistanceToVictim with AttackRange and measures no positions itself. The
    /// test is strict: with AttackRange 2 and distance exactly 2.0 the result is false.
    /// </summary>
    public override bool ComputeVictimInAttackRange()
    {
        return DistanceToVictim < AttackRange;
    }

    /// <summary>
    /// Uses the same strict test against SpotRange, so a victim exactly at SpotRange is not
    /// spotted.
    /// </summary>
    public override bool ComputeVictimInSpotRange()
    {

        return DistanceToVictim < SpotRange;
    }

    /// <summary>
    /// Reads the stored VictimInAttackRange value, not the distance. The result is the exact
    /// opposite of the in-range test only once VictimInAttackRange has been computed for the
    /// current distance.
    /// </summary>
    public override bool ComputeVictimOutOfAttackRange()
    {
        return !VictimInAttackRange;
    }

    /// <summary>
    /// Negates the stored VictimInSpotRange value the same way, so it depends on that property
    /// being current.
    /// </summary>
    public override bool ComputeVictimOutOfSpotRange()
    {

        return !VictimInSpotRange;
    }
	
	/* Observable Properties */
	public virtual P<Vector3> AvatarPositionProperty { get { return _AvatarPositionProperty; } }
	/// <summary>
	/// A 3D Vector of X, Y, Z values
	/// </nodoc>
	public virtual Vector3 AvatarPosition
	{
		get
		{
			// Each plain property below passes through to its wrapper's Value in both directions.
			// That wrapper is the same object the matching *Property accessor hands out.
			return _AvatarPositionProperty.Value;
		}
		set
		{	
			// AvatarPosition feeds ComputeAvatarBodyPosition and BodyCenterPos.
			_AvatarPositionProperty.Value = value;
		}
	}
	/// <summary>
	/// HP is stored exactly as given. This class neither clamps it to MaxHP or zero nor derives
	/// IsDead from it.
	/// </summary>
	public virtual P<int> HPProperty { get { return _HPProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int HP
	{
		get
		{
			return _HPProperty.Value;
		}
		set
		{	
			_HPProperty.Value = value;
		}
	}
	public virtual P<ConqCharacterViewModel> VictimProperty { get { return _VictimProperty; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual ConqCharacterViewModel Victim
	{
		get
		{
			return _VictimProperty.Value;
		}
		set
		{	
			_VictimProperty.Value = value;
			if (value != null)
			{
				// The new victim's ParentConqCharacter becomes this character, replacing any
				// earlier owner. Setting Victim to null leaves the previous victim's link
				// untouched.
				value.ParentConqCharacter = this;
			}
		}
	}
	public virtual P<float> DistanceToVictimProperty { get { return _DistanceToVictimProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float DistanceToVictim
	{
		get
		{
			return _DistanceToVictimProperty.Value;
		}
		set
		{	
			// The range computations compare this value against AttackRange and SpotRange. It must
			// be kept in the same units as those ranges and updated as characters move.
			_DistanceToVictimProperty.Value = value;
		}
	}
	public virtual P<Vector3> TargetPositionProperty { get { return _TargetPositionProperty; } }
	/// <summary>
	/// A 3D Vector of X, Y, Z values
	/// </nodoc>
	public virtual Vector3 TargetPosition
	{
		get
		{
			return _TargetPositionProperty.Value;
		}
		set
		{	
			_TargetPositionProperty.Value = value;
		}
	}
	public virtual P<bool> IsDeadProperty { get { return _IsDeadProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool IsDead
	{
		get
		{
			return _IsDeadProperty.Value;
		}
		set
		{	
			_IsDeadProperty.Value = value;
		}
	}
	public virtual P<string> TriggerNameProperty { get { return _TriggerNameProperty; } }
	/// <summary>
	/// A text value
	/// </nodoc>
	public virtual string TriggerName
	{
		get
		{
			return _TriggerNameProperty.Value;
		}
		set
		{	
			_TriggerNameProperty.Value = value;
		}
	}
	public virtual P<string> TagProperty { get { return _TagProperty; } }
	/// <summary>
	/// A text value
	/// </nodoc>
	public virtual string Tag
	{
		get
		{
			return _TagProperty.Value;
		}
		set
		{	
			_TagProperty.Value = value;
		}
	}
	public virtual P<float> AttackRangeProperty { get { return _AttackRangeProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float AttackRange
	{
		get
		{
			return _AttackRangeProperty.Value;
		}
		set
		{	
			_AttackRangeProperty.Value = value;
		}
	}
	/// <summary>
	/// Unlike the others, this wrapper is a ConqAIStateMachine, and State reads and writes its
	/// current state. Write saves only the state's Name and Read restores it through SetState, so
	/// states are matched by name across a save.
	/// </summary>
	public virtual ConqAIStateMachine StateProperty { get { return _StateProperty; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual Invert.StateMachine.State State
	{
		get
		{
			return _StateProperty.Value;
		}
		set
		{	
			_StateProperty.Value = value;
		}
	}
	public virtual P<float> SpotRangeProperty { get { return _SpotRangeProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float SpotRange
	{
		get
		{
			return _SpotRangeProperty.Value;
		}
		set
		{	
			_SpotRangeProperty.Value = value;
		}
	}
	public virtual P<Vector3> BodyCenterLocalPosProperty { get { return _BodyCenterLocalPosProperty; } }
	/// <summary>
	/// A 3D Vector of X, Y, Z values
	/// </nodoc>
	public virtual Vector3 BodyCenterLocalPos
	{
		get
		{
			return _BodyCenterLocalPosProperty.Value;
		}
		set
		{	
			// BodyCenterLocalPos is the offset added to AvatarPosition for the body-centre
			// position.
			_BodyCenterLocalPosProperty.Value = value;
		}
	}
	public virtual P<int> FireSkillIndexProperty { get { return _FireSkillIndexProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int FireSkillIndex
	{
		get
		{
			return _FireSkillIndexProperty.Value;
		}
		set
		{	
			_FireSkillIndexProperty.Value = value;
		}
	}
	public virtual P<bool> AutoTargettingOnProperty { get { return _AutoTargettingOnProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool AutoTargettingOn
	{
		get
		{
			return _AutoTargettingOnProperty.Value;
		}
		set
		{	
			_AutoTargettingOnProperty.Value = value;
		}
	}
	public virtual P<int> EXPProperty { get { return _EXPProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int EXP
	{
		get
		{
			return _EXPProperty.Value;
		}
		set
		{	
			// EXP is the only input to ComputeLevel. Changing it moves Level and, through Level,
			// MaxHP, AttackDmg, Def and SkillPoint.
			_EXPProperty.Value = value;
		}
	}
	public virtual P<string> IDProperty { get { return _IDProperty; } }
	/// <summary>
	/// A text value
	/// </nodoc>
	public virtual string ID
	{
		get
		{
			return _IDProperty.Value;
		}
		set
		{	
			// ID is the key for every character-row lookup. An ID without a row makes Level,
			// MaxHP, AttackDmg and Def 0, and sends MoveSpeed and AttackTime to their fallbacks
			// 1.0 and 2.0.
			_IDProperty.Value = value;
		}
	}
	public virtual P<ConqWeaponViewModel> WeaponProperty { get { return _WeaponProperty; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual ConqWeaponViewModel Weapon
	{
		get
		{
			return _WeaponProperty.Value;
		}
		set
		{	
			_WeaponProperty.Value = value;
			if (value != null)
			{
				// The equipped weapon is tied to this character, and GetAllItemRows picks up its
				// sheet row by ID. Setting null empties the slot but leaves the removed weapon's
				// ParentConqCharacter set.
				value.ParentConqCharacter = this;
			}
		}
	}
	public virtual P<ConqArmorViewModel> ArmorProperty { get { return _ArmorProperty; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual ConqArmorViewModel Armor
	{
		get
		{
			return _ArmorProperty.Value;
		}
		set
		{	
			_ArmorProperty.Value = value;
			if (value != null)
			{
				// Armor follows the same rule as the weapon slot: it is tied to this character,
				// and clearing the slot leaves the old armor's parent link as it was.
				value.ParentConqCharacter = this;
			}
		}
	}
	public virtual P<ConqAccViewModel> Acc1Property { get { return _Acc1Property; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual ConqAccViewModel Acc1
	{
		get
		{
			return _Acc1Property.Value;
		}
		set
		{	
			_Acc1Property.Value = value;
			if (value != null)
			{
				// Acc1 follows the same parent rule as the other slots.
				value.ParentConqCharacter = this;
			}
		}
	}
	public virtual P<ConqAccViewModel> Acc2Property { get { return _Acc2Property; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual ConqAccViewModel Acc2
	{
		get
		{
			return _Acc2Property.Value;
		}
		set
		{	
			_Acc2Property.Value = value;
			if (value != null)
			{
				// Acc1 and Acc2 share a type, so one accessory object can be placed in both slots.
				// Its sheet row is then counted twice in every stat sum.
				value.ParentConqCharacter = this;
			}
		}
	}
	public virtual P<string> NameProperty { get { return _NameProperty; } }
	/// <summary>
	/// A text value
	/// </nodoc>
	public virtual string Name
	{
		get
		{
			return _NameProperty.Value;
		}
		set
		{	
			_NameProperty.Value = value;
		}
	}
	public virtual P<int> CharIndexProperty { get { return _CharIndexProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int CharIndex
	{
		get
		{
			return _CharIndexProperty.Value;
		}
		set
		{	
			_CharIndexProperty.Value = value;
		}
	}
	public virtual P<string> JobClassProperty { get { return _JobClassProperty; } }
	/// <summary>
	/// A text value
	/// </nodoc>
	public virtual string JobClass
	{
		get
		{
			return _JobClassProperty.Value;
		}
		set
		{	
			_JobClassProperty.Value = value;
		}
	}
	public virtual P<string> itemTypesProperty { get { return _itemTypesProperty; } }
	/// <summary>
	/// A text value
	/// </nodoc>
	public virtual string itemTypes
	{
		get
		{
			return _itemTypesProperty.Value;
		}
		set
		{	
			_itemTypesProperty.Value = value;
		}
	}
	public virtual P<int> PosionedDmgProperty { get { return _PosionedDmgProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int PosionedDmg
	{
		get
		{
			return _PosionedDmgProperty.Value;
		}
		set
		{	
			_PosionedDmgProperty.Value = value;
		}
	}
	public virtual P<int> RemainStunTimeProperty { get { return _RemainStunTimeProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int RemainStunTime
	{
		get
		{
			return _RemainStunTimeProperty.Value;
		}
		set
		{	
			_RemainStunTimeProperty.Value = value;
		}
	}
	public virtual P<int> RemainFrozenTimeProperty { get { return _RemainFrozenTimeProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int RemainFrozenTime
	{
		get
		{
			return _RemainFrozenTimeProperty.Value;
		}
		set
		{	
			_RemainFrozenTimeProperty.Value = value;
		}
	}
	public virtual P<float> BuffAtkProperty { get { return _BuffAtkProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float BuffAtk
	{
		get
		{
			// BuffAtk is a fraction added to the AttackDmg multiplier, so 0.2 means +20% on the
			// flat attack total, item bonuses included.
			return _BuffAtkProperty.Value;
		}
		set
		{	
			_BuffAtkProperty.Value = value;
		}
	}
	public virtual P<float> BuffDefProperty { get { return _BuffDefProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float BuffDef
	{
		get
		{
			// BuffDef adds into the Def multiplier alongside BuffIceDef and the passive _defx
			// terms.
			return _BuffDefProperty.Value;
		}
		set
		{	
			_BuffDefProperty.Value = value;
		}
	}
	public virtual P<bool> BuffMProperty { get { return _BuffMProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool BuffM
	{
		get
		{
			return _BuffMProperty.Value;
		}
		set
		{	
			_BuffMProperty.Value = value;
		}
	}
	public virtual P<bool> BuffSProperty { get { return _BuffSProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool BuffS
	{
		get
		{
			return _BuffSProperty.Value;
		}
		set
		{	
			_BuffSProperty.Value = value;
		}
	}
	public virtual P<int> BurnDmgProperty { get { return _BurnDmgProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int BurnDmg
	{
		get
		{
			return _BurnDmgProperty.Value;
		}
		set
		{	
			_BurnDmgProperty.Value = value;
		}
	}
	public virtual P<bool> DodgeProperty { get { return _DodgeProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool Dodge
	{
		get
		{
			return _DodgeProperty.Value;
		}
		set
		{	
			_DodgeProperty.Value = value;
		}
	}
	public virtual P<int> LastDamageTakenProperty { get { return _LastDamageTakenProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int LastDamageTaken
	{
		get
		{
			return _LastDamageTakenProperty.Value;
		}
		set
		{	
			_LastDamageTakenProperty.Value = value;
		}
	}
	public virtual P<int> LastHealTakenProperty { get { return _LastHealTakenProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int LastHealTaken
	{
		get
		{
			return _LastHealTakenProperty.Value;
		}
		set
		{	
			_LastHealTakenProperty.Value = value;
		}
	}
	public virtual P<float> BuffIceDefProperty { get { return _BuffIceDefProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float BuffIceDef
	{
		get
		{
			// BuffIceDef stacks additively with BuffDef, so 0.2 and 0.3 make the Def multiplier
			// 1.5 before passives.
			return _BuffIceDefProperty.Value;
		}
		set
		{	
			_BuffIceDefProperty.Value = value;
		}
	}
	public virtual P<bool> IsOnScreenProperty { get { return _IsOnScreenProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool IsOnScreen
	{
		get
		{
			return _IsOnScreenProperty.Value;
		}
		set
		{	
			_IsOnScreenProperty.Value = value;
		}
	}
	public virtual P<ConqCharacterViewModel> TargetVictimProperty { get { return _TargetVictimProperty; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual ConqCharacterViewModel TargetVictim
	{
		get
		{
			return _TargetVictimProperty.Value;
		}
		set
		{	
			_TargetVictimProperty.Value = value;
			if (value != null)
			{
				// TargetVictim uses the same parent tagging as Victim. A character held by several
				// others ends with whichever assigned it last as its parent.
				value.ParentConqCharacter = this;
			}
		}
	}
	public virtual P<int> LastExpAddedProperty { get { return _LastExpAddedProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int LastExpAdded
	{
		get
		{
			return _LastExpAddedProperty.Value;
		}
		set
		{	
			_LastExpAddedProperty.Value = value;
		}
	}
	public virtual P<ConqCharacterViewModel> PrevVictimProperty { get { return _PrevVictimProperty; } }
	/// <summary>
	/// A plain C# Object
	/// </nodoc>
	public virtual ConqCharacterViewModel PrevVictim
	{
		get
		{
			return _PrevVictimProperty.Value;
		}
		set
		{	
			_PrevVictimProperty.Value = value;
			if (value != null)
			{
				// PrevVictim also retags its target as a child of this character. Keeping a
				// previous victim here therefore keeps that link pointing back at this character.
				value.ParentConqCharacter = this;
			}
		}
	}
	public virtual P<float> BuffAttackTimeProperty { get { return _BuffAttackTimeProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float BuffAttackTime
	{
		get
		{
			// BuffAttackTime adds into the AttackTime divisor, so a positive value shortens the
			// attack interval. For example, 0.5 turns 2.0 into about 1.33 with no other bonuses.
			return _BuffAttackTimeProperty.Value;
		}
		set
		{	
			_BuffAttackTimeProperty.Value = value;
		}
	}
	public virtual P<float> BuffCritProperty { get { return _BuffCritProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float BuffCrit
	{
		get
		{
			// BuffCrit is added directly to AttackCritChance only; SkillCritChance does not read
			// it.
			return _BuffCritProperty.Value;
		}
		set
		{	
			_BuffCritProperty.Value = value;
		}
	}
	public virtual P<bool> IsNearScreenProperty { get { return _IsNearScreenProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool IsNearScreen
	{
		get
		{
			return _IsNearScreenProperty.Value;
		}
		set
		{	
			_IsNearScreenProperty.Value = value;
		}
	}
	public virtual P<bool> IsHynotizedProperty { get { return _IsHynotizedProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool IsHynotized
	{
		get
		{
			return _IsHynotizedProperty.Value;
		}
		set
		{	
			_IsHynotizedProperty.Value = value;
		}
	}
	public virtual P<float> LastKnockBackAmountProperty { get { return _LastKnockBackAmountProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float LastKnockBackAmount
	{
		get
		{
			return _LastKnockBackAmountProperty.Value;
		}
		set
		{	
			_LastKnockBackAmountProperty.Value = value;
		}
	}
	public virtual P<bool> IsSkillOnProperty { get { return _IsSkillOnProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool IsSkillOn
	{
		get
		{
			return _IsSkillOnProperty.Value;
		}
		set
		{	
			_IsSkillOnProperty.Value = value;
		}
	}
	public virtual P<bool> IsStunedProperty { get { return _IsStunedProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool IsStuned
	{
		get
		{
			return _IsStunedProperty.Value;
		}
		set
		{	
			_IsStunedProperty.Value = value;
		}
	}
	public virtual P<float> BuffHPXProperty { get { return _BuffHPXProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float BuffHPX
	{
		get
		{
			// BuffHPX adds into the MaxHP multiplier, so 0.1 raises MaxHP by 10% of the flat
			// total.
			return _BuffHPXProperty.Value;
		}
		set
		{	
			_BuffHPXProperty.Value = value;
		}
	}
	public virtual P<bool> GotCriticalProperty { get { return _GotCriticalProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool GotCritical
	{
		get
		{
			return _GotCriticalProperty.Value;
		}
		set
		{	
			_GotCriticalProperty.Value = value;
		}
	}
	public virtual P<int> SelectedSkillProperty { get { return _SelectedSkillProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int SelectedSkill
	{
		get
		{
			return _SelectedSkillProperty.Value;
		}
		set
		{	
			_SelectedSkillProperty.Value = value;
		}
	}
	public virtual P<float> BuffAtkSpeedProperty { get { return _BuffAtkSpeedProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float BuffAtkSpeed
	{
		get
		{
			// BuffAtkSpeed enters the AttackTime divisor exactly like BuffAttackTime, and the two
			// simply add.
			return _BuffAtkSpeedProperty.Value;
		}
		set
		{	
			_BuffAtkSpeedProperty.Value = value;
		}
	}
	public virtual P<float> LineOrderIndexProperty { get { return _LineOrderIndexProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float LineOrderIndex
	{
		get
		{
			return _LineOrderIndexProperty.Value;
		}
		set
		{	
			_LineOrderIndexProperty.Value = value;
		}
	}
	public virtual P<bool> VictimInAttackRangeProperty { get { return _VictimInAttackRangeProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool VictimInAttackRange
	{
		get
		{
			// VictimInAttackRange holds the latest result of ComputeVictimInAttackRange, which the
			// out-of-range computation reads back.
			return _VictimInAttackRangeProperty.Value;
		}
		set
		{	
			_VictimInAttackRangeProperty.Value = value;
		}
	}
	public virtual P<bool> VictimOutOfAttackRangeProperty { get { return _VictimOutOfAttackRangeProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool VictimOutOfAttackRange
	{
		get
		{
			return _VictimOutOfAttackRangeProperty.Value;
		}
		set
		{	
			_VictimOutOfAttackRangeProperty.Value = value;
		}
	}
	public virtual P<bool> VictimInSpotRangeProperty { get { return _VictimInSpotRangeProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool VictimInSpotRange
	{
		get
		{
			return _VictimInSpotRangeProperty.Value;
		}
		set
		{	
			_VictimInSpotRangeProperty.Value = value;
		}
	}
	public virtual P<bool> VictimOutOfSpotRangeProperty { get { return _VictimOutOfSpotRangeProperty; } }
	/// <summary>
	/// A boolean value
	/// </nodoc>
	public virtual bool VictimOutOfSpotRange
	{
		get
		{
			return _VictimOutOfSpotRangeProperty.Value;
		}
		set
		{	
			_VictimOutOfSpotRangeProperty.Value = value;
		}
	}
	public virtual P<int> MaxHPProperty { get { return _MaxHPProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int MaxHP
	{
		get
		{
			// MaxHP holds the result of ComputeMaxHP. Current HP is kept separately and is not
			// adjusted when this changes.
			return _MaxHPProperty.Value;
		}
		set
		{	
			_MaxHPProperty.Value = value;
		}
	}
	public virtual P<int> LevelProperty { get { return _LevelProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int Level
	{
		get
		{
			// Level holds ComputeLevel's result. MaxHP, AttackDmg, Def and SkillPoint read it, so
			// they reflect EXP only after Level has been computed from it.
			return _LevelProperty.Value;
		}
		set
		{	
			_LevelProperty.Value = value;
		}
	}
	public virtual P<int> AttackDmgProperty { get { return _AttackDmgProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int AttackDmg
	{
		get
		{
			return _AttackDmgProperty.Value;
		}
		set
		{	
			_AttackDmgProperty.Value = value;
		}
	}
	public virtual P<int> DefProperty { get { return _DefProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int Def
	{
		get
		{
			return _DefProperty.Value;
		}
		set
		{	
			_DefProperty.Value = value;
		}
	}
	public virtual P<int> SkillPointProperty { get { return _SkillPointProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int SkillPoint
	{
		get
		{
			return _SkillPointProperty.Value;
		}
		set
		{	
			_SkillPointProperty.Value = value;
		}
	}
	public virtual P<int> RegenHPProperty { get { return _RegenHPProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual int RegenHP
	{
		get
		{
			return _RegenHPProperty.Value;
		}
		set
		{	
			_RegenHPProperty.Value = value;
		}
	}
	public virtual P<Vector3> AvatarBodyPositionProperty { get { return _AvatarBodyPositionProperty; } }
	/// <summary>
	/// A 3D Vector of X, Y, Z values
	/// </nodoc>
	public virtual Vector3 AvatarBodyPosition
	{
		get
		{
			return _AvatarBodyPositionProperty.Value;
		}
		set
		{	
			_AvatarBodyPositionProperty.Value = value;
		}
	}
	public virtual P<float> AttackCritChanceProperty { get { return _AttackCritChanceProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float AttackCritChance
	{
		get
		{
			return _AttackCritChanceProperty.Value;
		}
		set
		{	
			_AttackCritChanceProperty.Value = value;
		}
	}
	public virtual P<float> SkillCritChanceProperty { get { return _SkillCritChanceProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float SkillCritChance
	{
		get
		{
			return _SkillCritChanceProperty.Value;
		}
		set
		{	
			_SkillCritChanceProperty.Value = value;
		}
	}
	public virtual P<float> SkillEffectXProperty { get { return _SkillEffectXProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float SkillEffectX
	{
		get
		{
			return _SkillEffectXProperty.Value;
		}
		set
		{	
			_SkillEffectXProperty.Value = value;
		}
	}
	public virtual P<float> DodgeChanceProperty { get { return _DodgeChanceProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float DodgeChance
	{
		get
		{
			return _DodgeChanceProperty.Value;
		}
		set
		{	
			_DodgeChanceProperty.Value = value;
		}
	}
	public virtual P<float> LifeDrainRateProperty { get { return _LifeDrainRateProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float LifeDrainRate
	{
		get
		{
			return _LifeDrainRateProperty.Value;
		}
		set
		{	
			_LifeDrainRateProperty.Value = value;
		}
	}
	public virtual P<float> AttackTimeProperty { get { return _AttackTimeProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float AttackTime
	{
		get
		{
			return _AttackTimeProperty.Value;
		}
		set
		{	
			_AttackTimeProperty.Value = value;
		}
	}
	public virtual P<float> MoveSpeedProperty { get { return _MoveSpeedProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float MoveSpeed
	{
		get
		{
			return _MoveSpeedProperty.Value;
		}
		set
		{	
			_MoveSpeedProperty.Value = value;
		}
	}
	public virtual P<float> ExpGainXProperty { get { return _ExpGainXProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float ExpGainX
	{
		get
		{
			return _ExpGainXProperty.Value;
		}
		set
		{	
			_ExpGainXProperty.Value = value;
		}
	}
	public virtual P<float> CoolTimeReductionProperty { get { return _CoolTimeReductionProperty; } }
	/// <summary>
	/// A numeric value
	/// </nodoc>
	public virtual float CoolTimeReduction
	{
		get
		{
			return _CoolTimeReductionProperty.Value;
		}
		set
		{	
			_CoolTimeReductionProperty.Value = value;
		}
	}
	/// <summary>
	/// The collection itself is exposed with no setter. Only the levels of active skills enter the
	/// computations here, through SkillPoint.
	/// </summary>
	public virtual ModelCollection<ConqSkillViewModel> ActiveSkills { get { return _ActiveSkillsProperty; } }
	/// <summary>
	/// Each passive skill adds its sheet row's per-level values × its Level to every stat
	/// computation except Level and the position and range checks.
	/// </summary>
	public virtual ModelCollection<ConqSkillViewModel> PassiveSkills { get { return _PassiveSkillsProperty; } }
	
	/* End Observable Properties */
	

	/* Commands */
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> TakeDamage { get { return _TakeDamage; } set { _TakeDamage = value; } }
	/// <summary>
	/// WireCommands assigns every command property as a whole. Setting one from outside replaces
	/// that binding for all later invocations.
	/// </summary>
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, string> TriggerAnimation { get { return _TriggerAnimation; } set { _TriggerAnimation = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqCharacterViewModel> SetVictim { get { return _SetVictim; } set { _SetVictim = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, Vector3> SetBodyCenterLocalPos { get { return _SetBodyCenterLocalPos; } set { _SetBodyCenterLocalPos = value; } }
	public virtual CommandWithSender<ConqCharacterViewModel> VictimLost { get { return _VictimLost; } set { _VictimLost = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> FireSkill { get { return _FireSkill; } set { _FireSkill = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> TakeHeal { get { return _TakeHeal; } set { _TakeHeal = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> AddExp { get { return _AddExp; } set { _AddExp = value; } }
	public virtual CommandWithSender<ConqCharacterViewModel> InitData { get { return _InitData; } set { _InitData = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqWeaponViewModel> SetWeapon { get { return _SetWeapon; } set { _SetWeapon = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqArmorViewModel> SetArmor { get { return _SetArmor; } set { _SetArmor = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> SetAcc1 { get { return _SetAcc1; } set { _SetAcc1 = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> SetAcc2 { get { return _SetAcc2; } set { _SetAcc2 = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqWeaponViewModel> EquipWeapon { get { return _EquipWeapon; } set { _EquipWeapon = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqArmorViewModel> EquipArmor { get { return _EquipArmor; } set { _EquipArmor = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> EquipAcc1 { get { return _EquipAcc1; } set { _EquipAcc1 = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel> EquipAcc2 { get { return _EquipAcc2; } set { _EquipAcc2 = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> TakeStun { get { return _TakeStun; } set { _TakeStun = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> TakePosion { get { return _TakePosion; } set { _TakePosion = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> TakeFrozen { get { return _TakeFrozen; } set { _TakeFrozen = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, float> TakeDefUp { get { return _TakeDefUp; } set { _TakeDefUp = value; } }
	public virtual CommandWithSender<ConqCharacterViewModel> ReCalculateData { get { return _ReCalculateData; } set { _ReCalculateData = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> TakeBurn { get { return _TakeBurn; } set { _TakeBurn = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, float> TakeIceShield { get { return _TakeIceShield; } set { _TakeIceShield = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, int> TakeHypnotize { get { return _TakeHypnotize; } set { _TakeHypnotize = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, float> TakeKnockBack { get { return _TakeKnockBack; } set { _TakeKnockBack = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, float> TakeAtkUp { get { return _TakeAtkUp; } set { _TakeAtkUp = value; } }
	public virtual CommandWithSender<ConqCharacterViewModel> UnEquipWeapon { get { return _UnEquipWeapon; } set { _UnEquipWeapon = value; } }
	public virtual CommandWithSender<ConqCharacterViewModel> UnEquipArmor { get { return _UnEquipArmor; } set { _UnEquipArmor = value; } }
	public virtual CommandWithSender<ConqCharacterViewModel> UnEquipAcc1 { get { return _UnEquipAcc1; } set { _UnEquipAcc1 = value; } }
	public virtual CommandWithSender<ConqCharacterViewModel> UnEquipAcc2 { get { return _UnEquipAcc2; } set { _UnEquipAcc2 = value; } }
	public virtual CommandWithSenderAndArgument<ConqCharacterViewModel, float> TakeAtkSpeedUp { get { return _TakeAtkSpeedUp; } set { _TakeAtkSpeedUp = value; } }

	/* End Commands */


	public virtual ConqCharacterViewModel ParentConqCharacter 
	{ 
		get 
		{
			return _ParentConqCharacter;
		} 
		set 
		{ 
			// ParentConqCharacter is a plain field store. Unlike the observable properties, it has
			// no wrapper.
			_ParentConqCharacter = value;
		}
	}

	public virtual ConqFriendViewModel ParentConqFriend 
	{ 
		get 
		{
			return _ParentConqFriend;
		} 
		set 
		{ 
			_ParentConqFriend = value;
		}
	}

	public virtual ConqGameCoreViewModel ParentConqGameCore 
	{ 
		get 
		{
			return _ParentConqGameCore;
		} 
		set 
		{ 
			_ParentConqGameCore = value;
		}
	}
	/// <summary>
	/// Binds each command to the controller method of the same name, with this object as sender.
	/// For example, invoking TakeDamage with 5 runs the controller's TakeDamage for this character
	/// with 5. The controller must be a ConqCharacterControllerBase, since the as-cast gives null
	/// for any other type and building the first command then throws.
	/// </summary>
	protected override void WireCommands(Controller controller)
	{
		ConqCharacterControllerBase controllerBase = controller as ConqCharacterControllerBase;
		TakeDamage = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.TakeDamage);
		TriggerAnimation = new CommandWithSenderAndArgument<ConqCharacterViewModel, string>(this, controllerBase.TriggerAnimation);
		SetVictim = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqCharacterViewModel>(this, controllerBase.SetVictim);
		SetBodyCenterLocalPos = new CommandWithSenderAndArgument<ConqCharacterViewModel, Vector3>(this, controllerBase.SetBodyCenterLocalPos);
		VictimLost = new CommandWithSender<ConqCharacterViewModel>(this, controllerBase.VictimLost);
		FireSkill = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.FireSkill);
		TakeHeal = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.TakeHeal);
		AddExp = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.AddExp);
		InitData = new CommandWithSender<ConqCharacterViewModel>(this, controllerBase.InitData);
		SetWeapon = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqWeaponViewModel>(this, controllerBase.SetWeapon);
		SetArmor = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqArmorViewModel>(this, controllerBase.SetArmor);
		SetAcc1 = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel>(this, controllerBase.SetAcc1);
		SetAcc2 = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel>(this, controllerBase.SetAcc2);
		EquipWeapon = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqWeaponViewModel>(this, controllerBase.EquipWeapon);
		EquipArmor = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqArmorViewModel>(this, controllerBase.EquipArmor);
		EquipAcc1 = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel>(this, controllerBase.EquipAcc1);
		EquipAcc2 = new CommandWithSenderAndArgument<ConqCharacterViewModel, ConqAccViewModel>(this, controllerBase.EquipAcc2);
		TakeStun = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.TakeStun);
		TakePosion = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.TakePosion);
		TakeFrozen = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.TakeFrozen);
		TakeDefUp = new CommandWithSenderAndArgument<ConqCharacterViewModel, float>(this, controllerBase.TakeDefUp);
		ReCalculateData = new CommandWithSender<ConqCharacterViewModel>(this, controllerBase.ReCalculateData);
		TakeBurn = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.TakeBurn);
		TakeIceShield = new CommandWithSenderAndArgument<ConqCharacterViewModel, float>(this, controllerBase.TakeIceShield);
		TakeHypnotize = new CommandWithSenderAndArgument<ConqCharacterViewModel, int>(this, controllerBase.TakeHypnotize);
		TakeKnockBack = new CommandWithSenderAndArgument<ConqCharacterViewModel, float>(this, controllerBase.TakeKnockBack);
		TakeAtkUp = new CommandWithSenderAndArgument<ConqCharacterViewModel, float>(this, controllerBase.TakeAtkUp);
		UnEquipWeapon = new CommandWithSender<ConqCharacterViewModel>(this, controllerBase.UnEquipWeapon);
		UnEquipArmor = new CommandWithSender<ConqCharacterViewModel>(this, controllerBase.UnEquipArmor);
		UnEquipAcc1 = new CommandWithSender<ConqCharacterViewModel>(this, controllerBase.UnEquipAcc1);
		UnEquipAcc2 = new CommandWithSender<ConqCharacterViewModel>(this, controllerBase.UnEquipAcc2);
		TakeAtkSpeedUp = new CommandWithSenderAndArgument<ConqCharacterViewModel, float>(this, controllerBase.TakeAtkSpeedUp);
	}
	
	/// <summary>
	/// Writes the base state, then every stored property under its own key, in an order that Read
	/// repeats. None of the computed properties is written, such as Level, MaxHP, AttackDmg and the
	/// range flags. Only their inputs are written: EXP, ID, the buffs and, in deep mode, equipment
	/// and skills.
	/// </summary>
	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
	
		stream.SerializeVector3("AvatarPosition", this.AvatarPosition);
		stream.SerializeInt("HP", this.HP);
	if (stream.DeepSerialize)
	{
		// References to other view models are written only when DeepSerialize is set. A shallow
		// stream carries just the value fields.
		stream.SerializeObject("Victim", this.Victim);
	}

		stream.SerializeFloat("DistanceToVictim", this.DistanceToVictim);
		stream.SerializeVector3("TargetPosition", this.TargetPosition);
		stream.SerializeBool("IsDead", this.IsDead);
		stream.SerializeString("TriggerName", this.TriggerName);
		stream.SerializeString("Tag", this.Tag);
		stream.SerializeFloat("AttackRange", this.AttackRange);
		// The state machine is saved as the name of its current state, so State must be non-null
		// when writing.
		stream.SerializeString("State", this.State.Name);
		stream.SerializeFloat("SpotRange", this.SpotRange);
		stream.SerializeVector3("BodyCenterLocalPos", this.BodyCenterLocalPos);
		stream.SerializeInt("FireSkillIndex", this.FireSkillIndex);
		stream.SerializeBool("AutoTargettingOn", this.AutoTargettingOn);
		stream.SerializeInt("EXP", this.EXP);
		stream.SerializeString("ID", this.ID);
	if (stream.DeepSerialize)
	{
		// In deep mode the equipment slots are written as nested objects. A shallow save keeps ID
		// and EXP but no items.
		stream.SerializeObject("Weapon", this.Weapon);
	}

	if (stream.DeepSerialize)
	{
		stream.SerializeObject("Armor", this.Armor);
	}

	if (stream.DeepSerialize)
	{
		stream.SerializeObject("Acc1", this.Acc1);
	}

	if (stream.DeepSerialize)
	{
		stream.SerializeObject("Acc2", this.Acc2);
	}

		stream.SerializeString("Name", this.Name);
		stream.SerializeInt("CharIndex", this.CharIndex);
		stream.SerializeString("JobClass", this.JobClass);
		stream.SerializeString("itemTypes", this.itemTypes);
		stream.SerializeInt("PosionedDmg", this.PosionedDmg);
		stream.SerializeInt("RemainStunTime", this.RemainStunTime);
		stream.SerializeInt("RemainFrozenTime", this.RemainFrozenTime);
		stream.SerializeFloat("BuffAtk", this.BuffAtk);
		stream.SerializeFloat("BuffDef", this.BuffDef);
		stream.SerializeBool("BuffM", this.BuffM);
		stream.SerializeBool("BuffS", this.BuffS);
		stream.SerializeInt("BurnDmg", this.BurnDmg);
		stream.SerializeBool("Dodge", this.Dodge);
		stream.SerializeInt("LastDamageTaken", this.LastDamageTaken);
		stream.SerializeInt("LastHealTaken", this.LastHealTaken);
		stream.SerializeFloat("BuffIceDef", this.BuffIceDef);
		stream.SerializeBool("IsOnScreen", this.IsOnScreen);
	if (stream.DeepSerialize)
	{
		stream.SerializeObject("TargetVictim", this.TargetVictim);
	}

		stream.SerializeInt("LastExpAdded", this.LastExpAdded);
	if (stream.DeepSerialize)
	{
		stream.SerializeObject("PrevVictim", this.PrevVictim);
	}

		stream.SerializeFloat("BuffAttackTime", this.BuffAttackTime);
		stream.SerializeFloat("BuffCrit", this.BuffCrit);
		stream.SerializeBool("IsNearScreen", this.IsNearScreen);
		stream.SerializeBool("IsHynotized", this.IsHynotized);
		stream.SerializeFloat("LastKnockBackAmount", this.LastKnockBackAmount);
		stream.SerializeBool("IsSkillOn", this.IsSkillOn);
		stream.SerializeBool("IsStuned", this.IsStuned);
		stream.SerializeFloat("BuffHPX", this.BuffHPX);
		stream.SerializeBool("GotCritical", this.GotCritical);
		stream.SerializeInt("SelectedSkill", this.SelectedSkill);
		stream.SerializeFloat("BuffAtkSpeed", this.BuffAtkSpeed);
		stream.SerializeFloat("LineOrderIndex", this.LineOrderIndex);
		if (stream.DeepSerialize)
		{
			// Both skill lists are written as arrays in deep mode only. Skill levels, which feed
			// SkillPoint and every passive bonus, therefore travel only with a deep save.
			stream.SerializeArray("ActiveSkills", this.ActiveSkills);
		}

		if (stream.DeepSerialize)
		{
			stream.SerializeArray("PassiveSkills", this.PassiveSkills);
		}

	}

	/// <summary>
	/// Restores the same keys through the property setters. Deserialized Victim, equipment,
	/// TargetVictim and PrevVictim objects therefore get their ParentConqCharacter set to this
	/// character. Keys written only under DeepSerialize are read only under it, so the flag must
	/// match the one used for writing. In shallow mode the slots and skill lists keep whatever they
	/// held before.
	/// </summary>
	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
	
		this.AvatarPosition = stream.DeserializeVector3("AvatarPosition");
		this.HP = stream.DeserializeInt("HP");
	if (stream.DeepSerialize)
	{
		this.Victim = stream.DeserializeObject<ConqCharacterViewModel>("Victim");
	}

		this.DistanceToVictim = stream.DeserializeFloat("DistanceToVictim");
		this.TargetPosition = stream.DeserializeVector3("TargetPosition");
		this.IsDead = stream.DeserializeBool("IsDead");
		this.TriggerName = stream.DeserializeString("TriggerName");
		this.Tag = stream.DeserializeString("Tag");
		this.AttackRange = stream.DeserializeFloat("AttackRange");
		// State is restored by handing the saved name to the machine's SetState, not by assigning
		// State directly.
		this._StateProperty.SetState(stream.DeserializeString("State"));
		this.SpotRange = stream.DeserializeFloat("SpotRange");
		this.BodyCenterLocalPos = stream.DeserializeVector3("BodyCenterLocalPos");
		this.FireSkillIndex = stream.DeserializeInt("FireSkillIndex");
		this.AutoTargettingOn = stream.DeserializeBool("AutoTargettingOn");
		this.EXP = stream.DeserializeInt("EXP");
		this.ID = stream.DeserializeString("ID");
	if (stream.DeepSerialize)
	{
		// The weapon setter runs here, so in deep mode the loaded weapon is tied to this character
		// as it is read.
		this.Weapon = stream.DeserializeObject<ConqWeaponViewModel>("Weapon");
	}

	if (stream.DeepSerialize)
	{
		this.Armor = stream.DeserializeObject<ConqArmorViewModel>("Armor");
	}

	if (stream.DeepSerialize)
	{
		this.Acc1 = stream.DeserializeObject<ConqAccViewModel>("Acc1");
	}

	if (stream.DeepSerialize)
	{
		this.Acc2 = stream.DeserializeObject<ConqAccViewModel>("Acc2");
	}

		this.Name = stream.DeserializeString("Name");
		this.CharIndex = stream.DeserializeInt("CharIndex");
		this.JobClass = stream.DeserializeString("JobClass");
		this.itemTypes = stream.DeserializeString("itemTypes");
		this.PosionedDmg = stream.DeserializeInt("PosionedDmg");
		this.RemainStunTime = stream.DeserializeInt("RemainStunTime");
		this.RemainFrozenTime = stream.DeserializeInt("RemainFrozenTime");
		this.BuffAtk = stream.DeserializeFloat("BuffAtk");
		this.BuffDef = stream.DeserializeFloat("BuffDef");
		this.BuffM = stream.DeserializeBool("BuffM");
		this.BuffS = stream.DeserializeBool("BuffS");
		this.BurnDmg = stream.DeserializeInt("BurnDmg");
		this.Dodge = stream.DeserializeBool("Dodge");
		this.LastDamageTaken = stream.DeserializeInt("LastDamageTaken");
		this.LastHealTaken = stream.DeserializeInt("LastHealTaken");
		this.BuffIceDef = stream.DeserializeFloat("BuffIceDef");
		this.IsOnScreen = stream.DeserializeBool("IsOnScreen");
	if (stream.DeepSerialize)
	{
		this.TargetVictim = stream.DeserializeObject<ConqCharacterViewModel>("TargetVictim");
	}

		this.LastExpAdded = stream.DeserializeInt("LastExpAdded");
	if (stream.DeepSerialize)
	{
		this.PrevVictim = stream.DeserializeObject<ConqCharacterViewModel>("PrevVictim");
	}

		this.BuffAttackTime = stream.DeserializeFloat("BuffAttackTime");
		this.BuffCrit = stream.DeserializeFloat("BuffCrit");
		this.IsNearScreen = stream.DeserializeBool("IsNearScreen");
		this.IsHynotized = stream.DeserializeBool("IsHynotized");
		this.LastKnockBackAmount = stream.DeserializeFloat("LastKnockBackAmount");
		this.IsSkillOn = stream.DeserializeBool("IsSkillOn");
		this.IsStuned = stream.DeserializeBool("IsStuned");
		this.BuffHPX = stream.DeserializeFloat("BuffHPX");
		this.GotCritical = stream.DeserializeBool("GotCritical");
		this.SelectedSkill = stream.DeserializeInt("SelectedSkill");
		this.BuffAtkSpeed = stream.DeserializeFloat("BuffAtkSpeed");
		this.LineOrderIndex = stream.DeserializeFloat("LineOrderIndex");
		if (stream.DeepSerialize)
		{
			// Clearing first makes ActiveSkills equal the saved array instead of appending to the
			// skills already present.
			this.ActiveSkills.Clear();
			this.ActiveSkills.AddRange(stream.DeserializeObjectArray<ConqSkillViewModel>("ActiveSkills"));
		}

		if (stream.DeepSerialize)
		{
			// Clearing PassiveSkills first drops any passives present before the read, and their
			// bonuses with them.
			this.PassiveSkills.Clear();
			this.PassiveSkills.AddRange(stream.DeserializeObjectArray<ConqSkillViewModel>("PassiveSkills"));
		}

	}

	/// <summary>
	/// Detaches the two collection handlers after the base unbinds. Later additions to either skill
	/// list no longer run them.
	/// </summary>
	public override void Unbind()
	{
		base.Unbind();
		_ActiveSkillsProperty.CollectionChanged -= ActiveSkillsCollectionChanged;
		_PassiveSkillsProperty.CollectionChanged -= PassiveSkillsCollectionChanged;
	}
	
	/// <summary>
	/// Registers every observable property with the framework, and the flags follow a fixed
	/// pattern. The first is true for the seven view-model references and both skill lists. The
	/// second is true only for the two lists, and the third for none. The last is true for exactly
	/// the twenty properties that have a Compute override above.
	/// </summary>
	protected override void FillProperties(List<ViewModelPropertyInfo> list)
	{
		base.FillProperties(list);
		list.Add(new ViewModelPropertyInfo(_AvatarPositionProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_HPProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_VictimProperty, true, false, false, false));
		list.Add(new ViewModelPropertyInfo(_DistanceToVictimProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_TargetPositionProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_IsDeadProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_TriggerNameProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_TagProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_AttackRangeProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_StateProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_SpotRangeProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BodyCenterLocalPosProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_FireSkillIndexProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_AutoTargettingOnProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_EXPProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_IDProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_WeaponProperty, true, false, false, false));
		list.Add(new ViewModelPropertyInfo(_ArmorProperty, true, false, false, false));
		list.Add(new ViewModelPropertyInfo(_Acc1Property, true, false, false, false));
		list.Add(new ViewModelPropertyInfo(_Acc2Property, true, false, false, false));
		list.Add(new ViewModelPropertyInfo(_NameProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_CharIndexProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_JobClassProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_itemTypesProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_PosionedDmgProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_RemainStunTimeProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_RemainFrozenTimeProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffAtkProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffDefProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffMProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffSProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BurnDmgProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_DodgeProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_LastDamageTakenProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_LastHealTakenProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffIceDefProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_IsOnScreenProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_TargetVictimProperty, true, false, false, false));
		list.Add(new ViewModelPropertyInfo(_LastExpAddedProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_PrevVictimProperty, true, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffAttackTimeProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffCritProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_IsNearScreenProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_IsHynotizedProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_LastKnockBackAmountProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_IsSkillOnProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_IsStunedProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffHPXProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_GotCriticalProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_SelectedSkillProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_BuffAtkSpeedProperty, false, false, false, false));
		list.Add(new ViewModelPropertyInfo(_LineOrderIndexProperty, false, false, false, false));
		// The entries from here are the computed properties, each matching one Compute override.
		list.Add(new ViewModelPropertyInfo(_VictimInAttackRangeProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_VictimOutOfAttackRangeProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_VictimInSpotRangeProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_VictimOutOfSpotRangeProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_MaxHPProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_LevelProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_AttackDmgProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_DefProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_SkillPointProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_RegenHPProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_AvatarBodyPositionProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_AttackCritChanceProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_SkillCritChanceProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_SkillEffectXProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_DodgeChanceProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_LifeDrainRateProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_AttackTimeProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_MoveSpeedProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_ExpGainXProperty, false, false, false, true));
		list.Add(new ViewModelPropertyInfo(_CoolTimeReductionProperty, false, false, false, true));
		// The two skill lists are the only entries with the second flag set.
		list.Add(new ViewModelPropertyInfo(_ActiveSkillsProperty, true, true, false, false));
		list.Add(new ViewModelPropertyInfo(_PassiveSkillsProperty, true, true, false, false));
	}

	/// <summary>
	/// Lists each command with its name and parameter type, in the same order as WireCommands.
	/// typeof(void) marks the seven commands that take no argument: VictimLost, InitData,
	/// ReCalculateData and the four UnEquip commands.
	/// </summary>
	protected override void FillCommands(List<ViewModelCommandInfo> list)
	{
		base.FillCommands(list);
		list.Add(new ViewModelCommandInfo("TakeDamage", TakeDamage)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("TriggerAnimation", TriggerAnimation)
		{
			ParameterType = typeof(string)
		});
		list.Add(new ViewModelCommandInfo("SetVictim", SetVictim)
		{
			ParameterType = typeof(ConqCharacterViewModel)
		});
		list.Add(new ViewModelCommandInfo("SetBodyCenterLocalPos", SetBodyCenterLocalPos)
		{
			ParameterType = typeof(Vector3)
		});
		list.Add(new ViewModelCommandInfo("VictimLost", VictimLost)
		{
			ParameterType = typeof(void)
		});
		list.Add(new ViewModelCommandInfo("FireSkill", FireSkill)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("TakeHeal", TakeHeal)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("AddExp", AddExp)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("InitData", InitData)
		{
			ParameterType = typeof(void)
		});
		list.Add(new ViewModelCommandInfo("SetWeapon", SetWeapon)
		{
			ParameterType = typeof(ConqWeaponViewModel)
		});
		list.Add(new ViewModelCommandInfo("SetArmor", SetArmor)
		{
			ParameterType = typeof(ConqArmorViewModel)
		});
		list.Add(new ViewModelCommandInfo("SetAcc1", SetAcc1)
		{
			ParameterType = typeof(ConqAccViewModel)
		});
		list.Add(new ViewModelCommandInfo("SetAcc2", SetAcc2)
		{
			ParameterType = typeof(ConqAccViewModel)
		});
		list.Add(new ViewModelCommandInfo("EquipWeapon", EquipWeapon)
		{
			ParameterType = typeof(ConqWeaponViewModel)
		});
		list.Add(new ViewModelCommandInfo("EquipArmor", EquipArmor)
		{
			ParameterType = typeof(ConqArmorViewModel)
		});
		list.Add(new ViewModelCommandInfo("EquipAcc1", EquipAcc1)
		{
			ParameterType = typeof(ConqAccViewModel)
		});
		list.Add(new ViewModelCommandInfo("EquipAcc2", EquipAcc2)
		{
			ParameterType = typeof(ConqAccViewModel)
		});
		list.Add(new ViewModelCommandInfo("TakeStun", TakeStun)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("TakePosion", TakePosion)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("TakeFrozen", TakeFrozen)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("TakeDefUp", TakeDefUp)
		{
			ParameterType = typeof(float)
		});
		list.Add(new ViewModelCommandInfo("ReCalculateData", ReCalculateData)
		{
			ParameterType = typeof(void)
		});
		list.Add(new ViewModelCommandInfo("TakeBurn", TakeBurn)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("TakeIceShield", TakeIceShield)
		{
			ParameterType = typeof(float)
		});
		list.Add(new ViewModelCommandInfo("TakeHypnotize", TakeHypnotize)
		{
			ParameterType = typeof(int)
		});
		list.Add(new ViewModelCommandInfo("TakeKnockBack", TakeKnockBack)
		{
			ParameterType = typeof(float)
		});
		list.Add(new ViewModelCommandInfo("TakeAtkUp", TakeAtkUp)
		{
			ParameterType = typeof(float)
		});
		list.Add(new ViewModelCommandInfo("UnEquipWeapon", UnEquipWeapon)
		{
			ParameterType = typeof(void)
		});
		list.Add(new ViewModelCommandInfo("UnEquipArmor", UnEquipArmor)
		{
			ParameterType = typeof(void)
		});
		list.Add(new ViewModelCommandInfo("UnEquipAcc1", UnEquipAcc1)
		{
			ParameterType = typeof(void)
		});
		list.Add(new ViewModelCommandInfo("UnEquipAcc2", UnEquipAcc2)
		{
			ParameterType = typeof(void)
		});
		list.Add(new ViewModelCommandInfo("TakeAtkSpeedUp", TakeAtkSpeedUp)
		{
			ParameterType = typeof(float)
		});
	}
	
	/// <summary>
	/// Parents each skill added to ActiveSkills to this character. Events without NewItems, such as
	/// a removal or a reset, return at once, so removed skills keep their old ParentConqCharacter.
	/// OfType skips any item that is not a ConqSkillViewModel.
	/// </summary>
	protected override void ActiveSkillsCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        if (args.NewItems == null)
            return;
        foreach (var item in args.NewItems.OfType<ConqSkillViewModel>())
        {
            item.ParentConqCharacter = this;
        }
	}
	
	/// <summary>
	/// PassiveSkills follows the same rule as ActiveSkills. A skill object added to both lists gets
	/// this character as parent either way.
	/// </summary>
	protected override void PassiveSkillsCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        if (args.NewItems == null)
            return;
        foreach (var item in args.NewItems.OfType<ConqSkillViewModel>())
        {
            item.ParentConqCharacter = this;
        }
	}
}
