/*
 * One clickable item slot shared by the shop buy and sell lists and the inventory, with
 * itemActionType choosing which view it talks to. A first click asks the owning view to select the
 * item, and a click on an already selected slot buys, sells or equips it. Selection and the red
 * name color both depend on whether the current character's item types contain the item's TypeTag,
 * except that sell mode allows selecting any item.
 */
#region #USING
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.CoreGameKit;
using UnityEngine.Events;
using UnityEngine.EventSystems;
#endregion

public class ConqItemView : ConqItemViewViewBase, IPointerClickHandler
{
	#region #DECLARE_VARIABLE

	public Text priceField;
	public Text ItemName;
	public Image iconImage;
	protected string spritePath;
	public GameObject coverShadow;
	public UnityEvent initMode;
	public UnityEvent selectedMode;
	public UnityEvent whenUnAvailable;

	[HideInInspector]
	public ConqShopView conqShopView;

	[HideInInspector]
	public ConqInventoryMangerView conqInventoryMangerView;

	[HideInInspector]
	public ItemActionType itemActionType= ItemActionType.Buy;

	bool isSelected;
	bool isBlockedByType;
	#endregion
	public enum ItemActionType
	{
		Buy,
		Sell,
		Inven
	}

    #region #ABSTRACT_METHOD_IMPLEMENTATONS
    public override void Awake()
    {
        base.Awake();
    }
    
    /// <summary>
    /// Pooled slots are re-enabled for new items, so color, cover, selection and the block flag are
    /// reset here before the type check runs.
    /// </summary>
    public override void OnEnable()
    {
        base.OnEnable();
		ItemName.color = Color.white;
        UnCover();
		Selected(false);
		isBlockedByType = false;

        if (ConqItem.TypeTag != null)
			CheckAvailableItem();
    }

    public override void IDChanged(string value)
    {
        base.IDChanged(value);

		string[] idParts = value.Split('_');
		// The ID needs at least two underscore-separated parts or the indexing throws; an ID a_b_c
		// loads the sprite at Image/Item/a/b/a_b_c.
		spritePath = "Image/Item/" + idParts[0] + "/" + idParts[1] + "/" + value;
		iconImage.sprite = Resources.Load<Sprite>(spritePath);
		ItemName.text = ConqDataDB.Instance.GetItemNameLocal(ConqDataDB.Instance.GetItemSheetRowData(value));
    }
    
    public override void NameChanged(string value)
    {
        base.NameChanged(value);
    }
    
    public override void PriceChanged(int value)
    {
        base.PriceChanged(value);
		if (priceField == null)
			return;
		if (itemActionType == ItemActionType.Buy)
		{
			priceField.text = ConqDataDB.Instance.GetMenuTextLocal("Shop_BuyFor") + " " + value.ToString()+"G?";
		}
		else if(itemActionType == ItemActionType.Sell)
		{
			// Sell offers half the price using integer division, so a price of 75 shows as 37.
			priceField.text = ConqDataDB.Instance.GetMenuTextLocal("Shop_SellFor") + " " + (value/2).ToString() + "G?";
		}
		else if (itemActionType == ItemActionType.Inven)
		{
			priceField.text = ConqDataDB.Instance.GetMenuTextLocal("Inventory_Equip");
		}
    }
    
    public override void TypeTagChanged(string value)
    {
        base.TypeTagChanged(value);

        CheckAvailableItem();
    }
    #endregion

    #region #PARAMETERIZED_METHODS

	void CheckAvailableItem()
	{
		if (itemActionType == ItemActionType.Inven)
		{
			if (conqInventoryMangerView == null)
				return;

			// Only recolors and flags the slot; TypeCheck is what blocks selection.
			if (!(conqInventoryMangerView.GetCurCharItemTypes()).Contains(ConqItem.TypeTag))
			{
				ItemName.color = new Color(0.68f, 0f, 0f);
				isBlockedByType = true;
			}
			else
			{
				ItemName.color = Color.white;
			}
		}
		else
		{
			if (conqShopView == null)
				return;

			if (!(conqShopView.GetCurCharItemTypes()).Contains(ConqItem.TypeTag))
			{
				ItemName.color = new Color(0.68f, 0f, 0f);
				isBlockedByType = true;
			}
			else
			{
				ItemName.color = Color.white;
			}
		}
	}

	public void CoverUp()
	{
		if (coverShadow == null)
			return;

		coverShadow.SetActive(true);
	}
	public void UnCover()
	{
		if (coverShadow == null)
			return;
		
		coverShadow.SetActive(false);
	}

    public void TryBuyItem()
    {
		// A false result from BuyItem fires whenUnAvailable and shows the not-enough-money
		// message; on success the slot is deselected and the buy list is rebuilt.
		if (!conqShopView.BuyItem(ConqItem))
		{
			whenUnAvailable.Invoke();
			conqShopView.ShowTextInDescription(ConqDataDB.Instance.GetMenuTextLocal("Shop_NotEnoughMoney"));
		}
		else
		{
			Selected(false);
			conqShopView.ShowBuyItems();
		}
    }

	public void TrySellItem()
	{
		conqShopView.SellItem(ConqItem);
		Selected(false);
		conqShopView.ShowSellItems();
	}

	public void TryEquipItem()
	{
		conqInventoryMangerView.EquipItem(ConqItem);
		Selected(false);
		conqInventoryMangerView.ShowItemList();
	}

	public void Selected(bool value)
	{
		isSelected = value;

		// Outside sell mode, an item that fails TypeCheck cannot be selected: the request fires
		// whenUnAvailable and leaves isSelected false, while deselecting always goes through.
		if ( itemActionType != ItemActionType.Sell && !TypeCheck())
		{
			if(value)
			{
				whenUnAvailable.Invoke();
				isSelected = false;
				return;
			}
		}

		if (value) { selectedMode.Invoke(); }
		else { initMode.Invoke(); }
	}

	bool TypeCheck()
	{
		// A missing item, type tag or owning view counts as not allowed.
		if (ConqItem == null)
			return false;
		if (ConqItem.TypeTag == null)
			return false;
		if (conqShopView == null && conqInventoryMangerView == null)
			return false;

		if (itemActionType == ItemActionType.Inven)
			return (conqInventoryMangerView.GetCurCharItemTypes()).Contains(ConqItem.TypeTag);
		else
			return (conqShopView.GetCurCharItemTypes()).Contains(ConqItem.TypeTag);
	}
    #endregion

	#region #EVENT_HANDLING_METHODS
	public void OnPointerClick(PointerEventData eventData)
	{
		// The action runs only on the second click, after the slot has been selected.
		if (isSelected)
		{
			if (itemActionType == ItemActionType.Buy)
			{
				TryBuyItem();
			}
			if (itemActionType == ItemActionType.Sell)
			{
				TrySellItem();
			}
			if (itemActionType == ItemActionType.Inven)
			{
				TryEquipItem();
			}
		}
		else
		{
			// The owning view handles selection; for the inventory that is SetCurSelectedItem,
			// which deselects the other slots and selects this one.
			if (itemActionType == ItemActionType.Buy)
			{
				conqShopView.SetCurSelectedBuyItem(ConqItem);
			}
			if (itemActionType == ItemActionType.Sell)
			{
				conqShopView.SetCurSelectedSellItem(ConqItem);
			}
			if (itemActionType == ItemActionType.Inven)
			{
				conqInventoryMangerView.SetCurSelectedItem(ConqItem);
			}
		}
	}

	#endregion
}
