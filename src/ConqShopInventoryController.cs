/*
 * Fills a shop's lists from the item sheet. It keeps only rows whose _where equals the shop's
 * ShopID and sorts them by ID prefix into weapon, armor and accessory lists. Every kept item also
 * goes into AllItems.
 */
using System;
using GoogleFu;
using UniLinq;

public class ConqShopInventoryController : ConqShopInventoryControllerBase {
	
	public override void InitializeConqShopInventory(ConqShopInventoryViewModel conqShopInventory){
		
	}

    /// <summary>
    /// All four lists are cleared first, so calling LoadItems again rebuilds them instead of
    /// appending duplicates.
    /// </summary>
    public override void LoadItems(ConqShopInventoryViewModel conqShopInventory)
    {
        conqShopInventory.WeaponItems.Clear();
        conqShopInventory.ArmorItems.Clear();
        conqShopInventory.AccItems.Clear();
        conqShopInventory.AllItems.Clear();

        string[] itemIDList = ConqDataDB.Instance.GetItemIDs();

        foreach (string itemID in itemIDList)
        {
            ItemSheetRow sheetRow = ConqDataDB.Instance.GetItemSheetRowData(itemID);
            // Rows for other shops are skipped; IDs without a WP, AR or ACC prefix are also left
            // out below.
            if (!sheetRow._where.Equals(conqShopInventory.ShopID))
                continue;

            if (itemID.StartsWith("WP"))
            {
                ConqWeaponViewModel weaponInfo = CreateItem<ConqWeaponViewModel>(sheetRow);
                conqShopInventory.WeaponItems.Add(weaponInfo);
                conqShopInventory.AllItems.Add(weaponInfo);
            }
            else if (itemID.StartsWith("AR"))
            {
                ConqArmorViewModel armorInfo = CreateItem<ConqArmorViewModel>(sheetRow);
                conqShopInventory.ArmorItems.Add(armorInfo);
                conqShopInventory.AllItems.Add(armorInfo);
            }
            else if (itemID.StartsWith("ACC"))
            {
                ConqAccViewModel accInfo = CreateItem<ConqAccViewModel>(sheetRow);
                conqShopInventory.AccItems.Add(accInfo);
                conqShopInventory.AllItems.Add(accInfo);
            }
        }
        
    }

    /// <summary>
    /// Tier is copied too: a bought item later put back in the inventory is listed by it.
    /// </summary>
    private T CreateItem<T>(ItemSheetRow itemSheet) where T : ConqItemViewModel
    {
        // T needs a public parameterless constructor. The ID is taken from the row's _idreserve,
        // not from the key used for the lookup.
        T item = Activator.CreateInstance<T>();
        item.ID = itemSheet._idreserve;
        item.Index = itemSheet._index;
        item.Name = itemSheet._nameenglish;
        item.Price = itemSheet._cost;
        item.TypeTag = itemSheet._type;
        item.Tier = itemSheet._tier;

        return item;
    }
}
