/*
 * Loads game data from spreadsheet-backed tables and serves it to the rest of the game through one
 * shared instance. On first use, the constructor calls Init, which counts the items in each tier,
 * fills in the value placeholders in item and passive-skill descriptions, and picks a display
 * language from the system language. Level and stat lookups turn numbers into sheet row keys such
 * as "lv" + level. The *Local methods pick the column that matches LocalCountryCode and use
 * English for any other value. The Create* methods build item view models from item sheet rows.
 */
using UnityEngine;
using GoogleFu;
using System;
using System.Collections.Generic;

public class ConqDataDB {

    // const variables
    const float knockBackDistance = 10;
    const float meleeSkillDistanceBonus = 10;

    const float defaultSpeed = 80;
    const float formationMoveSpeed = 160;

    const float critEffectDefault = 2; // 2배 데미지

    const float posionedTimeDefault = 7;
    const float burnTimeDefault = 5;
    const float atkUpTimeDefault = 7;
    const float atkSpeedUpTimeDefault = 7;
    const float defShieldTimeDefault = 7;
    const float iceShieldTimeDefault = 7;

    const float aoeRangeVerySmall = 25;
    const float aoeRangeSmall = 50;
    const float aoeRangeMid = 80;
    const float aoeRangeLarge = 120;

    const float skillRangeX = 1.2f;

    /// <summary>
    /// The single shared object, created on first access through Instance.
    /// </summary>
    static ConqDataDB instance;

    public bool IsChallengeMode;

    /// <summary>
    /// The getter reads PlayerPrefs each time it is called, so a value saved elsewhere is picked
    /// up. With no saved value it returns 0.85. The setter writes to both the field and
    /// PlayerPrefs.
    /// </summary>
    public float DefaultPlaySpeed
    {
        get
        {
            defaultPlaySpeed = PlayerPrefs.GetFloat("DefaultPlaySpeed", 0.85f);
            return defaultPlaySpeed;
        }
        set
        {
            defaultPlaySpeed = value;
            PlayerPrefs.SetFloat("DefaultPlaySpeed", value);
        }
    }

    /// <summary>
    /// Backing copy of the play speed. It is overwritten by every get, so it is not the source of
    /// truth.
    /// </summary>
    float defaultPlaySpeed;

    string localCountryCode;

    public bool musicMute;

    /// <summary>
    /// Holds a language name in the form of the SystemLanguage enum names, and is compared as a
    /// string by every *Local method below.
    /// </summary>
    public string LocalCountryCode
    {
        get
        {
            return localCountryCode;
        }
        set
        {
            if (value.Equals("Chinese") || value.Equals("ChineseSimplified"))
            {
                localCountryCode = "ChineseSimplified";
                localCountryCode = "English";
            }
                // 아래의 언어들은 기본언어 설정 가능
            else if (value.Equals("Korean") || value.Equals("ChineseTraditional") ||
                value.Equals("Japanese") || value.Equals("Russian") ||
                value.Equals("French") || value.Equals("German"))
            {
                // These six names are stored as given, and each has its own column in the sheets.
                localCountryCode = value;
            }
                // 나머지 다른 언어들은 모두 영어로 치환
            else
            {
                // Any other name, such as "Spanish", is stored as "English", which is the value
                // the *Local methods fall back to.
                localCountryCode = "English";
            }
        }
    }

    public float KnockBackDistance
    {
        get
        {
            return knockBackDistance;
        }
    }


    public float MeleeSkillDistanceBonus
    {
        get
        {
            return meleeSkillDistanceBonus;
        }
    }

    public float DefaultSpeed
    {
        get
        {
            return defaultSpeed;
        }
    }

    public float FormationMoveSpeed
    {
        get
        {
            return formationMoveSpeed;
        }
    }

    public float CritEffectDefault
    {
        get
        {
            return critEffectDefault;
        }
    }

    public float PosionedTimeDefault
    {
        get
        {
            return posionedTimeDefault;
        }
    }

    public float BurnTimeDefault
    {
        get
        {
            return burnTimeDefault;
        }
    }

    public float AtkUpTimeDefault
    {
        get
        {
            return atkUpTimeDefault;
        }
    }

    public float AtkSpeedUpTimeDefault
    {
        get
        {
            return atkSpeedUpTimeDefault;
        }
    }

    public float DefShieldTimeDefault
    {
        get
        {
            return defShieldTimeDefault;
        }
    }

    public float IceShieldTimeDefault
    {
        get
        {
            return iceShieldTimeDefault;
        }
    }

    public float AoeRangeVerySmall
    {
        get
        {
            return aoeRangeVerySmall;
        }
    }

    public float AoeRangeSmall
    {
        get
        {
            return aoeRangeSmall;
        }
    }

    public float AoeRangeMid
    {
        get
        {
            return aoeRangeMid;
        }
    }

    public float AoeRangeLarge
    {
        get
        {
            return aoeRangeLarge;
        }
    }

    public float SkillRangeX
    {
        get
        {
            return skillRangeX;
        }
    }


    /// <summary>
    /// Lazy creation: the first call runs the private constructor, and with it Init, which reads
    /// the item, passive-skill and system-language data, so those sheets must be loadable by then.
    /// </summary>
    public static ConqDataDB Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ConqDataDB();
            }
            return instance;
        }
    }

    /// <summary>
    /// Private, so every caller shares the single Instance.
    /// </summary>
    private ConqDataDB()
    {
        Init();
    }

    /// <summary>
    /// Count of items per tier, indexed by tier number, so tiers 0 to 10 are valid. A row with a
    /// tier outside that range makes Init throw. GetItemByTier uses it as the upper bound of its
    /// random draw.
    /// </summary>
    int[] itemNumByTier = new int[11];
    /// <summary>
    /// Number of tier-10 items for each ID prefix "WP", "AR" and "ACC". The prefix overload of
    /// GetItemByTier uses these counts.
    /// </summary>
    Dictionary<string, int>
        legendItemNumPrefix = new Dictionary<string, int>();

    /// <summary>
    /// Runs once per instance. It changes the shared sheet rows in place, so every later reader
    /// sees descriptions with the placeholder already filled in.
    /// </summary>
    void Init()
    {
        // The keys are set to zero first so that the ++ below has an entry to add to.
        legendItemNumPrefix["WP"] = 0;
        legendItemNumPrefix["AR"] = 0;
        legendItemNumPrefix["ACC"] = 0;
        foreach (ItemSheetRow item in ItemSheet.Instance.Rows)
        {
            // Rows skipped here are also skipped in both GetItemByTier overloads. The counts and
            // the draws must use the same filter, or the drawn position could fall past the last
            // matching row.
            if (item._idreserve.Contains("101")) // 꼬마 비글 제외
                continue;
            // Every other row counts toward its tier, whatever its prefix. For example, three
            // tier-2 rows give itemNumByTier[2] = 3.
            itemNumByTier[item._tier]++;
            if (item._tier == 10 && item._idreserve.StartsWith("WP"))
                legendItemNumPrefix["WP"]++;
            if (item._tier == 10 && item._idreserve.StartsWith("AR"))
                legendItemNumPrefix["AR"]++;
            if (item._tier == 10 && item._idreserve.StartsWith("ACC"))
                legendItemNumPrefix["ACC"]++;
        }

        // Every "[**]" in each language's description is replaced with the row's _value text. For
        // example, "Heals [**] HP" with _value "5" becomes "Heals 5 HP". A second pass would find
        // no placeholder and change nothing.
        foreach (PassiveSkillSheetRow passive in PassiveSkillSheet.Instance.Rows)
        {
            passive._descriptionchinesesimplified = passive._descriptionchinesesimplified.Replace("[**]", passive._value);
            passive._descriptionchinesetraditional = passive._descriptionchinesetraditional.Replace("[**]", passive._value);
            passive._descriptionenglish = passive._descriptionenglish.Replace("[**]", passive._value);
            passive._descriptionkorean = passive._descriptionkorean.Replace("[**]", passive._value);
            passive._descriptionjapanese = passive._descriptionjapanese.Replace("[**]", passive._value);
            passive._descriptionrussian = passive._descriptionrussian.Replace("[**]", passive._value);
            passive._descriptionfrench = passive._descriptionfrench.Replace("[**]", passive._value);
            passive._descriptiongerman = passive._descriptiongerman.Replace("[**]", passive._value);
        }

        foreach(ItemSheetRow item in ItemSheet.Instance.Rows)
        {
            item._descriptionchinesesimplified = item._descriptionchinesesimplified.Replace("[**]", item._value);
            item._descriptionchinesetraditional = item._descriptionchinesetraditional.Replace("[**]", item._value);
            item._descriptionenglish = item._descriptionenglish.Replace("[**]", item._value);
            item._descriptionkorean = item._descriptionkorean.Replace("[**]", item._value);
            item._descriptionjapanese = item._descriptionjapanese.Replace("[**]", item._value);
            item._descriptionrussian = item._descriptionrussian.Replace("[**]", item._value);
            item._descriptionfrench = item._descriptionfrench.Replace("[**]", item._value);
            item._descriptiongerman = item._descriptiongerman.Replace("[**]", item._value);
        }
        // Set through the property, so the system language goes through the same language mapping
        // as any other assigned value.
        LocalCountryCode = Application.systemLanguage.ToString();
    }

    #region 레벨계산

    /// <summary>
    /// Exp of 1 or less is level 1. Otherwise the first row, in sheet order, whose _exp is greater
    /// than exp decides the result, which is that row's level minus one. For example, with lv4
    /// needing 60 and lv5 needing 100, exp 80 stops at lv5 and returns 4. This is only correct if
    /// the rows are in rising exp order.
    /// </summary>
    public int GetLevel(int exp)
    {
        if (exp <= 1)
            return 1;

        foreach (ExpSheetRow data in ExpSheet.Instance.Rows)
        {
            if (exp < data._exp)
            {
                return data._lv - 1;
            }
        }
        // Exp at or above every row's threshold is treated as the top level.
        return 99;
    }

    /// <summary>
    /// Below level 1 the result is 0. Above 99 it is int.MaxValue, so a level past the top can
    /// never be reached by exp.
    /// </summary>
    public int GetExpByLevel(int level)
    {
        if (level < 1)
        {
            return 0;
        }
        if (level > 99)
        {
            return int.MaxValue;
        }
        // The row key is "lv" followed by the level, for example "lv12" for level 12.
        return ExpSheet.Instance.GetRow("lv" + level)._exp;
    }


    public LevelStatusSheetRow GetLevelStatusSheetRow(int level)
    {
        return LevelStatusSheet.Instance.GetRow("lv" + level);
    }

    /// <summary>
    /// Below level 1 the result is 0 and no row is read. Otherwise the melee flag picks the melee
    /// or the ranged HP column of the "lv" + level row.
    /// </summary>
    public int GetLevelHP(int level, bool isMelee)
    {
        if (level < 1)
        {
            return 0;
        }

        if (isMelee)
        {
            return LevelStatusSheet.Instance.GetRow("lv" + level)._meleehp;
        }
        else
        {
            return LevelStatusSheet.Instance.GetRow("lv" + level)._rangehp;
        }
    }
    /// <summary>
    /// Same lookup as GetLevelHP, but it reads the attack columns.
    /// </summary>
    public int GetLevelAtk(int level, bool isMelee)
    {
        if (level < 1)
        {
            return 0;
        }

        if (isMelee)
        {
            return LevelStatusSheet.Instance.GetRow("lv" + level)._meleeatk;
        }
        else
        {
            return LevelStatusSheet.Instance.GetRow("lv" + level)._rangeatk;
        }

    } 
    #endregion

    #region 캐릭터 관련

    /// <summary>
    /// Returns the sheet's own array of row names, not a copy built here.
    /// </summary>
    public string[] GetCharIDs()
    {
        return CharacterSheet.Instance.rowNames;
    }

    #endregion

    #region 아이템 관련

    /// <summary>
    /// Returns the item sheet's array of row names as the sheet holds it.
    /// </summary>
    public string[] GetItemIDs()
    {
        return ItemSheet.Instance.rowNames;
    }

    /// <summary>
    /// Passes the ID straight to CreateItem, so the item category is chosen from the ID text.
    /// </summary>
    public ConqItemViewModel GetSpecialRewardItem(string id)
    {
        return CreateItem(id);
    }

    /// <summary>
    /// Picks one item of the tier with equal chance. The int overload of Random.Range excludes its
    /// maximum, so ran falls between 1 and the count, inclusive. The loop returns the ran-th
    /// matching row in sheet order. For example, with 4 tier-3 items and ran = 2, it returns the
    /// second tier-3 row it meets.
    /// </summary>
    public ConqItemViewModel GetItemByTier(int tierLevel)
    {
        int itemNum = 0;
        int ran = UnityEngine.Random.Range(1, itemNumByTier[tierLevel] + 1);

        foreach (ItemSheetRow row in ItemSheet.Instance.Rows)
        {
            if (row._idreserve.Contains("101")) // 꼬마 비글은 제외
                continue;
            if (row._tier == tierLevel)
            {
                itemNum++;
                if (itemNum == ran)
                {
                    return CreateItem(row._idreserve);
                }
            }
        }

        // Reached only when no row matches at the drawn position, for example when the tier has no
        // items at all.
        return null;
    }

    /// <summary>
    /// The upper bound of the draw comes from the tier-10 prefix counts built in Init. prefix must
    /// be "WP", "AR" or "ACC", or the dictionary lookup throws. A row matches only when its tier
    /// equals tierLevel and its ID starts with prefix.
    /// </summary>
    public ConqItemViewModel GetItemByTier(int tierLevel, string prefix)
    {
        int itemNum = 0;
        int ran = UnityEngine.Random.Range(1, legendItemNumPrefix[prefix] + 1);

        foreach (ItemSheetRow row in ItemSheet.Instance.Rows)
        {
            if (row._idreserve.Contains("101")) // 꼬마 비글은 제외
                continue;
            if (row._tier == tierLevel && row._idreserve.StartsWith(prefix))
            {
                itemNum++;
                if (itemNum == ran)
                {
                    return CreateItem(row._idreserve);
                }
            }
        }

        return null;
    }


    #endregion

    #region 시트 행 데이터 ~ 각종 관련 로컬라이제이션 대응 

    // Character
    public CharacterSheetRow GetCharSheetRowData(string charID)
    {
        return CharacterSheet.Instance.GetRow(charID);
    }

    /// <summary>
    /// Returns the description in the current language. Each of the seven named languages has its
    /// own column, and any other value, including "English", returns the English column. The name
    /// and description methods below follow the same pattern.
    /// </summary>
    public string GetCharDescriptionLocal(CharacterSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._descriptionchinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._descriptionkorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._descriptionchinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._descriptionjapanese;
        if (LocalCountryCode.Equals("Russian")) return row._descriptionrussian;
        if (LocalCountryCode.Equals("French")) return row._descriptionfrench;
        if (LocalCountryCode.Equals("German")) return row._descriptiongerman;

        return row._descriptionenglish;
    }

    // Item
    public ItemSheetRow GetItemSheetRowData(string itemID)
    {
        return ItemSheet.Instance.GetRow(itemID);
    }

    public string GetItemDescriptionLocal(ItemSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._descriptionchinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._descriptionkorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._descriptionchinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._descriptionjapanese;
        if (LocalCountryCode.Equals("Russian")) return row._descriptionrussian;
        if (LocalCountryCode.Equals("French")) return row._descriptionfrench;
        if (LocalCountryCode.Equals("German")) return row._descriptiongerman;

        return row._descriptionenglish;
    }

    public string GetItemNameLocal(ItemSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._namechinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._namekorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._namechinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._namejapanese;
        if (LocalCountryCode.Equals("Russian")) return row._namerussian;
        if (LocalCountryCode.Equals("French")) return row._namefrench;
        if (LocalCountryCode.Equals("German")) return row._namegerman;

        return row._nameenglish;
    }

    // ActiveSkill
    public ActiveSkillSheetRow GetActiveSkillSheetRowData(string activeSkillID)
    {
        return ActiveSkillSheet.Instance.GetRow(activeSkillID);
    }

    public string GetActiveSkillDescriptionLocal(ActiveSkillSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._descriptionchinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._descriptionkorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._descriptionchinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._descriptionjapanese;
        if (LocalCountryCode.Equals("Russian")) return row._descriptionrussian;
        if (LocalCountryCode.Equals("French")) return row._descriptionfrench;
        if (LocalCountryCode.Equals("German")) return row._descriptiongerman;

        return row._descriptionenglish;
    }

    public string GetActiveSkillNameLocal(ActiveSkillSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._namechinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._namekorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._namechinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._namejapanese;
        if (LocalCountryCode.Equals("Russian")) return row._namerussian;
        if (LocalCountryCode.Equals("French")) return row._namefrench;
        if (LocalCountryCode.Equals("German")) return row._namegerman;

        return row._nameenglish;
    }


    // PassiveSkill
    public PassiveSkillSheetRow GetPassiveSkillSheetRowData(string passiveSkillID)
    {
        return PassiveSkillSheet.Instance.GetRow(passiveSkillID);
    }

    public string GetPassiveSkillDescriptionLocal(PassiveSkillSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._descriptionchinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._descriptionkorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._descriptionchinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._descriptionjapanese;
        if (LocalCountryCode.Equals("Russian")) return row._descriptionrussian;
        if (LocalCountryCode.Equals("French")) return row._descriptionfrench;
        if (LocalCountryCode.Equals("German")) return row._descriptiongerman;

        return row._descriptionenglish;
    }

    public string GetPassiveSkillNameLocal(PassiveSkillSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._namechinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._namekorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._namechinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._namejapanese;
        if (LocalCountryCode.Equals("Russian")) return row._namerussian;
        if (LocalCountryCode.Equals("French")) return row._namefrench;
        if (LocalCountryCode.Equals("German")) return row._namegerman;

        return row._nameenglish;
    }


    // StageSheet
    public StageSheetRow GetStageSheetRow(int stageindex)
    {
        // Builds the key "Stage" + index, so 5 looks up "Stage5".
        return StageSheet.Instance.GetRow("Stage" + stageindex);
    }

    public StageSheetRow GetStageSheetRow(string stageName)
    {
        return StageSheet.Instance.GetRow(stageName);
    }

    public string GetStageDescriptionLocal(StageSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._descriptionchinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._descriptionkorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._descriptionchinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._descriptionjapanese;
        if (LocalCountryCode.Equals("Russian")) return row._descriptionrussian;
        if (LocalCountryCode.Equals("French")) return row._descriptionfrench;
        if (LocalCountryCode.Equals("German")) return row._descriptiongerman;

        return row._descriptionenglish;
    }

    public string GetBattleTypeDescriptionLocal(StageSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._battletypechinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._battletypekorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._battletypechinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._battletypejapanese;
        if (LocalCountryCode.Equals("Russian")) return row._battletyperussian;
        if (LocalCountryCode.Equals("French")) return row._battletypefrench;
        if (LocalCountryCode.Equals("German")) return row._battletypegerman;

        return row._battletypeenglish;
    }

    // DailogSheet
    public DialogSheetRow GetDialogSheetRow(string stageName, int index)
    {
        // The key is stageName, an underscore and the index, for example "Stage3_2". The End
        // variants below add "End", "EndEnd" and so on after the underscore, for example
        // "Stage3_End2".
        return DialogSheet.Instance.GetRow(stageName + "_" + index);
    }
    public DialogSheetRow GetDialogEndSheetRow(string stageName, int index)
    {
        return DialogSheet.Instance.GetRow(stageName + "_End" + index);
    }
    public DialogSheetRow GetDialogEndEndSheetRow(string stageName, int index)
    {
        return DialogSheet.Instance.GetRow(stageName + "_EndEnd" + index);
    }
    public DialogSheetRow GetDialogEndEndEndSheetRow(string stageName, int index)
    {
        return DialogSheet.Instance.GetRow(stageName + "_EndEndEnd" + index);
    }
    public DialogSheetRow GetDialogEndEndEndEndSheetRow(string stageName, int index)
    {
        return DialogSheet.Instance.GetRow(stageName + "_EndEndEndEnd" + index);
    }

    public string GetDialogLocal(DialogSheetRow row)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return row._descriptionchinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return row._descriptionkorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return row._descriptionchinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return row._descriptionjapanese;
        if (LocalCountryCode.Equals("Russian")) return row._descriptionrussian;
        if (LocalCountryCode.Equals("French")) return row._descriptionfrench;
        if (LocalCountryCode.Equals("German")) return row._descriptiongerman;

        return row._descriptionenglish;
    }

    /// <summary>
    /// Looks up the row by id again inside each branch. A missing id fails on whichever branch the
    /// language selects.
    /// </summary>
    public string GetMenuTextLocal(string id)
    {
        if (LocalCountryCode.Equals("ChineseSimplified")) return MenuTextSheet.Instance.GetRow(id)._descriptionchinesesimplified;
        if (LocalCountryCode.Equals("Korean")) return MenuTextSheet.Instance.GetRow(id)._descriptionkorean;
        if (LocalCountryCode.Equals("ChineseTraditional")) return MenuTextSheet.Instance.GetRow(id)._descriptionchinesetraditional;
        if (LocalCountryCode.Equals("Japanese")) return MenuTextSheet.Instance.GetRow(id)._descriptionjapanese;
        if (LocalCountryCode.Equals("Russian")) return MenuTextSheet.Instance.GetRow(id)._descriptionrussian;
        if (LocalCountryCode.Equals("French")) return MenuTextSheet.Instance.GetRow(id)._descriptionfrench;
        if (LocalCountryCode.Equals("German")) return MenuTextSheet.Instance.GetRow(id)._descriptiongerman;

        return MenuTextSheet.Instance.GetRow(id)._descriptionenglish;
    }

    /// <summary>
    /// The key is "Wave" followed by id, so "7" looks up "Wave7".
    /// </summary>
    public ArenaWavesRow GetArenaWaveSheet(string id)
    {
        return ArenaWaves.Instance.GetRow("Wave" + id);
    }

    #endregion

    #region 아이템 생성 ~ 뷰 용 아이템 (Weapon, Armor, Accessory) 생성

    /// <summary>
    /// 아이템 생성 원본 (카테고리는 동적 판단)
    /// </summary>
    /// <param name="itemID"></param>
    public ConqItemViewModel CreateItem(string itemID)
    {
        // The category comes from a substring match, and "WP" is tested before "AR". An ID that
        // contains neither becomes an accessory.
        if (itemID.Contains("WP"))
            return CreateWeapon(itemID);
        else if (itemID.Contains("AR"))
            return CreateArmor(itemID);
        else
            return CreateAcc(itemID);
    }

    /// <summary>
    /// 아이템 생성 원본 (카테고리 판단 불필요)
    /// </summary>
    public ConqWeaponViewModel CreateWeapon(string itemID)
    {
        // Each field reads the same item row again through GetItemSheetRowData. Name always takes
        // the English column, whatever LocalCountryCode is set to.
        ConqWeaponViewModel item = new ConqWeaponViewModel();
        item.ID = itemID;
        item.Index = Instance.GetItemSheetRowData(itemID)._index;
        item.Name = Instance.GetItemSheetRowData(itemID)._nameenglish;
        item.Price = Instance.GetItemSheetRowData(itemID)._cost;
        item.TypeTag = Instance.GetItemSheetRowData(itemID)._type;
        item.Tier = Instance.GetItemSheetRowData(itemID)._tier;

        return item;
    }

    /// <summary>
    /// 아이템 생성 원본 (카테고리 판단 불필요)
    /// </summary>
    public ConqArmorViewModel CreateArmor(string itemID)
    {
        // Fills the same fields from the same item row as CreateWeapon, but in an armor view
        // model.
        ConqArmorViewModel item = new ConqArmorViewModel();
        item.ID = itemID;
        item.Index = Instance.GetItemSheetRowData(itemID)._index;
        item.Name = Instance.GetItemSheetRowData(itemID)._nameenglish;
        item.Price = Instance.GetItemSheetRowData(itemID)._cost;
        item.TypeTag = Instance.GetItemSheetRowData(itemID)._type;
        item.Tier = Instance.GetItemSheetRowData(itemID)._tier;

        return item;
    }

    /// <summary>
    /// 아이템 생성 원본 (카테고리 판단 불필요)
    /// </summary>
    public ConqAccViewModel CreateAcc(string itemID)
    {
        // Fills the same fields from the same item row as CreateWeapon, but in an accessory view
        // model.
        ConqAccViewModel item = new ConqAccViewModel();
        item.ID = itemID;
        item.Index = Instance.GetItemSheetRowData(itemID)._index;
        item.Name = Instance.GetItemSheetRowData(itemID)._nameenglish;
        item.Price = Instance.GetItemSheetRowData(itemID)._cost;
        item.TypeTag = Instance.GetItemSheetRowData(itemID)._type;
        item.Tier = Instance.GetItemSheetRowData(itemID)._tier;

        return item;
    }


    #endregion

}
