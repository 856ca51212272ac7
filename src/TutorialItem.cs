/*
 * The first click fires whenFirstClick; every later click equips a newly built AR_Mail_1 armor
 * through the inventory view and then fires whenSecondClick. The Create methods build equipment
 * view models from item sheet rows with the same field mapping as those in LoadSaveDataScript.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;


public class TutorialItem : MonoBehaviour, IPointerClickHandler
{
    public ConqInventoryMangerView view;
    /// <summary>
    /// Public, so setting it back to false makes the next click count as the first again.
    /// </summary>
    public bool isClicked = false;
    public UnityEvent whenFirstClick;
    public UnityEvent whenSecondClick;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!isClicked)
        {
            whenFirstClick.Invoke();
            isClicked = true;
        }
        else
        {
            // A new view model is built on every click, so repeated clicks equip separate
            // instances.
            view.EquipItem(CreateArmor("AR_Mail_1"));  
            whenSecondClick.Invoke();
        }
    }

    /// <summary>
    /// Copies index, English name, cost, type and tier from the item sheet row for itemID, looking
    /// the row up once per field.
    /// </summary>
    public ConqWeaponViewModel CreateWeapon(string itemID)
    {
        ConqWeaponViewModel weapon = new ConqWeaponViewModel();
        weapon.ID = itemID;
        weapon.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        weapon.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish;
        weapon.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost;
        weapon.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type;
        weapon.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return weapon;
    }
    /// <summary>
    /// Same mapping, producing armor; this is the method the click handler uses.
    /// </summary>
    public ConqArmorViewModel CreateArmor(string itemID)
    {
        ConqArmorViewModel armor = new ConqArmorViewModel();
        armor.ID = itemID;
        armor.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        armor.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish;
        armor.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost;
        armor.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type;
        armor.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return armor;
    }
    /// <summary>
    /// Same mapping, producing an accessory view model.
    /// </summary>
    public ConqAccViewModel CreateAcc(string itemID)
    {
        ConqAccViewModel acc = new ConqAccViewModel();
        acc.ID = itemID;
        acc.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        acc.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish;
        acc.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost;
        acc.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type;
        acc.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return acc;
    }
}
