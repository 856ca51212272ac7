/*
 * Builds and persists the core game state. LoadSavedData always rebuilds every friend, boss enemy,
 * inventory and game-info model from the data sheets through LoadDefaultData, then, for slot
 * numbers up to 4, overlays values read from the GameSaveData singleton; the Save commands write
 * values back into that singleton. Equipment, exp and skill levels are keyed in the save by
 * FriendIndex, but opened flags and selected skills are keyed by position in AllFriendInfos, so
 * the order in which LoadDefaultData adds friends matters. The initializer forwards changes in
 * enemy visibility to every friend in the party.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

using UniRx;
using UniLinq;
using System.Collections.Generic;

public class ConqGameCoreController : ConqGameCoreControllerBase {
	
	public override void InitializeConqGameCore(ConqGameCoreViewModel conqGameCore)
	{
		// DistinctUntilChanged makes friends receive a command only when the flag actually flips,
		// not each time the same value is written again.
		conqGameCore.IsAnyEnemyOnScreenProperty
            .DistinctUntilChanged()
            .Subscribe((isEnemyOnScreen)=>{
				if(isEnemyOnScreen)
				{
					// Only the current party in Friends is told, not every entry in
					// AllFriendInfos.
					foreach(ConqFriendViewModel f in conqGameCore.Friends)
	                    f.Controller.ExecuteCommand(f.EnemyOnScreen);
				}
				else
				{
					foreach(ConqFriendViewModel f in conqGameCore.Friends)
						f.Controller.ExecuteCommand(f.EnemyOffScreen);    
				}
			});
	}
	
	/// <summary>
	/// arg is the save slot number.
	/// </summary>
	public override void LoadSavedData(ConqGameCoreViewModel conqGameCore ,int arg)
	{
        // The slot is stored before any GameSaveData field is read below.
        GameSaveData.Instance.CurSaveIndex = arg;

        // Defaults always load first, so a slot above 4 returns with sheet values only; for
        // example arg 5 leaves Gold at 100 and PlayTime at 0.
        LoadDefaultData(conqGameCore);
        
        if (arg > 4)
            return;

        // The first four entries of selectedFriend form the party, and a friend whose FriendIndex
        // equals any of them is marked assigned.
        int[] selectedFriend = GameSaveData.Instance.selectedFriend;

        int friend1 = selectedFriend[0];
        int friend2 = selectedFriend[1];
        int friend3 = selectedFriend[2];
        int friend4 = selectedFriend[3];

        // Runs before the per-friend loop, restoring opened flags by list position.
        LoadFriendInfo();

        foreach (ConqFriendViewModel friendInfo in conqGameCore.AllFriendInfos)
        {
            if (friendInfo.FriendIndex == friend1 || friendInfo.FriendIndex == friend2
                || friendInfo.FriendIndex == friend3 || friendInfo.FriendIndex == friend4)
            {
                friendInfo.IsAssigned = true;
            }

            // A stored slot value of 0 or more means equipped and the model is rebuilt from the
            // stored ID; a negative value, which SaveEquippedItems writes as -1, sets the slot to
            // null, replacing the starter gear that SetCharDataInfo created.
            if (GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedWeapon >= 0)
            {
                ConqWeaponViewModel weapon = CreateWeapon(GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedWeaponID);
                friendInfo.Weapon = weapon;  
            }
            else
                friendInfo.Weapon = null;

            if (GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedArmor >= 0)
            {
                ConqArmorViewModel armor = CreateArmor(GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedArmorID);
                friendInfo.Armor = armor;
            }
            else
                friendInfo.Armor = null;

            if (GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedAcc1 >= 0)
            {
                ConqAccViewModel acc = CreateAcc(GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedAcc1ID);
                friendInfo.Acc1 = acc;
            }
            else
                friendInfo.Acc1 = null;

            if (GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedAcc2 >= 0)
            {
                ConqAccViewModel acc = CreateAcc(GameSaveData.Instance.Chars[friendInfo.FriendIndex].EquipedAcc2ID);
                friendInfo.Acc2 = acc;
            }
            else
                friendInfo.Acc2 = null;

            // Copies 3 active and 9 passive levels by position, the same counts SetCharDataInfo
            // creates.
            LoadActiveSkill(friendInfo);
            LoadPassiveSkill(friendInfo);


            // Saved exp is used only when above zero; otherwise the initial-level exp set in
            // LoadDefaultData stays.
            if (GameSaveData.Instance.Chars[friendInfo.FriendIndex].Exp > 0)
                friendInfo.EXP = GameSaveData.Instance.Chars[friendInfo.FriendIndex].Exp;
            else
                friendInfo.EXP = friendInfo.EXP;
        }

        // Replaces the default gold of 100 and play time of 0.
        conqGameCore.Gold = GameSaveData.Instance.Gold;

        conqGameCore.PlayTime = GameSaveData.Instance.PlayTime;
        

        // Only the main stage count is restored; ExtraStageCleared stays 0 from the defaults.
        conqGameCore.GameInfo.MainStageCleared = GameSaveData.Instance.MainStageCleared;
        LoadGameInfo();

        // The save keeps a count per item index, and each count n adds n separate item models
        // through the AddItem command; for example InvenWeapon[2] = 3 adds three items built from
        // GetEquipedWeaponID(2). CreateItem picks the item type from the ID text.
        for (int i = 0; i < GameSaveData.Instance.InvenWeapon.Count(); i++)
        {
            if (GameSaveData.Instance.InvenWeapon[i] > 0)
            {
                for (int j = 0; j < GameSaveData.Instance.InvenWeapon[i]; j++)
                {
                    ConqItemViewModel item = CreateItem(GameSaveData.Instance.GetEquipedWeaponID(i));
                    this.ExecuteCommand(conqGameCore.CharInventory.AddItem, item);
                }
            }
        }

        for (int i = 0; i < GameSaveData.Instance.InvenArmor.Count(); i++)
        {
            if (GameSaveData.Instance.InvenArmor[i] > 0)
            {
                for (int j = 0; j < GameSaveData.Instance.InvenArmor[i]; j++)
                {
                    ConqItemViewModel item = CreateItem(GameSaveData.Instance.GetEquipedArmorID(i));
                    this.ExecuteCommand(conqGameCore.CharInventory.AddItem, item);
                }
            }
        }

        for (int i = 0; i < GameSaveData.Instance.InvenAcc.Count(); i++)
        {
            if (GameSaveData.Instance.InvenAcc[i] > 0)
            {
                for (int j = 0; j < GameSaveData.Instance.InvenAcc[i]; j++)
                {
                    ConqItemViewModel item = CreateItem(GameSaveData.Instance.GetEquipedAccID(i));
                    this.ExecuteCommand(conqGameCore.CharInventory.AddItem, item);
                }
            }
        }

        // Runs last so selections land on the friends already set up above.
        LoadSelectedSkill();
       
    }

    /// <summary>
    /// Requires at least three entries in both the friend's ActiveSkills list and the saved
    /// ActiveSkillLevel array.
    /// </summary>
    private void LoadActiveSkill(ConqFriendViewModel conqFriend)
    {
        for (int i = 0; i < 3; i++)
        {
            conqFriend.ActiveSkills[i].Level = GameSaveData.Instance.Chars[conqFriend.FriendIndex].ActiveSkillLevel[i];
        }
    }

    /// <summary>
    /// Requires at least nine entries in both PassiveSkills and the saved PassiveSkillLevel array.
    /// </summary>
    private void LoadPassiveSkill(ConqFriendViewModel conqFriend)
    {
        for (int i = 0; i < 9; i++)
        {
            conqFriend.PassiveSkills[i].Level = GameSaveData.Instance.Chars[conqFriend.FriendIndex].PassiveSkillLevel[i];
        }
    }

	/// <summary>
	/// Returns early when no friends were ever loaded. Otherwise it empties the lists that
	/// LoadDefaultData appends to without clearing; without this step, a second load would add
	/// every friend and boss a second time.
	/// </summary>
	public override void UnLoadSaveData(ConqGameCoreViewModel conqGameCore)
	{
        if (conqGameCore.AllFriendInfos == null || conqGameCore.AllFriendInfos.Count == 0)
            return;

        conqGameCore.GameInfo.MainStageCleared = 0;
        conqGameCore.GameInfo.ExtraStageCleared = 0;
        conqGameCore.GameInfo.FriendJoinEventOccured.Clear();

        conqGameCore.Friends.Clear();
        conqGameCore.Enemys.Clear();
        // LoadDefaultData creates a fresh inventory, so the old one is simply dropped.
        conqGameCore.CharInventory = null;

        conqGameCore.AllCharacterInfos.Clear();
        ConqGameCore.AllFriendInfos.Clear();
        conqGameCore.AllEnemyInfos.Clear();

        conqGameCore.Gold = 0;

        conqGameCore.Player = null;
        conqGameCore.PlayerInfo = null;
    }

    /// <summary>
    /// Builds a fresh game state from the sheets. It appends to the friend, character and enemy
    /// lists without clearing them, so it expects them to be empty.
    /// </summary>
    public void LoadDefaultData(ConqGameCoreViewModel conqGameCore)
    {
        string[] charIDS = ConqDataDB.Instance.GetCharIDs();

        // Game info
        ConqGameInfoController gameInfoController = new ConqGameInfoController();
        conqGameCore.GameInfo = gameInfoController.CreateConqGameInfo();
        conqGameCore.GameInfo.MainStageCleared = 0;
        conqGameCore.GameInfo.ExtraStageCleared = 0;
        // Ten flags are added; LoadGameInfo and SaveGameInfo loop over this count, so the save's
        // FriendJoinEventOccured array needs at least ten slots.
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);
        conqGameCore.GameInfo.FriendJoinEventOccured.Add(false);

        int curCharIndex = 0;

        // IDs starting with "Enemy_" become enemies only when they contain "Boss", and all other
        // enemy IDs are skipped. Any other ID becomes a friend. For example "Enemy_Orc_Boss" gives
        // the boss name "Orc".
        foreach (string id in charIDS)
        {
            if (id.StartsWith("Enemy_"))
            {
                if (id.Contains("Boss"))
                {
                    string bossName = id.Split('_')[1];

                    ConqEnemyController enemyController = new ConqEnemyController();
                    ConqEnemyViewModel enemyInfo = enemyController.CreateConqEnemy();

                    enemyInfo.ID = id;
                    // Each boss gets three active skills at level 1, looked up as name_Active_1 to
                    // name_Active_3.
                    for (int i = 1; i <= 3; i++)
                    {
                        GoogleFu.ActiveSkillSheetRow sheetRow = ConqDataDB.Instance.GetActiveSkillSheetRowData(bossName + "_Active_" + i);
                        ConqSkillViewModel skillInfo = new ConqSkillViewModel();
                        skillInfo.ID = bossName + "_Active_" + i;
                        skillInfo.CoolTime = sheetRow._cooldowntime;
                        skillInfo.Level = 1;
                        skillInfo.Name = sheetRow._nameenglish;
                        enemyInfo.ActiveSkills.Add(skillInfo);
                    }

                    conqGameCore.AllEnemyInfos.Add(enemyInfo);
                }
            }
            else
            {
                ConqFriendController friendController = new ConqFriendController();
                ConqFriendViewModel friendInfo = friendController.CreateConqFriend();

                SetCharDataInfo(friendInfo, id);

                // Friends start closed, and only the three IDs below start open.
                friendInfo.IsOpened = false;

                if (friendInfo.ID == "Player_Ranger")
                    friendInfo.IsOpened = true;
                if (friendInfo.ID == "Player_KnightHero")
                    friendInfo.IsOpened = true;
                if (friendInfo.ID == "Player_Cleric")
                    friendInfo.IsOpened = true;

                // CharIndex counts friends in sheet order, skipping enemy IDs. FriendIndex comes
                // from the sheet's _index and selects the entry in GameSaveData.Chars.
                friendInfo.CharIndex = curCharIndex;
                friendInfo.FriendIndex = ConqDataDB.Instance.GetCharSheetRowData(friendInfo.ID)._index;
                friendInfo.EXP = ConqDataDB.Instance.GetExpByLevel(ConqDataDB.Instance.GetCharSheetRowData(friendInfo.ID)._initlv);
                // Only the first active skill starts at level 1.
                friendInfo.ActiveSkills[0].Level = 1;


                // The same model object is shared by both lists.
                conqGameCore.AllFriendInfos.Add(friendInfo);
                conqGameCore.AllCharacterInfos.Add(friendInfo);
                curCharIndex++;
            }
        }

        {
            ConqCharacterInventoryController inventoryController = new ConqCharacterInventoryController();
            conqGameCore.CharInventory = inventoryController.CreateConqCharacterInventory();

            // Starting values for a new game; LoadSavedData overwrites both for slots up to 4.
            conqGameCore.Gold = 100;
            conqGameCore.PlayTime = 0;


        }

    }

    /// <summary>
    /// Chooses the type by substring, not prefix: an ID containing "WP" anywhere is a weapon, else
    /// one containing "AR" is armor, and every other ID, recognized or not, becomes an accessory.
    /// For example "WP_Bow_1" gives a weapon.
    /// </summary>
    public ConqItemViewModel CreateItem(string itemID)
    {
        if (itemID.Contains("WP"))
        {
            return CreateWeapon(itemID);
            
        }
        else if (itemID.Contains("AR"))
        {
            return CreateArmor(itemID);
            
        }
        else
        {
            return CreateAcc(itemID);
            
        }
    }

    /// <summary>
    /// Index is the value that SaveItems and SaveEquippedItems store for this item.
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

    /// <summary>
    /// The text after the first underscore in charID names the skills; for example "Player_Cleric"
    /// looks up Cleric_Active_1 to 3 and Cleric_Passive_1 to 9. charID must contain an underscore.
    /// </summary>
    private void SetCharDataInfo(ConqCharacterViewModel conqCharacter, string charID)
    {
        conqCharacter.ID = charID;
        GoogleFu.CharacterSheetRow sheetRow = ConqDataDB.Instance.GetCharSheetRowData(charID);

        conqCharacter.Name = sheetRow._name;
        conqCharacter.EXP = ConqDataDB.Instance.GetExpByLevel(sheetRow._initlv);
        conqCharacter.JobClass = sheetRow._classtype;
        // The three type names are joined with "|", so the keyword checks below search all three
        // at once.
        conqCharacter.itemTypes = sheetRow._weapontype + "|" + sheetRow._armortype + "|" + sheetRow._acctype;

        string name = charID.Split('_')[1];

        for (int i = 1; i < 4; i++)
        {
            GoogleFu.ActiveSkillSheetRow activeSkillRow = ConqDataDB.Instance.GetActiveSkillSheetRowData(name + "_Active_" + i);
            ConqSkillViewModel skillInfo = new ConqSkillViewModel();

            skillInfo.ID = name + "_Active_" + i;
            skillInfo.Name = activeSkillRow._nameenglish;
            // Active skills start closed with max level 3; the open levels are 1/10/20 for skill
            // 1, 5/15/25 for skill 2 and 15/25/35 for skill 3.
            skillInfo.MaxLevel = 3;
            skillInfo.CoolTime = activeSkillRow._cooldowntime;
            skillInfo.IsOpend = false;
            if (i == 1)
            {
                skillInfo.OpenLevel1 = 1;
                skillInfo.OpenLevel2 = 10;
                skillInfo.OpenLevel3 = 20;
            }
            else if (i == 2)
            {
                skillInfo.OpenLevel1 = 5;
                skillInfo.OpenLevel2 = 15;
                skillInfo.OpenLevel3 = 25;
            }
            else if (i == 3)
            {
                skillInfo.OpenLevel1 = 15;
                skillInfo.OpenLevel2 = 25;
                skillInfo.OpenLevel3 = 35;
            }


            conqCharacter.ActiveSkills.Add(skillInfo);
        }

        for (int i = 1; i < 10; i++)
        {
            GoogleFu.PassiveSkillSheetRow passiveSkillRow = ConqDataDB.Instance.GetPassiveSkillSheetRowData(name + "_Passive_" + i);
            ConqSkillViewModel skillInfo = new ConqSkillViewModel();

            skillInfo.ID = name + "_Passive_" + i;
            // Each character gets nine passive skills, all open, with max level 9 and " (Passive)"
            // added to the name.
            skillInfo.Name = passiveSkillRow._nameenglish + " (Passive)";
            skillInfo.MaxLevel = 9;
            skillInfo.IsOpend = true;

            conqCharacter.PassiveSkills.Add(skillInfo);
        }

        // The first keyword that matches, in the order sword, bow, spear, staff, bong, picks the
        // starter weapon; "bong" maps to "WP_Bo_1". The match runs over the joined string, so a
        // keyword in the armor or accessory type also counts. With no match, the weapon is left
        // unchanged.
        if (conqCharacter.itemTypes.Contains("sword"))
        {
            conqCharacter.Weapon = CreateWeapon("WP_Sword_1");
        }
        else if (conqCharacter.itemTypes.Contains("bow"))
        {
            conqCharacter.Weapon = CreateWeapon("WP_Bow_1");
        }
        else if (conqCharacter.itemTypes.Contains("spear"))
        {
            conqCharacter.Weapon = CreateWeapon("WP_Spear_1");
        }
        else if (conqCharacter.itemTypes.Contains("staff"))
        {
            conqCharacter.Weapon = CreateWeapon("WP_Staff_1");
        }
        else if (conqCharacter.itemTypes.Contains("bong"))
        {
            conqCharacter.Weapon = CreateWeapon("WP_Bo_1");
        }

        // Armor follows the same rule, checked in the order light, heavy, robe.
        if (conqCharacter.itemTypes.Contains("light"))
        {
            conqCharacter.Armor = CreateArmor("AR_Leather_1");
        }
        else if (conqCharacter.itemTypes.Contains("heavy"))
        {
            conqCharacter.Armor = CreateArmor("AR_Mail_1");
        }
        else if (conqCharacter.itemTypes.Contains("robe"))
        {
            conqCharacter.Armor = CreateArmor("AR_Robe_1");
        }

        //Acc는 착용하지 않도록 한다., 시트참조 
        
    }

    /// <summary>
    /// Builds from a sheet row already in hand instead of looking one up by ID, and leaves Tier
    /// unset.
    /// </summary>
    private T CreateItem<T>(GoogleFu.ItemSheetRow itemSheet) where T : ConqItemViewModel
    {
        T item = Activator.CreateInstance<T>();
        item.ID = itemSheet._idreserve;
        item.Index = itemSheet._index;
        item.Name = itemSheet._nameenglish;
        item.Price = itemSheet._cost;
        item.TypeTag = itemSheet._type;

        return item;
    }

	/// <summary>
	/// Sets the current player and also appends it to Players, with no duplicate check.
	/// </summary>
	public override void SetPlayer(ConqGameCoreViewModel conqGameCore, ConqPlayerCharacterViewModel arg)
	{
        conqGameCore.Player = arg;
        conqGameCore.Players.Add(arg);
	}

	/// <summary>
	/// Removes the model from Players only; the Player property keeps its reference.
	/// </summary>
	public override void RemovePlayer(ConqGameCoreViewModel conqGameCore, ConqPlayerCharacterViewModel arg)
	{
        conqGameCore.Players.Remove(arg);
    }

    /// <summary>
    /// A friend is added to both Friends and Players, so RemoveFriend takes it out of both.
    /// </summary>
    public override void AddFriend(ConqGameCoreViewModel conqGameCore, ConqFriendViewModel arg)
	{
		conqGameCore.Friends.Add(arg);
        conqGameCore.Players.Add(arg);
    }

	public override void RemoveFriend(ConqGameCoreViewModel conqGameCore, ConqFriendViewModel arg)
	{
		conqGameCore.Friends.Remove(arg);
        conqGameCore.Players.Remove(arg);
    }

	/// <summary>
	/// Repeated adds of the same enemy are ignored.
	/// </summary>
	public override void AddEnemy(ConqGameCoreViewModel conqGameCore, ConqEnemyViewModel arg)
	{
        if (conqGameCore.Enemys.Contains(arg))
            return;

        conqGameCore.Enemys.Add(arg);
    }

	public override void RemoveEnemy(ConqGameCoreViewModel conqGameCore, ConqEnemyViewModel arg)
	{
		conqGameCore.Enemys.Remove(arg);
    }



	public override void SaveGold(ConqGameCoreViewModel conqGameCore)
	{
        GameSaveData.Instance.Gold = conqGameCore.Gold;
    }

    /// <summary>
    /// Clears the saved counts, then counts each item under its Index by ID prefix, the reverse of
    /// the loading loops; for example two "WP" items with Index 3 give InvenWeapon[3] = 2. An ID
    /// with none of the three prefixes is not counted.
    /// </summary>
    public override void SaveItems(ConqGameCoreViewModel conqGameCore)
	{
        GameSaveData.Instance.ClearInven();

        foreach (ConqItemViewModel item in conqGameCore.CharInventory.AllItems)
        {
            if (item.ID.StartsWith("WP"))
                GameSaveData.Instance.InvenWeapon[item.Index]++;
            if (item.ID.StartsWith("AR"))
                GameSaveData.Instance.InvenArmor[item.Index]++;
            if (item.ID.StartsWith("ACC"))
                GameSaveData.Instance.InvenAcc[item.Index]++;
            
        }
    }

	/// <summary>
	/// Writes each slot's item Index, or -1 for an empty slot; LoadSavedData treats any negative
	/// value as empty.
	/// </summary>
	public override void SaveEquippedItems(ConqGameCoreViewModel conqGameCore)
	{
        foreach (ConqFriendViewModel conqFriend in conqGameCore.AllFriendInfos)
        {
            if (conqFriend.Weapon != null)
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedWeapon = conqFriend.Weapon.Index;
            else
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedWeapon = -1;

            if (conqFriend.Armor != null)
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedArmor = conqFriend.Armor.Index;
            else
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedArmor = -1;

            if (conqFriend.Acc1 != null)
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedAcc1 = conqFriend.Acc1.Index;
            else
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedAcc1 = -1;

            if (conqFriend.Acc2 != null)
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedAcc2 = conqFriend.Acc2.Index;
            else
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].EquipedAcc2 = -1;
        }
        
    }


    /// <summary>
    /// Mirrors LoadActiveSkill and LoadPassiveSkill: 3 active and 9 passive levels per friend,
    /// keyed by FriendIndex.
    /// </summary>
    public override void SaveUpgrade(ConqGameCoreViewModel conqGameCore)
	{

        foreach (ConqFriendViewModel conqFriend in conqGameCore.AllFriendInfos)
        {
            for (int i = 0; i < 3; i++)
            {
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].ActiveSkillLevel[i] = conqFriend.ActiveSkills[i].Level;
            }

            for (int i = 0; i < 9; i++)
            {
                GameSaveData.Instance.Chars[conqFriend.FriendIndex].PassiveSkillLevel[i] = conqFriend.PassiveSkills[i].Level;
            }
        }
    }


	/// <summary>
	/// Only the main stage count is saved.
	/// </summary>
	public override void SaveStageCleared(ConqGameCoreViewModel conqGameCore)
	{
        GameSaveData.Instance.MainStageCleared = conqGameCore.GameInfo.MainStageCleared;
    }

	/// <summary>
	/// Copies by position over the core's list, which holds ten flags after LoadDefaultData.
	/// </summary>
	public override void SaveGameInfo(ConqGameCoreViewModel conqGameCore)
	{
		for(int i=0; i<ConqGameCore.GameInfo.FriendJoinEventOccured.Count; i++)
		{
            GameSaveData.Instance.FriendJoinEventOccured[i] = ConqGameCore.GameInfo.FriendJoinEventOccured[i];
        }
    }

    private void LoadGameInfo()
    {
        for (int i = 0; i < ConqGameCore.GameInfo.FriendJoinEventOccured.Count; i++)
        {
            ConqGameCore.GameInfo.FriendJoinEventOccured[i] = GameSaveData.Instance.FriendJoinEventOccured[i];
        }
    }

	/// <summary>
	/// Keyed by position in AllFriendInfos, not by FriendIndex.
	/// </summary>
	public override void SaveFriendInfo(ConqGameCoreViewModel conqGameCore)
	{
        for (int i = 0; i < ConqGameCore.AllFriendInfos.Count; i++)
        {
            GameSaveData.Instance.FriendOpened[i] = ConqGameCore.AllFriendInfos[i].IsOpened;
        }
    }

    private void LoadFriendInfo()
    {
        for (int i = 0; i < ConqGameCore.AllFriendInfos.Count; i++)
        {
            // Only opens friends; a stored false never closes one that the defaults opened.
            if (GameSaveData.Instance.FriendOpened[i] == true)
                ConqGameCore.AllFriendInfos[i].IsOpened = true;
        }
    }

	/// <summary>
	/// Saved by list position; on load only values 0 to 2 are accepted.
	/// </summary>
	public override void SaveSkillSelected(ConqGameCoreViewModel conqGameCore)
	{
        for (int i = 0; i < ConqGameCore.AllFriendInfos.Count; i++)
        {
            GameSaveData.Instance.SkillSelect[i] = ConqGameCore.AllFriendInfos[i].SelectedSkill;
        }
    }

    private void LoadSelectedSkill()
    {
        for (int i = 0; i < ConqGameCore.AllFriendInfos.Count; i++)
        {
            // A value outside 0 to 2 is ignored, and the friend keeps its default selection.
            if (GameSaveData.Instance.SkillSelect[i] < 3 && GameSaveData.Instance.SkillSelect[i] >= 0)
            {
                ConqGameCore.AllFriendInfos[i].SelectedSkill = GameSaveData.Instance.SkillSelect[i];
            }
        }
    }
}
