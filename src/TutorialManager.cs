/*
 * Shows tutorial panels on first visits by reading the tutorial flags in GameSaveData. While the
 * main tutorial is unfinished, each Start turns on both hero toggles, equips each friend with a
 * tier-one weapon and armor picked from its item type tags, and saves through the inventory view.
 * The other panels each show once because their flag is set as soon as they appear, while the main
 * flag is set only by MainTutorialDone.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialManager : MonoBehaviour 
{
	public GameObject startCut;
	public GameObject heroSelectCut;
	public GameObject invenCut;
	public GameObject upgardeCut;
	public GameObject shopCut;
	public Toggle ruToggle;
	public Toggle robinToggle;

	public ConqInventoryMangerView view;

	void Start()
	{
		if( !GameSaveData.Instance.TutorialMainDone )
		{
			startCut.SetActive(true);

			ruToggle.isOn = true;
			robinToggle.isOn = true;

			// Weapon tags are tested in the order sword, bow, spear, staff, bong and the first
			// match wins; a friend with none of them keeps its current weapon.
			for( int i=0;i<view.ConqGameCore.AllFriendInfos.Count;i++ )
			{
				if(view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("sword") )
				{
					view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Sword_1");
				}
				else if( view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("bow") )
				{
					view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Bow_1");
				}
				else if( view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("spear") )
				{
					view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Spear_1");
				}
				else if( view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("staff") )
				{
					view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Staff_1");
				}
				else if( view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("bong") )
				{
					view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Bo_1");
				}

				// Armor uses the same first-match rule over light, heavy and robe, separately from
				// the weapon choice.
				if( view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("light") )
				{
					view.ConqGameCore.AllFriendInfos[i].Armor = CreateArmor("AR_Leather_1");
				}
				else if( view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("heavy") )
				{
					view.ConqGameCore.AllFriendInfos[i].Armor = CreateArmor("AR_Mail_1");
				}
				else if( view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("robe") )
				{
					view.ConqGameCore.AllFriendInfos[i].Armor = CreateArmor("AR_Robe_1");
				}

				// Checked after armor is assigned, so any friend whose ID contains KnightHero ends
				// with no armor even when a tag matched.
				if( view.ConqGameCore.AllFriendInfos[i].ID.Contains("KnightHero"))
					view.ConqGameCore.AllFriendInfos[i].Armor = null;
			}

			// Saving happens only in the main-tutorial branch, after every friend has been
			// processed.
			view.ExecuteSaveEquippedItems();
			view.ExecuteSaveItems();
		}

		if( !GameSaveData.Instance.TutorialHeroSelectDone )
		{
			heroSelectCut.SetActive(true);
			// The flag is set when the panel is shown, not when the player closes it, so the next
			// Start hides the panel.
			GameSaveData.Instance.TutorialHeroSelectDone = true;
		}
		else
			heroSelectCut.SetActive(false);

		if( !GameSaveData.Instance.TutorialInvenDone )
		{
			invenCut.SetActive(true);
			GameSaveData.Instance.TutorialInvenDone = true;
		}
		else
			invenCut.SetActive(false);

		if( !GameSaveData.Instance.TutorialUpgradeDone )
		{
			upgardeCut.SetActive(true);
			GameSaveData.Instance.TutorialUpgradeDone = true;
		}
		else
			upgardeCut.SetActive(false);

		if( !GameSaveData.Instance.TutorialShopDone )
		{
			shopCut.SetActive(true);
			GameSaveData.Instance.TutorialShopDone = true;
		}
		else
			shopCut.SetActive(false);

	}

	/// <summary>
	/// Only this call marks the main tutorial done; until it runs, every Start repeats the starter
	/// equipment.
	/// </summary>
	public void MainTutorialDone()
	{
		GameSaveData.Instance.TutorialMainDone = true;
	}

    public ConqWeaponViewModel CreateWeapon(string itemID)
    {
        // Copies index, English name, cost, type and tier from the item sheet row for itemID into
        // a new weapon view model.
        ConqWeaponViewModel itemVM = new ConqWeaponViewModel();
        itemVM.ID = itemID;
        itemVM.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        itemVM.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish;
        itemVM.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost;
        itemVM.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type;
        itemVM.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return itemVM;
    }

    public ConqArmorViewModel CreateArmor(string itemID)
    {
        // Same field copy as CreateWeapon, into an armor view model.
        ConqArmorViewModel itemVM = new ConqArmorViewModel();
        itemVM.ID = itemID;
        itemVM.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        itemVM.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish;
        itemVM.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost;
        itemVM.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type;
        itemVM.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return itemVM;
    }

    public ConqAccViewModel CreateAcc(string itemID)
    {
        // Same copy for an accessory; Start never calls this one.
        ConqAccViewModel itemVM = new ConqAccViewModel();
        itemVM.ID = itemID;
        itemVM.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        itemVM.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish;
        itemVM.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost;
        itemVM.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type;
        itemVM.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return itemVM;
    }
}
