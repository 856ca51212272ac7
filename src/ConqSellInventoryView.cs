using UnityEngine;
using DarkTonic.CoreGameKit;

public class ConqSellInventoryView : ConqSellInventoryViewViewBase
{
	public ConqShopView conqShopView;
	
	
	protected override void PopulateItemsToChildTransform (ModelCollection<ConqItemViewModel> items)
	{
		// Reloads the items before listing them, each time the list is rebuilt.
		ExecuteLoadItems();
		int index = 0;
		foreach (var item in items) {
			Transform t = PoolBoss.Spawn (this.itemSlotPrefab, transform.position, itemSlotPrefab.localRotation, transform);
			RectTransform q = t.transform as RectTransform;
			q.localScale = new Vector3 (1, 1, 1);
			// Rows are 110 units tall, with the first centered 55 down; the panel height is set to
			// match the item count.
			q.anchoredPosition = new Vector3 (0, -55+(-110 * index), 0);
			
			t.GetComponent<ConqItemView>().itemActionType = ConqItemView.ItemActionType.Sell;
			t.GetComponent<ConqItemView>().ConqItem = item;
			t.GetComponent<ConqItemView>().conqShopView = conqShopView;
			index++;
		}
		
		RectTransform rect = this.GetComponent<RectTransform> ();
		rect.sizeDelta = new Vector2 (0, 110 * items.Count);
	}
}
