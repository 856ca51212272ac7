/*
 * Fills a character inventory panel with pooled item slots stacked vertically by tier.
 * PopulateItemsToChildTransform first runs ExecuteLoadItems, then spawns one slot per item from
 * PoolBoss under this transform. It hands each slot the inventory manager view, the Inven action
 * type and its item, and finally resizes the panel to fit the rows.
 */
using DarkTonic.CoreGameKit;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using UniLinq;


public class ConqCharacterInventoryView : ConqCharacterInventoryViewViewBase
{
    public ConqInventoryMangerView conqInventoryMangerView;
    public ConqCharacterInventoryView()
    {
    }

    protected override void PopulateItemsToChildTransform(ModelCollection<ConqItemViewModel> items)
    {
        ExecuteLoadItems();
        var index = 0;
        // Sorting is ascending by Tier, so the lowest tier lands in the top row, index 0.
        var orderedItems = items.OrderBy(item => item.Tier);
        foreach (var item in orderedItems)
        {
            var currentItem = PoolBoss.Spawn(itemSlotPrefab, transform.position, itemSlotPrefab.localRotation, transform);

            RectTransform rectTransform = currentItem.transform as RectTransform;
            rectTransform.localScale = new Vector3(1, 1, 1);
            // Rows are 110 units apart and start 55 below the anchor, which centres each 110-high
            // row: index 0 sits at -55 and index 2 at -275.
            rectTransform.anchoredPosition = new Vector3(0, -55 + -110*index, 0);
            currentItem.GetComponent<ConqItemView>().conqInventoryMangerView= conqInventoryMangerView;
            currentItem.GetComponent<ConqItemView>().itemActionType= ConqItemView.ItemActionType.Inven;
            currentItem.GetComponent<ConqItemView>().ConqItem = item;
            
            index++;
        }

        RectTransform rect = GetComponent<RectTransform>();
        // The height uses the same 110 per row, so 3 items give 330 and an empty collection gives
        // 0.
        rect.sizeDelta = new Vector2(0, 110 * items.Count);
    }
}
