/*
 * Represents one save slot on the start screen: it shows the slot's play time, loads or deletes
 * that slot, and can fill slot 0 with a prepared game state. It reads slot data through
 * GameSaveData.Instance, setting CurSaveIndex to its own slot before reading PlayTime, and drives
 * unloading and loading through the ConqStartRootView. OnEnable leaves CurSaveIndex pointing at
 * this slot, while RefreshPlayTimeText puts the previous index back afterwards. The Create methods
 * build equipment view models from rows of ConqDataDB's item sheet.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class LoadSaveDataScript : MonoBehaviour
{
    /// <summary>
    /// Slot number used when reading play time, loading and deleting; set in the inspector or by
    /// SetSaveID.
    /// </summary>
    public int saveIndex;
    public Text playTimeText;
    public ConqStartRootView view;

    /// <summary>
    /// Unlike RefreshPlayTimeText, this leaves CurSaveIndex set to this slot, so when several slot
    /// objects are enabled, whichever enables last stays active.
    /// </summary>
    void OnEnable()
    {
        GameSaveData.Instance.CurSaveIndex = saveIndex;
        if (playTimeText != null)
        {
            // A play time of zero is shown as an unused slot.
            if (GameSaveData.Instance.PlayTime == 0)
            {
                playTimeText.text  = "New Game";
            }
            else
            {
                // TimeSpan formats as hours:minutes:seconds, so 4000 seconds shows as 01:06:40.
                playTimeText.text = TimeSpan.FromSeconds(GameSaveData.Instance.PlayTime).ToString();
            }  
        }
    }
    /// <summary>
    /// Updates the label without changing the active slot: the index points at this slot only while
    /// PlayTime is read, then is restored.
    /// </summary>
    public void RefreshPlayTimeText()
    {
        var activeSaveIndex = GameSaveData.Instance.CurSaveIndex;
        GameSaveData.Instance.CurSaveIndex = saveIndex;
        if (playTimeText != null)
        {
            if (GameSaveData.Instance.PlayTime == 0)
            {
                playTimeText.text  = "New Game";
            }
            else
            {
                playTimeText.text = TimeSpan.FromSeconds(GameSaveData.Instance.PlayTime).ToString();
            }  
        }
        GameSaveData.Instance.CurSaveIndex = activeSaveIndex;
    }
    /// <summary>
    /// Save is called first, while the current slot's data is still loaded; that data is then
    /// unloaded before this slot is loaded.
    /// </summary>
    public void LoadSaveData()
    {
        GameSaveData.Instance.Save();
        view.ExecuteUnLoadSaveData();
        view.ExecuteLoadSavedData(saveIndex);
    }

    /// <summary>
    /// Loads slot 0 and, if it has no play time yet, fills it with progress; it then equips gear by
    /// item type and assigns the first four friends whether or not the slot was new.
    /// </summary>
    public void LoadTestData()
    {
        GameSaveData.Instance.Save();
        view.ExecuteUnLoadSaveData();
        view.ExecuteLoadSavedData(0);        

        // Each value is written both to the loaded game core and to GameSaveData, because the two
        // are set separately here. Setting PlayTime to 4000 makes this branch skip on later calls
        // while that value stays in the slot.
        if (GameSaveData.Instance.PlayTime == 0)
        {
            foreach (var item in view.ConqGameCore.AllFriendInfos)
            {
                view.ConqGameCore.Controller.ExecuteCommand<int>(item.AddExp, 180000);
                item.IsOpened = true;
                // FriendOpened is indexed by FriendIndex, so each friend's index must fall within
                // that array.
                GameSaveData.Instance.FriendOpened[item.FriendIndex] = true;
            }
            view.ConqGameCore.Gold = 10000;
            GameSaveData.Instance.Gold = 10000;
            view.ConqGameCore.GameInfo.MainStageCleared = 35;
            GameSaveData.Instance.MainStageCleared = 35;
            GameSaveData.Instance.PlayTime = 4000;
            view.ConqGameCore.PlayTime = 4000;
            GameSaveData.Instance.TutorialMainDone = true;

            for (int i = 0; i < GameSaveData.Instance.FriendJoinEventOccured.Length; i++)
            {
                GameSaveData.Instance.FriendJoinEventOccured[i] = true; 
            }
            for (int i = 0; i < view.ConqGameCore.GameInfo.FriendJoinEventOccured.Count; i++)
            {
                view.ConqGameCore.GameInfo.FriendJoinEventOccured[i] = true;
            }
            for(int i =0; i < GameSaveData.Instance.ExtraStageCleared.Length; i++)
            {
                GameSaveData.Instance.ExtraStageCleared[i] = true;
            }

        }

        // Within each if/else chain only the first matching tag counts, so a friend tagged both
        // sword and bow gets the sword. Weapon and armor are picked independently, and a friend
        // with none of the listed tags keeps its current item.
        for (int i = 0; i < view.ConqGameCore.AllFriendInfos.Count; i++)
        {
            if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("sword"))
            {
                view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Sword_10");
            }
            else if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("bow"))
            {
                view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Bow_10");
            }
            else if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("spear"))
            {
                view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Spear_10");
            }
            else if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("staff"))
            {
                view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Staff_10");
            }
            else if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("bong"))
            {
                view.ConqGameCore.AllFriendInfos[i].Weapon = CreateWeapon("WP_Bo_10");
            }            
            if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("light"))
            {
                view.ConqGameCore.AllFriendInfos[i].Armor = CreateArmor("AR_Leather_10");
            }
            else if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("heavy"))
            {
                view.ConqGameCore.AllFriendInfos[i].Armor = CreateArmor("AR_Mail_10");
            }
            else if (view.ConqGameCore.AllFriendInfos[i].itemTypes.Contains("robe"))
            {
                view.ConqGameCore.AllFriendInfos[i].Armor = CreateArmor("AR_Robe_10");
            }
        }
        // Needs at least four entries in AllFriendInfos.
        view.ConqGameCore.AllFriendInfos[0].IsAssigned = true;
        view.ConqGameCore.AllFriendInfos[1].IsAssigned = true;
        view.ConqGameCore.AllFriendInfos[2].IsAssigned = true;
        view.ConqGameCore.AllFriendInfos[3].IsAssigned = true;
    }
    /// <summary>
    /// Builds a new weapon view model by copying index, English name, cost, type and tier from the
    /// item sheet row for itemID, looking the row up once per field.
    /// </summary>
    public ConqWeaponViewModel CreateWeapon(string itemID)
    {
        ConqWeaponViewModel weapon = new ConqWeaponViewModel();
        weapon.ID = itemID;
        weapon.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        weapon.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish ;
        weapon.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost ;
        weapon.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type ;
        weapon.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return weapon;
    }
    /// <summary>
    /// Same field mapping as CreateWeapon, producing an armor view model.
    /// </summary>
    public ConqArmorViewModel CreateArmor(string itemID)
    {
        ConqArmorViewModel armor = new ConqArmorViewModel();
        armor.ID = itemID;
        armor.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        armor.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish ;
        armor.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost ;
        armor.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type ;
        armor.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return armor;
    }
    /// <summary>
    /// Same field mapping again, producing an accessory view model.
    /// </summary>
    public ConqAccViewModel CreateAcc(string itemID)
    {
        ConqAccViewModel acc = new ConqAccViewModel();
        acc.ID = itemID;
        acc.Index = ConqDataDB.Instance.GetItemSheetRowData(itemID)._index;
        acc.Name = ConqDataDB.Instance.GetItemSheetRowData(itemID)._nameenglish ;
        acc.Price = ConqDataDB.Instance.GetItemSheetRowData(itemID)._cost ;
        acc.TypeTag = ConqDataDB.Instance.GetItemSheetRowData(itemID)._type; 
        acc.Tier = ConqDataDB.Instance.GetItemSheetRowData(itemID)._tier;
        return acc;
    }
    public void SetSaveID(int value)
    {
        saveIndex = value;
    }
    /// <summary>
    /// Deletes the slot held in saveIndex through GameSaveData.
    /// </summary>
    public void DeleteSaveData()
    {
        GameSaveData.Instance.DeleteSave(saveIndex);
    }
    /// <summary>
    /// Needs an active GameObject named SaveFileName with a Text component, since GameObject.Find
    /// returns null otherwise; saveIndex 2 writes Save2.
    /// </summary>
    public void SetSaveFileName()
    {
        GameObject.Find("SaveFileName").GetComponent<Text>().text = "Save" + saveIndex.ToString();
    }
}
