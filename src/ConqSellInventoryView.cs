/*
 * Fills the sell list: it loads the items and then spawns one pooled slot per item, marked for
 * selling and linked to the shop view. Slots stack downward at y = -55 - 110 * index (-55, -165,
 * and so on), and the container's height is set to 110 per item so it scrolls to fit.
 */
using UnityEngine;
using DarkTonic.CoreGameKit;

public class ConqSellInventoryView : ConqSellInventoryViewViewBase
{
	public ConqShopView conqShopView;
	
	
	protected override void PopulateItemsToChildTransform (ModelCollection<ConqItemViewModel> items)
	{
		ExecuteLoadItems();
		int index = 0;
		foreach (var item in items) {
			Transform slot = PoolBoss.Spawn (this.itemSlotPrefab, transform.position, itemSlotPrefab.localRotation, transform);
			RectTransform slotRect = slot.transform as RectTransform;
			slotRect.localScale = new Vector3 (1, 1, 1);
			slotRect.anchoredPosition = new Vector3 (0, -55+(-110 * index), 0);
			
			slot.GetComponent<ConqItemView>().itemActionType = ConqItemView.ItemActionType.Sell;
			slot.GetComponent<ConqItemView>().ConqItem = item;
			slot.GetComponent<ConqItemView>().conqShopView = conqShopView;
			index++;
		}
		
		RectTransform rect = this.GetComponent<RectTransform> ();
		rect.sizeDelta = new Vector2 (0, 110 * items.Count);
	}
}
