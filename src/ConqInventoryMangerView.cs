/*
 * Drives the character equipment screen. Choosing a slot type (0 weapon, 1 armor, 2 and 3 the two
 * accessory slots) filters the item list shown by charItemsView. Clicking an item slot shows that
 * item's text and a stat preview, and equipping or unequipping runs the character's command,
 * reloads the list, saves and refreshes the detail view. Every lookup uses
 * conqShowCharDetailView.curSelectedCharIndex, so that view's selection decides which character is
 * read and changed. The preview works on tempChar, a reused copy of the selected character that is
 * reset from the real one before each comparison, with green, red or black text marking a gain, a
 * loss or no change.
 */
#region #USING
using UnityEngine;
using UnityEngine.UI;
using UniLinq;
#endregion

public class ConqInventoryMangerView : ConqInventoryMangerViewViewBase
{
	#region #DECLARE_VARIABLE
	public Transform InvenItemRoot;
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

	/// <summary>
	/// Slot the screen is working on: 0 weapon, 1 armor, 2 first accessory, 3 second accessory; any
	/// other value makes the equip, unequip and list methods skip their slot-specific work.
	/// </summary>
	public int curSelectedEquipType = 0;
	int curCharIndex;

	public ConqShowCharDetailView conqShowCharDetailView;
	public ConqCharacterInventoryView charItemsView;

	public AudioClip equipSound;

	/// <summary>
	/// Scratch character used only to compute previewed stats; it stays null until ShowEquipedData
	/// first runs, then is kept and reused for later previews.
	/// </summary>
	ConqFriendViewModel tempChar;
	AudioSource audioSource;

	#endregion

	#region #ABSTRACT_METHOD_IMPLEMENTATONS
	public override void Awake()
	{
		base.Awake();

		// An AudioSource must sit on the same GameObject; otherwise audioSource is null and the
		// PlayOneShot calls in EquipItem and UnEquipItem throw.
		audioSource = GetComponent<AudioSource>();
	}
	#endregion

	public string GetCurCharItemTypes()
	{
		// The result is a string, so the Contains checks in ConqItemView are substring tests
		// against it.
		return ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].itemTypes;
	}

	public void SetCurSelectedEquipType(int type)
	{
		curSelectedEquipType = type;

		// Resets the preview to the character's current gear before the new slot is shown; before
		// the first preview tempChar is null and this call does nothing.
		ClearTempChar();

		// Each check shows the description of what is already equipped in the chosen slot; an
		// empty slot leaves the previous item text in place.
		if (curSelectedEquipType == 0 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Weapon != null)
		{ ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Weapon.ID); }

		if (curSelectedEquipType == 1 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Armor != null)
		{ ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Armor.ID); }

		if (curSelectedEquipType == 2 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc1 != null)
		{ ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc1.ID); }

		if (curSelectedEquipType == 3 && ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc2 != null)
		{ ShowItemDescription(ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex].Acc2.ID); }

		// The list is only refreshed while charItemsView is active, and slots 2 and 3 both show
		// the same accessory list.
		if (charItemsView.gameObject.activeInHierarchy)
		{
			if (type == 0)
			{
				charItemsView.ExecuteShowWeapons();
			}
			if (type == 1)
			{
				charItemsView.ExecuteShowArmors();
			}
			if (type == 2 || type == 3)
			{
				charItemsView.ExecuteShowAccessaries();
			}
		}
	}

	public void SetCurSelectedItem(ConqItemViewModel item)
	{
		// The stat preview reads curSelectedEquipType, so the slot type must be set before an item
		// is picked.
		ShowItemDescription(item.ID);
		ShowEquipedData(item);
		// Every slot is dimmed and deselected first, so after the second loop only slots whose
		// item equals the picked one stay uncovered and highlighted.
		foreach (Transform t in InvenItemRoot)
		{
			t.GetComponent<ConqItemView>().CoverUp();
			t.GetComponent<ConqItemView>().Selected(false);
		}

		foreach (Transform t in InvenItemRoot)
		{
			if (t.GetComponent<ConqItemView>().ConqItem.Equals(item))
			{
				t.GetComponent<ConqItemView>().UnCover();
				// Selected(true) can refuse the selection and fire whenUnAvailable when the item's
				// type tag is not allowed for the current character.
				t.GetComponent<ConqItemView>().Selected(true);
			}
		}
	}

	public bool EquipItem(ConqItemViewModel item)
	{
		// Reads AllFriendInfos with the same index the rest of the class uses for
		// AllCharacterInfos.
		ConqFriendViewModel target = ConqGameCore.AllFriendInfos[conqShowCharDetailView.curSelectedCharIndex];

		if (curSelectedEquipType == 0)
		{
			// Each branch runs the slot's equip command, then reloads the inventory before
			// filtering it, so the shown list is built from the reloaded data.
			ExecuteCommand(target.EquipWeapon, item);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowWeapons();
		}

		if (curSelectedEquipType == 1)
		{
			ExecuteCommand(target.EquipArmor, item);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowArmors();
		}

		if (curSelectedEquipType == 2)
		{
			ExecuteCommand(target.EquipAcc1, item);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowAccessaries();
		}

		if (curSelectedEquipType == 3)
		{
			ExecuteCommand(target.EquipAcc2, item);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowAccessaries();
		}
		target.EXP = target.EXP; // hacky, but to apply exp boost change

		// Saves both the inventory and the equipped set after the change, then resets stat colors,
		// plays the equip sound and redraws the character detail view; the method returns true on
		// every path.
		ExecuteSaveItems();
		ExecuteSaveEquippedItems();
		SetAllPropertyTextToBlack();
		audioSource.PlayOneShot(equipSound);
		conqShowCharDetailView.ShowEquipedData();

		return true;
	}

	public void UnEquipItem()
	{
		// Follows the same steps as EquipItem, but clears the selected slot through the
		// character's unequip command instead of filling it.
		ConqFriendViewModel target = ConqGameCore.AllFriendInfos[conqShowCharDetailView.curSelectedCharIndex];

		if (curSelectedEquipType == 0)
		{
			ExecuteCommand(target.UnEquipWeapon);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowWeapons();
		}

		if (curSelectedEquipType == 1)
		{
			ExecuteCommand(target.UnEquipArmor);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowArmors();
		}

		if (curSelectedEquipType == 2)
		{
			ExecuteCommand(target.UnEquipAcc1);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowAccessaries();
		}

		if (curSelectedEquipType == 3)
		{
			ExecuteCommand(target.UnEquipAcc2);
			charItemsView.ExecuteLoadItems();
			charItemsView.ExecuteShowAccessaries();
		}
		target.EXP = target.EXP; // hacky, but to apply exp boost change

		ExecuteSaveItems();
		ExecuteSaveEquippedItems();
		SetAllPropertyTextToBlack();
		audioSource.PlayOneShot(equipSound);
		conqShowCharDetailView.ShowEquipedData();
	}

	/// <summary>
	/// Resets only the HP, attack and defense colors; the other stat texts keep whatever color the
	/// last preview gave them.
	/// </summary>
	public void SetAllPropertyTextToBlack()
	{
		hpText.color = Color.black;
		atkText.color = Color.black;
		defText.color = Color.black;
	}

	public void ShowMoney()
	{
		// Shows the current ConqGameCore.Gold value in goldText.
		goldText.text = ConqGameCore.Gold.ToString();
	}

	public void ShowDefaultText()
	{
		// Puts the localized inventory heading and default help text into the detail view's shared
		// explanation fields.
		conqShowCharDetailView.explainNameField.text = ConqDataDB.Instance.GetMenuTextLocal("Inventory");
		conqShowCharDetailView.explainDescriptionField.text = ConqDataDB.Instance.GetMenuTextLocal("Inventory_Default");
	}

	/// <summary>
	/// Makes the same filter choice as SetCurSelectedEquipType without changing the slot or the
	/// item text; ConqItemView calls it after an equip.
	/// </summary>
	public void ShowItemList()
	{
		if(charItemsView.gameObject.activeInHierarchy)
		{
			if (curSelectedEquipType == 0)
			{
				charItemsView.ExecuteShowWeapons();
			}
			if (curSelectedEquipType == 1)
			{
				charItemsView.ExecuteShowArmors();
			}
			if (curSelectedEquipType == 2 || curSelectedEquipType == 3)
			{
				charItemsView.ExecuteShowAccessaries();
			}
		}
	}	

	private void ShowItemDescription(string itemID)
	{
		// Both lines look up the same item sheet row by ID, one for the localized name and one for
		// the description.
		itemNameText.text = ConqDataDB.Instance.GetItemNameLocal(ConqDataDB.Instance.GetItemSheetRowData(itemID));
		itemExplainText.text = ConqDataDB.Instance.GetItemDescriptionLocal(ConqDataDB.Instance.GetItemSheetRowData(itemID));
	}

	void ShowEquipedData(ConqItemViewModel item)
	{
		// The real character is only read here; the preview changes tempChar alone.
		ConqCharacterViewModel sourceChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

		if (tempChar == null)
		{
			tempChar = new ConqFriendController().CreateConqFriend();
		}

		// ClearTempChar and the copy below both load the current equipment and passive skills into
		// tempChar, so the preview starts from the real character before one slot is replaced.
		ClearTempChar();

		tempChar.ID = sourceChar.ID;
		tempChar.EXP = sourceChar.EXP;
		tempChar.Weapon = sourceChar.Weapon;
		tempChar.Armor = sourceChar.Armor;
		tempChar.Acc1 = sourceChar.Acc1;
		tempChar.Acc2 = sourceChar.Acc2;
		tempChar.PassiveSkills.Clear();
		tempChar.PassiveSkills.AddRange(sourceChar.PassiveSkills.AsEnumerable());

		// The cast must match the slot: passing an armor while slot 0 is selected throws
		// InvalidCastException.
		if (curSelectedEquipType == 0)
		{
			tempChar.Weapon = (ConqWeaponViewModel)item;
		}

		if (curSelectedEquipType == 1)
		{
			tempChar.Armor = (ConqArmorViewModel)item;
		}

		if (curSelectedEquipType == 2)
		{
			tempChar.Acc1 = (ConqAccViewModel)item;
		}

		if (curSelectedEquipType == 3)
		{
			tempChar.Acc2 = (ConqAccViewModel)item;
		}

		tempChar.EXP = sourceChar.EXP; // hacky, but to apply exp boost change

		// Green (0.31, 0.47, 0.08) marks a gain over the current stats, dark red (0.68, 0, 0) a
		// loss and black no change.
		if (tempChar.MaxHP > sourceChar.MaxHP) { hpText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.MaxHP < sourceChar.MaxHP) { hpText.color = new Color(0.68f, 0f, 0f); }
		else { hpText.color = Color.black; }

		if (tempChar.AttackDmg > sourceChar.AttackDmg) { atkText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.AttackDmg < sourceChar.AttackDmg) { atkText.color = new Color(0.68f, 0f, 0f); }
		else { atkText.color = Color.black; }

		if (tempChar.Def > sourceChar.Def) { defText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.Def < sourceChar.Def) { defText.color = new Color(0.68f, 0f, 0f); }
		else { defText.color = Color.black; }

		// The comparison is reversed for AttackTime, since a shorter time counts as a gain: for
		// example, 1.2 against a current 1.5 turns atkSpdText green.
		if (tempChar.AttackTime < sourceChar.AttackTime) { atkSpdText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.AttackTime > sourceChar.AttackTime) { atkSpdText.color = new Color(0.68f, 0f, 0f); }
		else { atkSpdText.color = Color.black; }

		if (tempChar.DodgeChance > sourceChar.DodgeChance) { dodgeText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.DodgeChance < sourceChar.DodgeChance) { dodgeText.color = new Color(0.68f, 0f, 0f); }
		else { dodgeText.color = Color.black; }

		if (tempChar.AttackCritChance > sourceChar.AttackCritChance) { critText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.AttackCritChance < sourceChar.AttackCritChance) { critText.color = new Color(0.68f, 0f, 0f); }
		else { critText.color = Color.black; }
	
		if (tempChar.SkillCritChance > sourceChar.SkillCritChance) { skillCritText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.SkillCritChance < sourceChar.SkillCritChance) { skillCritText.color = new Color(0.68f, 0f, 0f); }
		else { skillCritText.color = Color.black; }
	
		if (tempChar.SkillEffectX > sourceChar.SkillEffectX) { SkillEffectText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.SkillEffectX < sourceChar.SkillEffectX) { SkillEffectText.color = new Color(0.68f, 0f, 0f); }
		else { SkillEffectText.color = Color.black; }

		if (tempChar.RegenHP > sourceChar.RegenHP) { hPRegenText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.RegenHP < sourceChar.RegenHP) { hPRegenText.color = new Color(0.68f, 0f, 0f); }
		else { hPRegenText.color = Color.black; }

		if (tempChar.LifeDrainRate > sourceChar.LifeDrainRate) { lifeDrainText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.LifeDrainRate < sourceChar.LifeDrainRate) { lifeDrainText.color = new Color(0.68f, 0f, 0f); }
		else { lifeDrainText.color = Color.black; }

		if (tempChar.ExpGainX > sourceChar.ExpGainX) { expGainXText.color = new Color(0.31f, 0.47f, 0.08f); }
		else if (tempChar.ExpGainX < sourceChar.ExpGainX) { expGainXText.color = new Color(0.68f, 0f, 0f); }
		else { expGainXText.color = Color.black; }

		hpText.text = tempChar.MaxHP.ToString();
		atkText.text = tempChar.AttackDmg.ToString();
		defText.text = tempChar.Def.ToString();
		atkSpdText.text = tempChar.AttackTime.ToString();
		// Cuts the attack time text to four characters, so 1.2345 becomes "1.23"; strings of four
		// characters or fewer are kept as they are.
		atkSpdText.text = atkSpdText.text.Length <= 4 ? atkSpdText.text : atkSpdText.text.Remove(4);
		// Chance and rate values are shown multiplied by 100, so a DodgeChance of 0.05 shows as 5.
		dodgeText.text = (tempChar.DodgeChance * 100f).ToString();
		critText.text = (tempChar.AttackCritChance * 100f).ToString();
		skillCritText.text = (tempChar.SkillCritChance * 100f).ToString();
		SkillEffectText.text = tempChar.SkillEffectX.ToString();
		hPRegenText.text = tempChar.RegenHP.ToString();
		lifeDrainText.text = (tempChar.LifeDrainRate * 100f).ToString();
		expGainXText.text = (tempChar.ExpGainX * 100f).ToString();
	}

	/// <summary>
	/// Resets tempChar to the selected character's current equipment and redraws every stat text
	/// with the unchanged values, so the panel shows the real stats again.
	/// </summary>
	void ClearTempChar()
	{
		if (tempChar == null)
		{
			return;
		}
		var sourceChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];
		tempChar.ID = sourceChar.ID;
		tempChar.EXP = sourceChar.EXP;
		tempChar.Weapon = sourceChar.Weapon;
		tempChar.Armor = sourceChar.Armor;
		tempChar.Acc1 = sourceChar.Acc1;
		tempChar.Acc2 = sourceChar.Acc2;
		tempChar.PassiveSkills.Clear();
		tempChar.PassiveSkills.AddRange(sourceChar.PassiveSkills.AsEnumerable());
		tempChar.EXP = tempChar.EXP; // hacky, but to apply exp boost change

		// All stat colors go back to neutral, except SkillEffectText, which is set to blue rather
		// than black.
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

		hpText.text = tempChar.MaxHP.ToString();
		atkText.text = tempChar.AttackDmg.ToString();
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
	/// Writes into the detail view's shared description field, replacing whatever text it held.
	/// </summary>
	public void ShowTextInDescription(string text)
	{
		conqShowCharDetailView.explainDescriptionField.text = text;
	}
}
