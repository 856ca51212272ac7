/*
 * Runs a shop screen where the player buys or sells equipment for the character selected in
 * conqShowCharDetailView, whose index picks the entry in ConqGameCore.AllCharacterInfos.
 * curSelectedEquipType picks the slot (0 weapon, 1 armor, 2 and 3 accessory slots); it filters the
 * buy or sell list and decides which slot a purchase fills. Selecting an item builds a preview
 * copy of the character with that item swapped in and colors each stat text by whether it would
 * rise or fall. Buying and selling change ConqGameCore.Gold, save through the Execute* commands
 * and refresh the gold display.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

public class ConqShopView : ConqShopViewViewBase
{
	public Transform BuyItemRoot;
	public Transform SellItemRoot;
	public Transform itemSlotPrefab;
	public Text itemNameText;
	public Text itemExplainText;
	public Text hpText;
	public Text atkText;
	public Text defText;
	public Text atkSpdText;
	public Text dodgeText;
	public Text critText;
	public Text skillCritText;
	public Text SkillEffectText;
	public Text hPRegenText;
	public Text lifeDrainText;
	public Text expGainXText;
	public Text goldText;
	public int curSelectedEquipType;
	private int curCharIndex;
	public ConqShowCharDetailView conqShowCharDetailView;
	public ConqShopInventoryView buyItemInventoryView;
	public ConqInventoryView sellItemInventoryView;
	public AudioClip buySellSound;
	public Image shopTitleImage;
	public Text shopTitle;
	public ShopDialog shopDialog;
	
	/// <summary>
	/// Preview character, created on the first item selection and reused afterwards; it stays null
	/// until then, and ClearTempChar does nothing while it is null.
	/// </summary>
	private ConqFriendViewModel tempChar;
	private AudioSource audioSource;

	/// <summary>
	/// The AudioSource is taken from this same GameObject; without one, the PlayOneShot calls in
	/// BuyItem and SellItem would throw.
	/// </summary>
	public override void Awake()
	{
		base.Awake();
		
		this.audioSource = GetComponent<AudioSource>();
	}

	/// <summary>
	/// The same id sets the buy inventory's shop, loads the title sprite from Resources under
	/// Image/UI/Shop/ (a missing asset leaves the sprite null), builds the localized title key id +
	/// "_Name" and is passed to the dialog.
	/// </summary>
	public void SetShopID(string id) {
		buyItemInventoryView.ConqShopInventory.ShopID = id;
		buyItemInventoryView.ExecuteLoadItems();
		
		shopTitleImage.sprite = Resources.Load<Sprite>("Image/UI/Shop/" + id);
		shopTitle.text = ConqDataDB.Instance.GetMenuTextLocal(id + "_Name");
		
		shopDialog.SetShopID(id);
	}
	
	/// <summary>
	/// Returns the itemTypes string of the character currently selected in the detail view.
	/// </summary>
	public string GetCurCharItemTypes()
	{
		return ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].itemTypes;
	}

	/// <summary>
	/// Switching slots first resets the preview to the real character, then describes the item
	/// already equipped in that slot, if any, and refreshes whichever list (buy or sell) is active.
	/// </summary>
	public void SetCurSelectedEquipType(int type)
	{
		this.curSelectedEquipType = type;
		
		ClearTempChar();
		
		if(curSelectedEquipType == 0 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Weapon != null)
			this.ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Weapon.ID);
		if(curSelectedEquipType == 1 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Armor != null)
			this.ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Armor.ID);
		if(curSelectedEquipType == 2 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc1 != null)
			this.ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc1.ID);
		if(curSelectedEquipType == 3 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc2 != null)
			this.ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc2.ID);
		
		if(buyItemInventoryView.gameObject.activeInHierarchy)
			this.ShowBuyItems();
		else
			this.ShowSellItems();
	}
	
	/// <summary>
	/// Does nothing unless the buy list is active; slots 2 and 3 share one accessory listing.
	/// </summary>
	public void ShowBuyItems()
	{
		if(buyItemInventoryView.gameObject.activeInHierarchy)
		{
			if (curSelectedEquipType == 0)
				buyItemInventoryView.ExecuteShowWeapons();
			
			if (curSelectedEquipType == 1)
				buyItemInventoryView.ExecuteShowArmors();
			
			if (curSelectedEquipType == 2 || curSelectedEquipType == 3)
				buyItemInventoryView.ExecuteShowAccessaries();
		}
	}
	
	/// <summary>
	/// Mirrors ShowBuyItems for the sell list, with the same slot-to-listing mapping.
	/// </summary>
	public void ShowSellItems()
	{
		if(sellItemInventoryView.gameObject.activeInHierarchy)
		{
			if (curSelectedEquipType == 0)
				sellItemInventoryView.ExecuteShowWeapons();
			
			if (curSelectedEquipType == 1)
				sellItemInventoryView.ExecuteShowArmors();
			
			if (curSelectedEquipType == 2 || curSelectedEquipType == 3)
				sellItemInventoryView.ExecuteShowAccessaries();
			
		}
	}

	/// <summary>
	/// Describes the item, previews its stat effect, then marks it in the list.
	/// </summary>
	public void SetCurSelectedBuyItem(ConqItemViewModel item)
	{
		this.ShowItemDescription(item.ID);
		this.ShowEquipedData(item);

		// The first pass covers and deselects every slot view, so the second pass leaves only
		// matching entries uncovered and selected; every child of BuyItemRoot must carry a
		// ConqItemView or GetComponent returns null and the call throws.
		foreach (Transform itemView in BuyItemRoot) {
			itemView.GetComponent<ConqItemView>().CoverUp();
			itemView.GetComponent<ConqItemView>().Selected(false);
		}
		
		foreach (Transform itemView in BuyItemRoot) {
			// Matching uses Equals, so every entry equal to the item is highlighted, not just one.
			if (itemView.GetComponent<ConqItemView>().ConqItem.Equals(item)) {
				itemView.GetComponent<ConqItemView>().UnCover();
				itemView.GetComponent<ConqItemView>().Selected(true);
			}
		}
	}
	
	/// <summary>
	/// Same two-pass highlight as SetCurSelectedBuyItem, run over the children of SellItemRoot.
	/// </summary>
	public void SetCurSelectedSellItem(ConqItemViewModel item)
	{
		this.ShowItemDescription(item.ID);
		this.ShowEquipedData(item);
		
		foreach (Transform itemView in SellItemRoot) {
			itemView.GetComponent<ConqItemView>().CoverUp();
			itemView.GetComponent<ConqItemView>().Selected(false);
		}
		
		foreach (Transform itemView in SellItemRoot) {
			if (itemView.GetComponent<ConqItemView>().ConqItem.Equals(item)) {
				itemView.GetComponent<ConqItemView>().UnCover();
				itemView.GetComponent<ConqItemView>().Selected(true);
			}
		}
	}
	
	/// <summary>
	/// Returns false and changes nothing when the price exceeds the gold; a price equal to the gold
	/// is allowed, e.g. 100 gold buying a 100-gold item leaves 0.
	/// </summary>
	public bool BuyItem(ConqItemViewModel item)
	{
		ConqCharacterViewModel oldCharInfo = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

		// 돈이 없으면 구입불가
		if (item.Price > ConqGameCore.Gold) {
			return false;
		}

		// The item goes into the slot chosen by curSelectedEquipType through the character's
		// setter commands.
		if (this.curSelectedEquipType == 0) {
			ExecuteCommand(oldCharInfo.SetWeapon, item);
		}
		
		if (this.curSelectedEquipType == 1) {
			ExecuteCommand(oldCharInfo.SetArmor, item);
		}
		
		if (this.curSelectedEquipType == 2) {
			ExecuteCommand(oldCharInfo.SetAcc1, item);
		}
		
		if (this.curSelectedEquipType == 3) {
			ExecuteCommand(oldCharInfo.SetAcc2, item);
		}
		
		// Assigning EXP to itself runs its setter again, if it is a property, after the equipment
		// change.
		oldCharInfo.EXP = oldCharInfo.EXP;
		
		// Gold is lowered only after the slot is set, and before the three saves, so the saved
		// gold reflects the purchase.
		ConqGameCore.Gold -= item.Price;
		
		ExecuteSaveGold();
		ExecuteSaveItems();
		ExecuteSaveEquippedItems();
		
		// After the purchase the real stats now equal the preview, so the colored comparison is
		// cleared and the detail view redraws the equipment.
		this.ShowMoney();
		
		this.SetAllPropertyTextToBlack();
		
		audioSource.PlayOneShot(buySellSound);
		conqShowCharDetailView.ShowEquipedData();
		
		return true;
	}
	
	/// <summary>
	/// Resets only the HP, attack and defense colors; the other stat texts keep their preview
	/// color.
	/// </summary>
	public void SetAllPropertyTextToBlack()
	{
		hpText.color = Color.black;
		atkText.color = Color.black;
		defText.color = Color.black;
	}

	/// <summary>
	/// Removes the item from the character inventory, refunds part of the price and always returns
	/// true.
	/// </summary>
	public bool SellItem(ConqItemViewModel item)
	{
		ConqCharacterViewModel oldCharInfo = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];
		
		this.ExecuteCommand<ConqItemViewModel>(ConqGameCore.CharInventory.RemoveItem, item);

		// Selling refunds half the price, rounded down by integer division, e.g. a price of 15
		// returns 7 gold.
		ConqGameCore.Gold += item.Price / 2;
		
		// Only gold and items are saved here, whereas BuyItem also saves equipped items.
		ExecuteSaveGold();
		ExecuteSaveItems();
		
		this.ShowMoney();
		
		audioSource.PlayOneShot(buySellSound);
		
		return true;
	}

	public void ShowMoney()
	{
		goldText.text = ConqGameCore.Gold.ToString();
	}

	/// <summary>
	/// Sets the header to the localized "BuyItem" text and puts the shared "Shop_Default" text into
	/// the detail view's description field.
	/// </summary>
	public void ShowBuyDefaultText()
	{
		itemNameText.text = ConqDataDB.Instance.GetMenuTextLocal("BuyItem");
		ShowTextInDescription(ConqDataDB.Instance.GetMenuTextLocal("Shop_Default"));
	}
	
	/// <summary>
	/// Same as ShowBuyDefaultText, with the "SellItem" header.
	/// </summary>
	public void ShowSellDefaultText()
	{
		itemNameText.text = ConqDataDB.Instance.GetMenuTextLocal("SellItem");
		ShowTextInDescription(ConqDataDB.Instance.GetMenuTextLocal("Shop_Default")); 
	}

	/// <summary>
	/// Looks up the item's sheet row by ID, once for the name and once for the description.
	/// </summary>
	private void ShowItemDescription(string itemID)
	{
		itemNameText.text = ConqDataDB.Instance.GetItemNameLocal(ConqDataDB.Instance.GetItemSheetRowData(itemID));
		itemExplainText.text = ConqDataDB.Instance.GetItemDescriptionLocal(ConqDataDB.Instance.GetItemSheetRowData(itemID));
	}

	/// <summary>
	/// Copies the real character into the preview, puts the item into the current slot, then
	/// compares each stat of preview against real. The cast must match the slot: a non-weapon item
	/// with slot 0 throws InvalidCastException.
	/// </summary>
	private void ShowEquipedData(ConqItemViewModel item)
	{
		ConqCharacterViewModel oldCharInfo = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

		if (this.tempChar == null) {
			this.tempChar = new ConqFriendController().CreateConqFriend();
		}

		ClearTempChar();
		
		this.tempChar.ID = oldCharInfo.ID;
		this.tempChar.EXP = oldCharInfo.EXP;
		this.tempChar.Weapon = oldCharInfo.Weapon;
		this.tempChar.Armor = oldCharInfo.Armor;
		this.tempChar.Acc1 = oldCharInfo.Acc1;
		this.tempChar.Acc2 = oldCharInfo.Acc2;
		
		// Passive skills are copied by clearing and refilling the preview's own list.
		this.tempChar.PassiveSkills.Clear();
		this.tempChar.PassiveSkills.AddRange(oldCharInfo.PassiveSkills);
		
		if (curSelectedEquipType == 0) {
			this.tempChar.Weapon = (ConqWeaponViewModel) item;
		}
		
		if (curSelectedEquipType == 1) {
			this.tempChar.Armor = (ConqArmorViewModel) item;
		}
		
		if (curSelectedEquipType == 2) {
			this.tempChar.Acc1 = (ConqAccViewModel) item;
		}
		
		if (curSelectedEquipType == 3) {
			this.tempChar.Acc2 = (ConqAccViewModel) item;
		}
		
		tempChar.EXP = oldCharInfo.EXP; 
		
		// Each stat uses green (79,120,20) when the preview is higher, dark red (174,0,0) when
		// lower and black when equal.
		if (tempChar.MaxHP > oldCharInfo.MaxHP)
			hpText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.MaxHP < oldCharInfo.MaxHP)
			hpText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			hpText.color = Color.black;
		
		if (tempChar.AttackDmg > oldCharInfo.AttackDmg)
			atkText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.AttackDmg < oldCharInfo.AttackDmg)
			atkText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			atkText.color = Color.black;
		
		if (tempChar.Def > oldCharInfo.Def)
			defText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.Def < oldCharInfo.Def)
			defText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			defText.color = Color.black;

		// For AttackTime the test is reversed: a lower time shows green, a higher one red.
		if (tempChar.AttackTime < oldCharInfo.AttackTime)
			atkSpdText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.AttackTime > oldCharInfo.AttackTime)
			atkSpdText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			atkSpdText.color = Color.black;
		
		if (tempChar.DodgeChance > oldCharInfo.DodgeChance)
			dodgeText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.DodgeChance < oldCharInfo.DodgeChance)
			dodgeText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			dodgeText.color = Color.black;

		if (tempChar.AttackCritChance > oldCharInfo.AttackCritChance)
			critText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.AttackCritChance < oldCharInfo.AttackCritChance)
			critText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			critText.color = Color.black;
		
		if (tempChar.SkillCritChance > oldCharInfo.SkillCritChance)
			skillCritText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.SkillCritChance < oldCharInfo.SkillCritChance)
			skillCritText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			skillCritText.color = Color.black;
		
		if (tempChar.SkillEffectX > oldCharInfo.SkillEffectX)
			SkillEffectText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.SkillEffectX < oldCharInfo.SkillEffectX)
			SkillEffectText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			SkillEffectText.color = Color.black;
		
		if (tempChar.RegenHP > oldCharInfo.RegenHP)
			hPRegenText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.RegenHP < oldCharInfo.RegenHP)
			hPRegenText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			hPRegenText.color = Color.black;
		
		if (tempChar.LifeDrainRate > oldCharInfo.LifeDrainRate)
			lifeDrainText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.LifeDrainRate < oldCharInfo.LifeDrainRate)
			lifeDrainText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			lifeDrainText.color = Color.black;
		
		if (tempChar.ExpGainX > oldCharInfo.ExpGainX)
			expGainXText.color = new Color(79 / 255f, 120 / 255f, 20 / 255f);
		else if (tempChar.ExpGainX < oldCharInfo.ExpGainX)
			expGainXText.color = new Color(174 / 255f, 0 / 255f, 0 / 255f);
		else
			expGainXText.color = Color.black;

        // Texts show the preview values, so the panel reads as the stats the character would have
        // with the item.
        hpText.text =  tempChar.MaxHP.ToString();
        atkText.text =  tempChar.AttackDmg.ToString();
        defText.text = tempChar.Def.ToString();
        atkSpdText.text = tempChar.AttackTime.ToString();
        // The attack time string is cut to its first four characters, e.g. "1.2345" becomes
        // "1.23"; strings of four or fewer stay as they are.
        atkSpdText.text = atkSpdText.text.Length <= 4 ? atkSpdText.text : atkSpdText.text.Remove(4);

        // Chance and rate values are scaled by 100 for display, e.g. 0.15 dodge shows as 15.
        dodgeText.text = (tempChar.DodgeChance * 100f).ToString();
        critText.text = (tempChar.AttackCritChance * 100f).ToString();
        skillCritText.text = (tempChar.SkillCritChance * 100f).ToString();
        SkillEffectText.text = tempChar.SkillEffectX.ToString();
        hPRegenText.text = tempChar.RegenHP.ToString();
        lifeDrainText.text = (tempChar.LifeDrainRate * 100f).ToString();
        expGainXText.text = (tempChar.ExpGainX * 100f).ToString();
	}
	
	/// <summary>
	/// Resets the preview to the real character and writes its current stats into the panel, with
	/// most colors back to black.
	/// </summary>
	private void ClearTempChar()
	{
		if (this.tempChar == null) {
			return;
		}
		
		ConqCharacterViewModel oldCharInfo = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

		this.tempChar.ID = oldCharInfo.ID;
		this.tempChar.EXP = oldCharInfo.EXP;
		this.tempChar.Weapon = oldCharInfo.Weapon;
		this.tempChar.Armor = oldCharInfo.Armor;
		this.tempChar.Acc1 = oldCharInfo.Acc1;
		this.tempChar.Acc2 = oldCharInfo.Acc2;
		
		this.tempChar.PassiveSkills.Clear();
		this.tempChar.PassiveSkills.AddRange(oldCharInfo.PassiveSkills);
		
		// Reassigns the preview's EXP to itself after the equipment copy, running its setter again
		// if it is a property.
		tempChar.EXP = tempChar.EXP;
		
		hpText.color = Color.black;
		atkText.color = Color.black;
		defText.color = Color.black;
		atkSpdText.color = Color.black;
		dodgeText.color = Color.black;
		critText.color = Color.black;
		skillCritText.color = Color.black;
		SkillEffectText.color = Color.blue;
		hPRegenText.color = Color.black;
		lifeDrainText.color = Color.black;
		expGainXText.color = Color.black;

		hpText.text =  tempChar.MaxHP.ToString();
		atkText.text =  tempChar.AttackDmg.ToString();
		defText.text = tempChar.Def.ToString();
		atkSpdText.text = tempChar.AttackTime.ToString();
		atkSpdText.text = atkSpdText.text.Length <= 4 ? atkSpdText.text : atkSpdText.text.Remove(4);
		dodgeText.text = (tempChar.DodgeChance * 100f).ToString();
		critText.text = (tempChar.AttackCritChance * 100f).ToString();
		skillCritText.text = (tempChar.SkillCritChance * 100f).ToString();
		SkillEffectText.text = tempChar.SkillEffectX.ToString();
		hPRegenText.text = tempChar.RegenHP.ToString();
		lifeDrainText.text = (tempChar.LifeDrainRate * 100f).ToString();
		expGainXText.text = (tempChar.ExpGainX * 100f).ToString();
	}
	
	/// <summary>
	/// Writes into the detail view's description field rather than this view's itemExplainText.
	/// </summary>
	public void ShowTextInDescription(string text)
	{
		conqShowCharDetailView.explainDescriptionField.text = text;
	}
}
