/*
 * Opens the town's pages from the map with simulated taps, then checks both the view models and
 * the saved data after each change. The list slots here are tapped twice to act, and item slot
 * paths come from Slot, so they are found by item ID whatever the list order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The town's pages on the map: shop, inventory, upgrade, hero select and the character detail panel.</summary>
public class TownTests : ScreenTest
{
  [Fact]
  public void TheShopSellsWhatTheHeroCanAffordAndBuysBackAtHalfPrice()
  {
    SavedGame(100);
    EnterMap();
    Click("Menu_Spots/Menu_Town/Btn_Shop", "ShopPage/Tab_Weapon");
    Assert.Equal("100", At<Text>("ShopPage/Gold").text);
    ConqFriendViewModel knight = Core.AllFriendInfos[0];
    string starter = knight.Weapon.ID;
    Assert.Equal(20, At("ShopPage/BuyItems").transform.childCount);
    Assert.Equal(ConqDataDB.Instance.GetMenuTextLocal("Shop1_Comment1"), At<Text>("ShopPage/ShopDialog").text);

    string worn = Slot("ShopPage/BuyItems", "WP_Sword_0");
    Click(worn, worn);
    Assert.Equal("WP_Sword_0", knight.Weapon.ID);
    // The worn sword costs 40 here: 100 gold less its price leaves 60, and the same 60 is written
    // to the save.
    Assert.Equal(60, Core.Gold);
    Assert.Equal(60, GameSaveData.Instance.Gold);
    Assert.Equal(knight.Weapon.Index, GameSaveData.Instance.Chars[knight.FriendIndex].EquipedWeapon);
    // Buying equips at once; the starter sword moves to the inventory as its only weapon.
    Assert.Equal(starter, Core.CharInventory.WeaponItems.Single().ID);

    // A knight cannot take a bow: it stays unselected and unbought.
    string bow = Slot("ShopPage/BuyItems", "WP_Bow_0");
    Click(bow, bow);
    Assert.Equal(60, Core.Gold);

    string plain = Slot("ShopPage/BuyItems", "WP_Sword_1");
    Click(plain, plain);
    Assert.Equal(60, Core.Gold);
    Assert.Equal("WP_Sword_0", knight.Weapon.ID);
    // The plain sword costs more than the 60 left, so nothing changes and the panel shows the
    // not-enough-money text.
    Assert.Equal(ConqDataDB.Instance.GetMenuTextLocal("Shop_NotEnoughMoney"), At<Text>("CharDetail/ExplainDescription").text);

    Click("ShopPage/Tab_Sell");
    string sold = Slot("ShopPage/SellItems", starter);
    int price = Core.CharInventory.WeaponItems.Single().Price;
    Click(sold, sold);
    // Selling pays half the price, rounded down by integer division: a 45-gold sword would bring
    // 22.
    Assert.Equal(60 + price / 2, Core.Gold);
    Assert.Empty(Core.CharInventory.AllItems);
    NoErrors();
  }

  [Fact]
  public void InTheInventoryAHeroTakesOffAndPutsOnGear()
  {
    SavedGame(0);
    EnterMap();
    ConqFriendViewModel knight = Core.AllFriendInfos[0];
    Click("Menu_Spots/Menu_Town/Btn_Inventory");
    Assert.Equal("0", At<Text>("InventoryPage/Gold").text);
    Assert.Equal(ConqDataDB.Instance.GetMenuTextLocal("Inventory_Default"), At<Text>("CharDetail/ExplainDescription").text);
    Click("InventoryPage/Btn_UnEquip");
    Assert.Null(knight.Weapon);
    // Unequipping stores -1 as the weapon index and counts one sword of that sheet row in the
    // saved inventory.
    Assert.Equal(-1, GameSaveData.Instance.Chars[knight.FriendIndex].EquipedWeapon);
    Assert.Equal(1, GameSaveData.Instance.InvenWeapon[ItemSheet("WP_Sword_1")._index]);

    string slot = Slot("InventoryPage/InvenItems", "WP_Sword_1");
    Click(slot, slot);
    Assert.Equal("WP_Sword_1", knight.Weapon.ID);
    // Equipping from the inventory empties the list, and the saved weapon index follows the new
    // weapon.
    Assert.Equal(0, At("InventoryPage/InvenItems").transform.childCount);
    Assert.Empty(Core.CharInventory.AllItems);
    Assert.Equal(knight.Weapon.Index, GameSaveData.Instance.Chars[knight.FriendIndex].EquipedWeapon);
    NoErrors();
  }

  [Fact]
  public void TheInventoryListsBoughtGearByTier()
  {
    SavedGame(1000);
    EnterMap();
    Click("Menu_Spots/Menu_Town/Btn_Shop", "ShopPage/Tab_Weapon");
    foreach (string id in new[] { "WP_Sword_3", "WP_Sword_2" })
    {
      string slot = Slot("ShopPage/BuyItems", id);
      Click(slot, slot);
    }
    // The starter (tier 1) and the first buy (tier 3) went to the inventory, which lists by tier.
    Click("Menu_Spots/Menu_Town/Btn_Inventory");
    // Read top to bottom (highest anchored y first), with inactive slots left out.
    Assert.Equal(new[] { "WP_Sword_1", "WP_Sword_3" }, At("InventoryPage/InvenItems").transform.Cast<Transform>()
      .Where(t => t.gameObject.activeSelf).OrderByDescending(t => ((RectTransform)t).anchoredPosition.y)
      .Select(t => t.GetComponent<ConqItemView>().ConqItem.ID));
    NoErrors();
  }

  static GoogleFu.ItemSheetRow ItemSheet(string id)
  {
    return ConqDataDB.Instance.GetItemSheetRowData(id);
  }

  [Fact]
  public void SkillPointsRaiseSkillsTheMainSkillIsChosenAndAResetCostsGold()
  {
    SavedGame(0);
    EnterMap();
    ConqFriendViewModel knight = Core.AllFriendInfos[0];
    // The debug button brings the knight to level 5 with 4 skill points and 100 gold before the
    // page opens.
    Click("UpgradePage/Btn_DebugExpGold", "Menu_Spots/Menu_Town/Btn_Upgrade");
    Assert.Equal(ConqDataDB.Instance.GetMenuTextLocal("Upgrade_Default"), At<Text>("UpgradePage/Explain").text);
    Assert.Equal(5, knight.Level);
    Assert.Equal(4, knight.SkillPoint);
    Assert.Equal(100, Core.Gold);

    const string skills = "UpgradePage/Skills/SkillSlot(Clone)#";
    // "#1" and "#3" are the second and fourth slots, the knight's second active skill and first
    // passive; each takes two taps and one point.
    Click(skills + 1, skills + 1, skills + 3, skills + 3);
    Assert.Equal(1, knight.ActiveSkills[1].Level);
    Assert.Equal(1, knight.PassiveSkills[0].Level);
    Assert.Equal(2, knight.SkillPoint);
    Assert.Equal("2", At<Text>("CharDetail/SkillPoint").text);
    Assert.Equal(1, GameSaveData.Instance.Chars[knight.FriendIndex].PassiveSkillLevel[0]);

    // Choosing the second main skill stores index 1 both on the hero and in the save, keyed by
    // character index.
    Click("UpgradePage/Btn_MainSkill", "UpgradePage/MainSkill/MainSkill2", "UpgradePage/MainSkill/Btn_OK");
    Assert.False(At<Toggle>("UpgradePage/MainSkill/MainSkill3").interactable);
    Assert.Equal(1, knight.SelectedSkill);
    Assert.Equal(1, GameSaveData.Instance.SkillSelect[knight.CharIndex]);

    // The first reset costs 50 of the 100 gold and returns the points: five at level 5, with the
    // passive back to 0.
    Click("UpgradePage/Btn_ResetSkills", "UpgradePage/ResetPopup/Btn_Reset");
    Assert.Equal("50G", At<Text>("UpgradePage/ResetPopup/ResetPrice").text);
    Assert.Equal(50, Core.Gold);
    Assert.Equal(5, knight.SkillPoint);
    Assert.Equal(0, GameSaveData.Instance.Chars[knight.FriendIndex].PassiveSkillLevel[0]);
    // The second reset spends the last 50; the third can't be paid, so the warning shows, moved
    // off x 0.
    Click("UpgradePage/ResetPopup/Btn_Reset", "UpgradePage/ResetPopup/Btn_Reset");
    Assert.Equal(0, Core.Gold);
    Assert.True(At("UpgradePage/ResetPopup/NotEnoughMoney").activeSelf);
    Assert.NotEqual(0f, At("UpgradePage/ResetPopup/NotEnoughMoney").transform.localPosition.x);
    NoErrors();
  }

  [Fact]
  public void APartyOfUpToFourHeroesIsPickedAndSaved()
  {
    SavedGame(0, more: save => { for (int i = 0; i < 12; i++) save.FriendOpened[i] = true; save.TutorialMainDone = true; });
    EnterMap();
    const string faces = "HeroSelectPage/Faces/Face";
    // Face n is hero index n - 1: faces 1, 3, 5 and 6 pick heroes 0, 2, 4 and 5, and the detail
    // panel names the last one picked.
    Click("Menu_Spots/Menu_Town/Btn_HeroSelect", faces + 1, faces + 3, faces + 5, faces + 6);
    Assert.Equal(Core.AllFriendInfos[5].Name, At<Text>("CharDetail/HeroName").text);
    Click(faces + 8);
    // A fifth face is refused and stays off.
    Assert.False(At<Toggle>(faces + 8).isOn);
    Click("HeroSelectPage/Btn_OK");
    Assert.Equal(new[] { 0, 2, 4, 5 }, GameSaveData.Instance.selectedFriend);
    Assert.Equal(new[] { 0, 2, 4, 5 }, Core.AllFriendInfos.Where(f => f.IsAssigned).Select(f => f.FriendIndex));

    // Tapping the same four faces again leaves none picked; OK then warns, and the party of four
    // stays.
    Click(faces + 1, faces + 3, faces + 5, faces + 6, "HeroSelectPage/Btn_OK");
    Assert.True(At("HeroSelectPage/NoHeroWarning").activeSelf);
    Assert.Equal(4, Core.AllFriendInfos.Count(f => f.IsAssigned));
    NoErrors();
  }

  [Fact]
  public void TheDetailPanelShowsTheTouchedHeroAndFollowsItsSkillPoints()
  {
    // The paladin has joined but not fought yet (no saved EXP): he keeps the level he starts at, his sheet's 2.
    SavedGame(0, more: save => save.FriendOpened[1] = true);
    EnterMap();
    ConqFriendViewModel ranger = Core.AllFriendInfos.Single(f => f.ID == "Player_Ranger");
    Transform faces = At("CharDetail/HeroFaces").transform;
    // Four faces: the three starters and the paladin, who is the second face (#1).
    Assert.Equal(4, faces.childCount);
    Click("CharDetail/HeroFaces/HeroFace(Clone)#1");
    Assert.Equal("LV.2", At<Text>("CharDetail/Level").text);
    Click("CharDetail/HeroFaces/HeroFace(Clone)#2");
    Assert.Equal(ranger.Name, At<Text>("CharDetail/HeroName").text);
    Assert.Equal("LV.1", At<Text>("CharDetail/Level").text);
    Assert.Equal(ranger.MaxHP.ToString(), At<Text>("CharDetail/HP").text);
    // The upgrade page's slots, reused from the hero picked before, show the ranger's skills.
    Assert.Contains(At("UpgradePage/Skills").transform.GetComponentsInChildren<ConqSkillView>(), slot => slot.transform.Find("Name").GetComponent<Text>().text.StartsWith(ranger.ActiveSkills[0].Name));
    // The debug button now gives points to the touched ranger, and his face shows its plus mark.
    Click("UpgradePage/Btn_DebugExpGold");
    Assert.Equal(ranger.SkillPoint.ToString(), At<Text>("CharDetail/SkillPoint").text);
    Assert.True(faces.GetChild(2).Find("PlusMark").gameObject.activeSelf);
    NoErrors();
  }
}
