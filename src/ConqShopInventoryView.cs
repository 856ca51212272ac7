/*
 * Fills the shop's buy list, asking for the items once in Start. Each item gets a pooled slot
 * linked to the shop view and marked for buying. Slots stack 110 units apart starting at y = -55,
 * and the container's height becomes 110 times the item count, so an empty list has zero height.
 */
using UnityEngine;
using DarkTonic.CoreGameKit;

public class ConqShopInventoryView : ConqShopInventoryViewViewBase
{
	public ConqShopView conqShopView;
	
	
	public override void Start ()
	{
		base.Start ();
		ExecuteLoadItems();
	}
	
	protected override void PopulateItemsToChildTransform (ModelCollection<ConqItemViewModel> items)
	{
		int index = 0;
		foreach (var item in items) {
			Transform slot = PoolBoss.Spawn (this.itemSlotPrefab, transform.position, itemSlotPrefab.localRotation, transform);
			RectTransform slotRect = slot.transform as RectTransform;
			slotRect.localScale = new Vector3 (1, 1, 1);
			slotRect.anchoredPosition = new Vector3 (0, -55+(-110 * index), 0);
			
			slot.GetComponent<ConqItemView> ().conqShopView = conqShopView;
			slot.GetComponent<ConqItemView> ().itemActionType = ConqItemView.ItemActionType.Buy;
			slot.GetComponent<ConqItemView>().ConqItem = item;
			
			index++;
		}
		RectTransform rect = this.GetComponent<RectTransform> ();
		rect.sizeDelta = new Vector2 (0, 110 * items.Count);
	}
}
