using UnityEngine;
using DarkTonic.CoreGameKit;

/// <summary>
/// Shop buy list; its items load once at Start.
/// </summary>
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
			Transform t = PoolBoss.Spawn (this.itemSlotPrefab, transform.position, itemSlotPrefab.localRotation, transform);
			RectTransform q = t.transform as RectTransform;
			q.localScale = new Vector3 (1, 1, 1);
			// Each row sits 110 units below the last, starting 55 down so the first row is
			// centered in its slot.
			q.anchoredPosition = new Vector3 (0, -55+(-110 * index), 0);
			
			t.GetComponent<ConqItemView> ().conqShopView = conqShopView;
			t.GetComponent<ConqItemView> ().itemActionType = ConqItemView.ItemActionType.Buy;
			t.GetComponent<ConqItemView>().ConqItem = item;
			
			index++;
		}
		RectTransform rect = this.GetComponent<RectTransform> ();
		// The content height matches the rows so scrolling covers the whole list; zero items gives
		// zero height.
		rect.sizeDelta = new Vector2 (0, 110 * items.Count);
	}
}
