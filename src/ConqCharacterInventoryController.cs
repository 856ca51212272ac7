/*
 * Keeps an inventory view model as one full list plus weapon, armor and accessory lists chosen by
 * ID prefix ("WP", "AR", "ACC"). AddItem and RemoveItem keep the lists in step, and LoadItems
 * replaces all four from ConqGameCore.CharInventory.
 */
using UnityEngine;
using System.Collections.Generic;
using UniLinq;

public class ConqCharacterInventoryController : ConqCharacterInventoryControllerBase
{
	public ConqCharacterInventoryController() : base()
	{
	}
	

	public override void InitializeConqCharacterInventory(ConqCharacterInventoryViewModel conqCharacterInventory)
	{
		//Set data or call methods on the character inventory view model and/or properties.
		//ConqCharacterInventoryControllerBase is the source code for base methods.
	}

	/// <summary>
	/// Every item goes into AllItems; an ID with none of the prefixes appears only there.
	/// Duplicates are not checked.
	/// </summary>
	public override void AddItem(ConqCharacterInventoryViewModel conqCharacterInventory, ConqItemViewModel arg)
	{
		conqCharacterInventory.AllItems.Add(arg);
		if(arg.ID.StartsWith("WP"))
		{
			conqCharacterInventory.WeaponItems.Add(arg);
		}
		if(arg.ID.StartsWith("AR"))
		{
			conqCharacterInventory.ArmorItems.Add(arg);
		}
		if(arg.ID.StartsWith("ACC"))
		{
			conqCharacterInventory.AccItems.Add(arg);
		}
	}

	/// <summary>
	/// Mirrors AddItem, so an item leaves both AllItems and its category list.
	/// </summary>
	public override void RemoveItem(ConqCharacterInventoryViewModel conqCharacterInventory, ConqItemViewModel arg)
	{
		conqCharacterInventory.AllItems.Remove(arg);
		if(arg.ID.StartsWith("WP"))
		{
			conqCharacterInventory.WeaponItems.Remove(arg);
		}
		if(arg.ID.StartsWith("AR"))
		{
			conqCharacterInventory.ArmorItems.Remove(arg);
		}
		if(arg.ID.StartsWith("ACC"))
		{
			conqCharacterInventory.AccItems.Remove(arg);
		}
	}

	public override void LoadItems (ConqCharacterInventoryViewModel conqCharacterInventory)
	{
		// Clearing first keeps a reload from duplicating entries.
		conqCharacterInventory.AllItems.Clear();
		conqCharacterInventory.WeaponItems.Clear();
		conqCharacterInventory.ArmorItems.Clear();
		conqCharacterInventory.AccItems.Clear();

		conqCharacterInventory.AllItems.AddRange(ConqGameCore.CharInventory.AllItems.AsEnumerable());
		conqCharacterInventory.WeaponItems.AddRange(ConqGameCore.CharInventory.WeaponItems.AsEnumerable());
		conqCharacterInventory.ArmorItems.AddRange(ConqGameCore.CharInventory.ArmorItems.AsEnumerable());
		conqCharacterInventory.AccItems.AddRange(ConqGameCore.CharInventory.AccItems.AsEnumerable());
	}
}
