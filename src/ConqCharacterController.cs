/*
 * Applies gameplay commands to one character view model: experience gain, damage resolution,
 * healing, buffs, status effects, equipment changes and a reset of combat state. Equipment moves
 * by sending the character inventory's AddItem and RemoveItem commands through the parent game
 * core's controller, so a displaced item goes back to the inventory and a newly equipped one
 * leaves it. A fatal hit on an enemy-tagged character sends the game core's RemoveEnemy command.
 * InitData returns a character to battle-ready values and, for player IDs, copies equipment,
 * skills and experience from the matching entry in ConqGameCore.AllCharacterInfos.
 */
using UnityEngine;
using System.Collections.Generic;
using UniLinq;

public class ConqCharacterController : ConqCharacterControllerBase
{
	public ConqCharacterController() : base()
	{
	}
	

	public override void InitializeConqCharacter(ConqCharacterViewModel conqCharacter)
	{
		//Set data or call methods on the character view model and/or properties.
		//ConqCharacterControllerBase is the source code for base methods.
	}

	/// <summary>
	/// Negative amounts and characters above level 99 are ignored. The gain is scaled by ExpGainX
	/// and truncated: 50 with ExpGainX 1.5 adds 75, 3 with 0.5 adds 1.
	/// </summary>
	public override void AddExp(ConqCharacterViewModel conqCharacter, int arg)
	{
		if(arg < 0)	return;

		if(conqCharacter.Level > 99) return;

		conqCharacter.LastExpAdded = (int)(arg * conqCharacter.ExpGainX);
		conqCharacter.EXP += conqCharacter.LastExpAdded;
		// Writes the new total into the save data entry at CharIndex, so CharIndex must already
		// match that character's slot.
		GameSaveData.Instance.Chars[conqCharacter.CharIndex].Exp = conqCharacter.EXP;
	}

	/// <summary>
	/// Resolves one hit in a fixed order: the BuffM heal, the dodge roll, defense, the critical
	/// multiplier, then HP loss. Dodge and LastDamageTaken are reset first so values from the
	/// previous hit do not carry over.
	/// </summary>
	public override void TakeDamage(ConqCharacterViewModel conqCharacter, int arg)
	{
		conqCharacter.Dodge = false;
		conqCharacter.LastDamageTaken = 0;

		// With BuffM set, the hit heals a quarter of arg instead of hurting, capped at MaxHP, and
		// LastDamageTaken reports that heal amount. Integer division: arg 40 heals 10, arg 3 heals
		// 0.
		if(conqCharacter.BuffM)
		{
			conqCharacter.HP += arg / 4;
			
			if(conqCharacter.HP > conqCharacter.MaxHP) 
			{
				conqCharacter.HP = conqCharacter.MaxHP;
				
			}

			conqCharacter.LastDamageTaken = arg / 4;
			return;
		}

		// The integer Range excludes its upper bound, so the roll is 0 to 99; DodgeChance 0.25
		// dodges on 25 of those 100 values. A dodge leaves HP untouched.
		if(Random.Range(0, 100) < conqCharacter.DodgeChance * 100f)
		{
			conqCharacter.Dodge = true;
			return;
		}

		// Defense is subtracted with a floor of 1, so every hit that is neither dodged nor healed
		// costs at least 1 HP: arg 10 against Def 15 deals 1.
		int tempDamage = arg - conqCharacter.Def;
		if(tempDamage < 1) tempDamage = 1;
		
		
		// The critical multiplier applies after defense and is truncated: 7 damage times 1.5 gives
		// 10. GotCritical is only read here, not cleared.
		if(conqCharacter.GotCritical)
		{
			conqCharacter.LastDamageTaken = (int)(tempDamage *  ConqDataDB.Instance.CritEffectDefault);
		}
		else
		{
			conqCharacter.LastDamageTaken = tempDamage;
		}
		
		conqCharacter.HP -= conqCharacter.LastDamageTaken;

		// HP is not clamped at zero. Only a character tagged "Enemy" is removed from the game
		// core; any other character is only marked dead.
		if(conqCharacter.HP <= 0) 
		{
			conqCharacter.IsDead = true;
			if(conqCharacter.Tag == "Enemy")
			{
				conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
					conqCharacter.ParentConqGameCore.RemoveEnemy, conqCharacter);
			}
		}
	}

	/// <summary>
	/// Attack and attack-speed buffs add up across calls, while TakeDefUp and TakeIceShield
	/// overwrite their value.
	/// </summary>
	public override void TakeAtkUp(ConqCharacterViewModel conqCharacter, float arg)
	{
		conqCharacter.BuffAtk += arg;
	}

	public override void TakeAtkSpeedUp(ConqCharacterViewModel conqCharacter, float arg)
	{
		conqCharacter.BuffAtkSpeed += arg;
	}

	public override void TakeDefUp(ConqCharacterViewModel conqCharacter, float arg)
	{
		conqCharacter.BuffDef = arg;
	}

	public override void TakeIceShield(ConqCharacterViewModel conqCharacter, float arg)
	{
		conqCharacter.BuffIceDef = arg;
	}

	/// <summary>
	/// HP is capped at MaxHP, but LastHealTaken records the full arg: healing 20 at 95/100 HP gives
	/// 100 HP and LastHealTaken 20.
	/// </summary>
	public override void TakeHeal(ConqCharacterViewModel conqCharacter, int arg)
	{
		conqCharacter.HP += arg;
		
		if(conqCharacter.HP >= conqCharacter.MaxHP) 
		{
			conqCharacter.HP = conqCharacter.MaxHP;
			
		}

		conqCharacter.LastHealTaken = arg;
	}

	public override void TakeKnockBack(ConqCharacterViewModel conqCharacter, float arg)
	{
		conqCharacter.LastKnockBackAmount = arg;
	}

	public override void TriggerAnimation(ConqCharacterViewModel conqCharacter, string arg)
	{
		conqCharacter.TriggerName = arg;
	}

	public override void SetVictim(ConqCharacterViewModel conqCharacter, ConqCharacterViewModel arg)
	{
		conqCharacter.Victim = arg;
	}

	public override void SetBodyCenterLocalPos(ConqCharacterViewModel conqCharacter, Vector3 arg)
	{
		conqCharacter.BodyCenterLocalPos = arg;
	}

	public override void VictimLost(ConqCharacterViewModel conqCharacter)
	{
		base.VictimLost(conqCharacter);
	}

	/// <summary>
	/// Only records the chosen skill index; no skill logic runs in this method.
	/// </summary>
	public override void FireSkill(ConqCharacterViewModel conqCharacter, int arg)
	{
		conqCharacter.FireSkillIndex = arg;
	}


	/// <summary>
	/// Returns any equipped weapon to the inventory before assigning the new one, so the old item
	/// is kept. A null arg empties the slot the same way. SetArmor, SetAcc1 and SetAcc2 follow the
	/// same pattern.
	/// </summary>
	public override void SetWeapon (ConqCharacterViewModel conqCharacter, ConqWeaponViewModel arg)
	{
		if(conqCharacter.Weapon != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Weapon);
		}

		conqCharacter.Weapon = arg;
	}

	public override void SetArmor (ConqCharacterViewModel conqCharacter, ConqArmorViewModel arg)
	{
		if(conqCharacter.Armor != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Armor);
		}

		conqCharacter.Armor = arg;
	}

	public override void SetAcc1 (ConqCharacterViewModel conqCharacter, ConqAccViewModel arg)
	{
		if(conqCharacter.Acc1 != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Acc1);
		}

		conqCharacter.Acc1 = arg;
	}

	public override void SetAcc2 (ConqCharacterViewModel conqCharacter, ConqAccViewModel arg)
	{
		if(conqCharacter.Acc2 != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Acc2);
		}

		conqCharacter.Acc2 = arg;
	}

	/// <summary>
	/// Takes the item out of the inventory first, then SetWeapon puts the previously equipped
	/// weapon back in. A swap therefore leaves the inventory size unchanged. The other Equip
	/// methods follow the same order.
	/// </summary>
	public override void EquipWeapon (ConqCharacterViewModel conqCharacter, ConqWeaponViewModel arg)
	{
		conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
			conqCharacter.ParentConqGameCore.CharInventory.RemoveItem, 
			arg);

		SetWeapon(conqCharacter, arg);
	}
	
	public override void EquipArmor (ConqCharacterViewModel conqCharacter, ConqArmorViewModel arg)
	{
		conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
			conqCharacter.ParentConqGameCore.CharInventory.RemoveItem, 
			arg);

		SetArmor(conqCharacter, arg);
	}

	public override void EquipAcc1 (ConqCharacterViewModel conqCharacter, ConqAccViewModel arg)
	{
		conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
			conqCharacter.ParentConqGameCore.CharInventory.RemoveItem, 
			arg);
		
		SetAcc1(conqCharacter, arg);
	}
	
	public override void EquipAcc2 (ConqCharacterViewModel conqCharacter, ConqAccViewModel arg)
	{
		conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
			conqCharacter.ParentConqGameCore.CharInventory.RemoveItem, 
			arg);
		
		SetAcc2(conqCharacter, arg);
	}

	/// <summary>
	/// Equivalent to SetWeapon with null: any equipped item goes back to the inventory and the slot
	/// is cleared.
	/// </summary>
	public override void UnEquipWeapon (ConqCharacterViewModel conqCharacter)
	{
        if(conqCharacter.Weapon != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Weapon);
		}

		conqCharacter.Weapon = null;
	}

	public override void UnEquipArmor (ConqCharacterViewModel conqCharacter)
	{
       if(conqCharacter.Armor != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Armor);
		}

		conqCharacter.Armor = null;
	}

	public override void UnEquipAcc1 (ConqCharacterViewModel conqCharacter)
	{
       if(conqCharacter.Acc1 != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Acc1);
		}

		conqCharacter.Acc1 = null;
	}

	public override void UnEquipAcc2 (ConqCharacterViewModel conqCharacter)
	{
        if(conqCharacter.Acc2 != null)
		{
			conqCharacter.ParentConqGameCore.Controller.ExecuteCommand(
				conqCharacter.ParentConqGameCore.CharInventory.AddItem, 
				conqCharacter.Acc2);
		}

		conqCharacter.Acc2 = null;
	}

	/// <summary>
	/// Status setters overwrite rather than stack, so a second stun replaces the remaining time
	/// instead of adding to it.
	/// </summary>
	public override void TakeStun(ConqCharacterViewModel conqCharacter, int arg)
	{
		conqCharacter.RemainStunTime = arg;
	}

	public override void TakePosion (ConqCharacterViewModel conqCharacter, int arg)
	{
		conqCharacter.PosionedDmg = arg;
	}

	public override void TakeFrozen (ConqCharacterViewModel conqCharacter, int arg)
	{
		conqCharacter.RemainFrozenTime = arg;
	}

	public override void TakeBurn (ConqCharacterViewModel conqCharacter, int arg)
	{
		conqCharacter.BurnDmg = arg;
	}

	/// <summary>
	/// Marks the character alive and clears every buff and status field before the ID-specific
	/// setup below.
	/// </summary>
	public override void InitData (ConqCharacterViewModel conqCharacter)
	{
		conqCharacter.IsDead = false;

		conqCharacter.BuffHPX = 0f;
		conqCharacter.BuffAtk = 0;
		conqCharacter.BuffAtkSpeed = 0;
		conqCharacter.BuffDef = 0;
		conqCharacter.BuffM = false;
		conqCharacter.BuffS = false;
		conqCharacter.BurnDmg = 0;
		conqCharacter.PosionedDmg = 0;
		conqCharacter.RemainStunTime = 0;
		conqCharacter.RemainFrozenTime = 0;
		conqCharacter.Dodge = false;

		conqCharacter.BuffIceDef = 0;

		// Any ID not starting with "Player_" is treated as an enemy: EXP becomes 1 and HP is set
		// to MaxHP.
		if(conqCharacter.ID.StartsWith("Player_") == false)
		{
			//enemy.
			conqCharacter.EXP = 1;
			conqCharacter.HP = conqCharacter.MaxHP;
			
			// A boss's active skills are replaced with those of the first AllEnemyInfos entry with
			// the same ID.
			if(conqCharacter.ID.Contains("Boss"))
			{
				//refresh active skills of a boss.
				ConqEnemyViewModel bossEnemy = 
					ConqGameCore.AllEnemyInfos.Where(enemy => enemy.ID == conqCharacter.ID).FirstOrDefault();
				
				conqCharacter.ActiveSkills.Clear();
				conqCharacter.ActiveSkills.AddRange(bossEnemy.ActiveSkills.AsEnumerable());
			}
			
			return;
		}

		//player character.
		ConqCharacterViewModel playerChar = 
			ConqGameCore.AllCharacterInfos.Where(player => player.ID == conqCharacter.ID).FirstOrDefault();
		
		// Without a matching player entry, the method stops after the reset, so equipment, skills,
		// EXP and HP keep their previous values.
		if(playerChar == null) return;
		
		conqCharacter.CharIndex = playerChar.CharIndex;
		conqCharacter.Weapon = playerChar.Weapon;
		conqCharacter.Armor = playerChar.Armor;	
		conqCharacter.Acc1 = playerChar.Acc1;	
		conqCharacter.Acc2 = playerChar.Acc2;
		// The skill lists are cleared before refilling so repeated calls do not duplicate entries.
		conqCharacter.ActiveSkills.Clear();
		conqCharacter.PassiveSkills.Clear();
		conqCharacter.ActiveSkills.AddRange(playerChar.ActiveSkills.AsEnumerable());
		conqCharacter.PassiveSkills.AddRange(playerChar.PassiveSkills.AsEnumerable());
		conqCharacter.SelectedSkill = playerChar.SelectedSkill;	
		conqCharacter.EXP = playerChar.EXP;
		conqCharacter.HP = conqCharacter.MaxHP;
	}
}
