/*
 * Base for item lists that fill their own transform with pooled item slots. Each Show command
 * clears the current slots and hands one ConqInventory collection (weapons, armors, accessories or
 * all) to PopulateItemsToChildTransform, which the base leaves empty for subclasses to fill.
 */
#region #USING
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.CoreGameKit;
#endregion

public abstract class ConqInventoryView : ConqInventoryViewViewBase
{
	#region #DECLARE_VARIABLE
	public Transform itemSlotPrefab;
	#endregion
	
	#region #ABSTRACT_METHOD_IMPLEMENTATONS
	public override void ShowWeaponsExecuted()
	{
		base.ShowWeaponsExecuted();
		// The base handler still runs while the object is inactive; only the clear and refill are
		// skipped.
		if(!gameObject.activeSelf)
			return;

		ClearChildren();
		PopulateItemsToChildTransform(ConqInventory.WeaponItems);
	}
	
	public override void ShowArmorsExecuted()
	{
		base.ShowArmorsExecuted();
		if(!gameObject.activeSelf)
			return;

		ClearChildren();
		PopulateItemsToChildTransform(ConqInventory.ArmorItems);
	}
	
	public override void ShowAccessariesExecuted()
	{
		base.ShowAccessariesExecuted();
		if(!gameObject.activeSelf)
			return;

		ClearChildren();
		PopulateItemsToChildTransform(ConqInventory.AccItems);
	}

	public override void ShowItemsExecuted()
	{
		base.ShowItemsExecuted();
		if(!gameObject.activeSelf)
			return;

		ClearChildren();
		PopulateItemsToChildTransform(ConqInventory.AllItems);
	}

	public override void HideItemsExecuted()
	{
		base.HideItemsExecuted();
		if(!gameObject.activeSelf)
			return;

		ClearChildren();
	}

	public void ClearChildren()
	{
		if(transform.childCount <= 0)
			return;
		// Passes the first child as the prefab reference, so clearing relies on every slot coming
		// from the same pooled prefab as that child.
		PoolBoss.DespawnAllOfPrefab(transform.GetChild(0));
	}
	#endregion

	protected virtual void PopulateItemsToChildTransform(ModelCollection<ConqItemViewModel> items)
	{
	}
}
