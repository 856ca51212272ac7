/*
 * Drives several Unity UI panels for a character and stage menu, reading shared game state from
 * ConqGameCore, GameSaveData and ConqDataDB. ConqShowCharDetailView builds a column of face
 * buttons. Choosing a face sets the selected index, then refreshes stats and avatar, skill icons
 * and equipment icons in that order, and finally raises its selection event. ConqSkillView shows
 * one skill slot: a click on an unselected slot hands the skill to ConqUpgradeView, and a click on
 * a selected slot asks for an upgrade. ConqStageView marks map stages as hidden, new or cleared
 * from the cleared-stage count, and ConqStoryStageView fills the stage pop-up and sets the global
 * challenge-mode flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using DarkTonic.CoreGameKit;

public class ConqShowCharDetailView : ConqShowCharDetailViewViewBase
{
    public Text heroNameField;
    public Text hpField;
    public Text atkField;
    public Text defField;
    public Text AtkSpdField;
    public Text DodgeField;
    public Text CritField;
    public Text SkillCritField;
    public Text SkillEffectXField;
    public Text HPRegenField;
    public Text LifeDrainField;
    public Text ExpGainXField;
    public Text levelField;         //LV.

    public Text skillPointField;    //SkillPoint  

    //說明  大元素里獨有的 Decription
    public Text explainNameField;
    public Text explainDescriptionField;

    /// <summary>
    /// When true, ShowCharacterDetails leaves the explanation name and description texts untouched
    /// and skips the sheet lookups for them.
    /// </summary>
    public bool isExplainFieldShouldBeEmpty;

    public Transform charStandingPosition;

    public Transform skillRoot;

    public Image equipWeapon;
    public Image equipArmor;
    public Image equipAcc1;
    public Image equipAcc2;

    public Image activeSkill1;
    public Image activeSkill2;
    public Image activeSkill3;


    public Transform heroFaceBtnGroup;
    public Transform heroFaceBtnPrefab;

    /// <summary>
    /// Avatar spawned from the pool for the shown character, kept so it can be despawned before the
    /// next one spawns.
    /// </summary>
    Transform curCharAvatar;

    /// <summary>
    /// Index into ConqGameCore.AllFriendInfos that ShowSkillData and ShowEquipedData read, so it
    /// must be set before they run.
    /// </summary>
    public int curSelectedCharIndex;

    /// <summary>
    /// Sprites the equipment and skill images start with, captured in Awake and put back when a
    /// slot is empty.
    /// </summary>
    Sprite weaponDefaultSprite;
    Sprite armorDefaultSprite;
    Sprite accDefaultSprite;
    Sprite activeSkillDefaultSprite;

    /// <summary>
    /// Raised at the end of each selection, after all panels have been refreshed.
    /// </summary>
    public UnityEngine.Events.UnityEvent calleeWhenCharSelected;

    /// <summary>
    /// Holds the skill point subscription of the shown character and is cleared on each
    /// ShowCharacterDetails, so only one character writes to the field.
    /// </summary>
    UniRx.CompositeDisposable disposables = new UniRx.CompositeDisposable();

    public override void Awake()
    {
        base.Awake();

        // The starting sprite of the first skill image serves as the empty picture for all three
        // skill slots.
        if (activeSkill1 != null)
        {
            activeSkillDefaultSprite = activeSkill1.sprite;
        }

        // Panels without a weapon image stop here and leave the equipment defaults unset; the
        // second accessory reuses the first accessory's default sprite.
        if (equipWeapon == null)
            return;
        weaponDefaultSprite = equipWeapon.sprite;
        armorDefaultSprite = equipArmor.sprite;
        accDefaultSprite = equipAcc1.sprite;
    }

    public override void OnEnable()
    {
        base.OnEnable();

        foreach (ConqFriendViewModel conqChar in ConqGameCore.AllFriendInfos)
        {
            // On each enable the saved EXP is copied back into every friend view model, so values
            // shown here follow the save data; zero or less keeps the sheet's EXP.
            if (GameSaveData.Instance.Chars[conqChar.FriendIndex].Exp > 0)
                conqChar.EXP = GameSaveData.Instance.Chars[conqChar.FriendIndex].Exp;
        }
    }

    // 顯示技能頁面
    public void ShowSkillData()
    {
        // All three toggles are hidden first, so afterwards at most one is visible: the slot whose
        // number equals SelectedSkill, and only if that skill's level is above zero.
        if (activeSkill1 != null)
        {
            ((activeSkill1.transform as RectTransform).FindChild("Toggle")).gameObject.SetActive(false);
            ((activeSkill2.transform as RectTransform).FindChild("Toggle")).gameObject.SetActive(false);
            ((activeSkill3.transform as RectTransform).FindChild("Toggle")).gameObject.SetActive(false);

            // 主動技能1是否為空
            if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].ActiveSkills[0].Level == 0)
            {
                //主動技能1預設圖
                activeSkill1.sprite = activeSkillDefaultSprite;
            }
            else
            {
                //主動技能1顯示
                activeSkill1.sprite = LoadSkillImage(ConqGameCore.AllFriendInfos[curSelectedCharIndex].ActiveSkills[0].ID);
                // SelectedSkill is compared with the slot number 0, 1 or 2.
                if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].SelectedSkill == 0)
                {
                    //有選 顯示
                    ((activeSkill1.transform as RectTransform).FindChild("Toggle")).gameObject.SetActive(true);
                }
            }

            // 主動技能2是否為空
            if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].ActiveSkills[1].Level == 0)
            {
                activeSkill2.sprite = activeSkillDefaultSprite;
            }
            else
            {
                activeSkill2.sprite = LoadSkillImage(ConqGameCore.AllFriendInfos[curSelectedCharIndex].ActiveSkills[1].ID);
                if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].SelectedSkill == 1)
                {
                    ((activeSkill2.transform as RectTransform).FindChild("Toggle")).gameObject.SetActive(true);
                }
            }

            // 主動技能3是否為空
            if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].ActiveSkills[2].Level == 0)
            {
                activeSkill3.sprite = activeSkillDefaultSprite;
            }
            else
            {
                activeSkill3.sprite = LoadSkillImage(ConqGameCore.AllFriendInfos[curSelectedCharIndex].ActiveSkills[2].ID);
                if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].SelectedSkill == 2)
                {
                    ((activeSkill3.transform as RectTransform).FindChild("Toggle")).gameObject.SetActive(true);
                }
            }

        }
    }

    // 顯示裝備頁面
    public void ShowEquipedData()
    {
        // Slot codes below are 0 weapon, 1 armor, 2 first accessory and 3 second accessory. A
        // missing item or a missing image falls back to the slot's default sprite.
        if (ConqGameCore.AllFriendInfos[curSelectedCharIndex] == null) return;

        //weapon check
        if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].Weapon != null && equipWeapon != null)
            LoadItemImage(ConqGameCore.AllFriendInfos[curSelectedCharIndex].Weapon.ID, 0);
        else
            LoadDefaultImage(0);

        //armor check
        if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].Armor != null && equipArmor != null)
            LoadItemImage(ConqGameCore.AllFriendInfos[curSelectedCharIndex].Armor.ID, 1);
        else
            LoadDefaultImage(1);

        //acc1 check
        if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].Acc1 != null && equipAcc1 != null)
            LoadItemImage(ConqGameCore.AllFriendInfos[curSelectedCharIndex].Acc1.ID, 2);
        else
            LoadDefaultImage(2);

        //acc2 check
        if (ConqGameCore.AllFriendInfos[curSelectedCharIndex].Acc2 != null && equipAcc2 != null)
            LoadItemImage(ConqGameCore.AllFriendInfos[curSelectedCharIndex].Acc2.ID, 3);
        else
            LoadDefaultImage(3);
    }

    // 載入裝備空缺圖片
    void LoadDefaultImage(int equipType)
    {
        // Each branch also tests its image, so a panel lacking that slot image is skipped instead
        // of throwing.
        if (equipType == 0 && equipWeapon != null)
            equipWeapon.GetComponent<Image>().sprite = weaponDefaultSprite;
        if (equipType == 1 && equipArmor != null)
            equipArmor.GetComponent<Image>().sprite = armorDefaultSprite;
        if (equipType == 2 && equipAcc1 != null)
            equipAcc1.GetComponent<Image>().sprite = accDefaultSprite;
        if (equipType == 3 && equipAcc2 != null)
            equipAcc2.GetComponent<Image>().sprite = accDefaultSprite;
    }

    // 載入裝備圖片
    void LoadItemImage(string itemID, int equipType)
    {
        // The ID must contain at least one underscore, otherwise idParts[1] throws. For an ID
        // "A_B_C" the path becomes "Image/Item/A/B/A_B_C".
        string[] idParts = itemID.Split('_');
        string path = "Image/Item/" + idParts[0] + "/" + idParts[1] + "/" + itemID;

        // These branches do not test the image for null; ShowEquipedData checks it before calling.
        if (equipType == 0)
        {
            equipWeapon.GetComponent<Image>().sprite = Resources.Load<Sprite>(path);
        }
        if (equipType == 1)
        {
            equipArmor.GetComponent<Image>().sprite = Resources.Load<Sprite>(path);
        }
        if (equipType == 2)
        {
            equipAcc1.GetComponent<Image>().sprite = Resources.Load<Sprite>(path);
        }
        if (equipType == 3)
        {
            equipAcc2.GetComponent<Image>().sprite = Resources.Load<Sprite>(path);
        }
    }

    // 載入技能圖片
    Sprite LoadSkillImage(string skillID)
    {
        // Uses the same folder rule as item icons, but under "Image/Skill/Icons": "A_B_C" maps to
        // "Image/Skill/Icons/A/B/A_B_C".
        string[] idParts = skillID.Split('_');
        string fold = idParts[0];
        string subfold = idParts[1];
        string path = "Image/Skill/Icons/" + fold + "/" + subfold + "/" + skillID;
        return Resources.Load<Sprite>(path);
    }

    // 姓名按鈕
    public void PouplateFaces()
    {
        // Two passes share one running index. Opened, assigned characters fill the top slots and
        // opened, unassigned ones follow; characters that are not opened get no slot.
        int index = 0;
        foreach (ConqFriendViewModel character in ConqGameCore.AllFriendInfos)
        {
            if (!character.IsOpened)
                continue;
            if (!character.IsAssigned)
                continue;

            CreateHeroFaceSlot(character, index);
            ++index;
        }

        foreach (ConqFriendViewModel character in ConqGameCore.AllFriendInfos)
        {
            if (!character.IsOpened)
                continue;
            if (character.IsAssigned)
                continue;

            CreateHeroFaceSlot(character, index);
            ++index;
        }

        {
            // The group height is 150 per slot, matching the 150 step in CreateHeroFaceSlot, so
            // three slots give 450.
            RectTransform rect = heroFaceBtnGroup.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(0.0f, 150 * index);
        }
    }

    // 設定當前選擇的角色，顯示角色影像、裝備、技能、數值
    public void SetCurSelectedCharIndex(int index)
    {
        // The field is set before the refresh calls because ShowSkillData and ShowEquipedData read
        // it instead of taking the index as a parameter.
        curSelectedCharIndex = index;
        ShowCharacterDetails(index);
        ShowSkillData();
        ShowEquipedData();

        // Listeners run after all three refreshes, so they see the new index and the filled
        // fields.
        calleeWhenCharSelected.Invoke();
    }

    public void SetCurAssignedChar()
    {
        // Takes the CharIndex of the first assigned friend in list order; if none is assigned it
        // stays 0.
        int index = 0;
        foreach (ConqFriendViewModel character in ConqGameCore.AllFriendInfos)
        {
            if (character.IsAssigned)
            {
                index = character.CharIndex;
                break;
            }
        }
        curSelectedCharIndex = index;
        ShowCharacterDetails(curSelectedCharIndex);
        ShowSkillData();
        ShowEquipedData();

        calleeWhenCharSelected.Invoke();
    }

    void CreateHeroFaceSlot(ConqCharacterViewModel character, int index)
    {
        // Spawned through the Core GameKit pool as a child of the button group; the scale is then
        // reset to 1 for every slot.
        Transform instance = PoolBoss.Spawn(heroFaceBtnPrefab, this.transform.position, heroFaceBtnPrefab.localRotation, heroFaceBtnGroup);
        RectTransform instanceRect = instance.transform as RectTransform;

        instanceRect.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Slots step down 150 units from -70, so index 0 sits at -70 and index 2 at -370.
        instanceRect.anchoredPosition = new Vector3(0.0f, -70 + (-150 * index), 0.0f);

        instance.GetComponent<Image>().sprite = Resources.Load<Sprite>("CharFace/Face_" + character.ID);
        // Old listeners are removed first, because a pooled button can come back with the handler
        // of an earlier spawn, which would otherwise fire as well.
        instance.GetComponent<Button>().onClick.RemoveAllListeners();
        instance.GetComponent<Button>().onClick.AddListener(() =>
        {
            // The lambda captures the character, so a click selects by its CharIndex rather than
            // by the slot position.
            SetCurSelectedCharIndex(character.CharIndex);
        });

        // Hands the character to the button's ObservingSkillPoint component.
        instance.GetComponent<ObservingSkillPoint>().SetConqChar(character);
    }

    public void ShowCharacterDetails(int index)
    {
        // An index past the end of the list leaves every field as it was.
        if (index >= ConqGameCore.AllFriendInfos.Count)
        {
            return;
        }

        ConqGameCore.AllFriendInfos[index].EXP = ConqGameCore.AllFriendInfos[index].EXP;

        heroNameField.text = ConqGameCore.AllFriendInfos[index].Name;
        levelField.text = "LV." + ConqGameCore.AllFriendInfos[index].Level;
        hpField.text = ConqGameCore.AllFriendInfos[index].MaxHP.ToString();
        atkField.text = ConqGameCore.AllFriendInfos[index].AttackDmg.ToString();
        defField.text = ConqGameCore.AllFriendInfos[index].Def.ToString();
        // The AttackTime text is cut to its first four characters, so 1.23456 shows as "1.23";
        // shorter strings stay whole.
        AtkSpdField.text = ConqGameCore.AllFriendInfos[index].AttackTime.ToString();
        AtkSpdField.text = AtkSpdField.text.Length <= 4 ? AtkSpdField.text : AtkSpdField.text.Remove(4);
        // Chance and rate values are fractions shown as percentages without a sign: a DodgeChance
        // of 0.15 becomes "15".
        DodgeField.text = (ConqGameCore.AllFriendInfos[index].DodgeChance * 100).ToString(); 
        CritField.text = (ConqGameCore.AllFriendInfos[index].AttackCritChance * 100).ToString(); 
        SkillCritField.text = (ConqGameCore.AllFriendInfos[index].SkillCritChance * 100).ToString(); 
        SkillEffectXField.text = ConqGameCore.AllFriendInfos[index].SkillEffectX.ToString();  
        HPRegenField.text = ConqGameCore.AllFriendInfos[index].RegenHP.ToString();       
        LifeDrainField.text = (ConqGameCore.AllFriendInfos[index].LifeDrainRate  * 100).ToString();     
        ExpGainXField.text = (ConqGameCore.AllFriendInfos[index].ExpGainX * 100 ).ToString();


        // The empty branch leaves the explanation fields as they are.
        if (isExplainFieldShouldBeEmpty)
        {
        }
        else
        {
            // Both texts come from the character sheet row looked up by the character ID.
            explainNameField.text = ConqDataDB.Instance.GetCharSheetRowData(ConqGameCore.AllFriendInfos[index].ID)._name;
            explainDescriptionField.text = ConqDataDB.Instance.GetCharDescriptionLocal(ConqDataDB.Instance.GetCharSheetRowData(ConqGameCore.AllFriendInfos[index].ID));
        }

        // The previous avatar goes back to the pool before the new one spawns, so only one stands
        // at charStandingPosition.
        if (curCharAvatar != null)
        {
            PoolBoss.Despawn(curCharAvatar);
        }

        // The dummy prefab path is built from the ID: ID X loads
        // "Prefabs/Characters_Dummy/X_Dummy".
        GameObject prefab = Resources.Load<GameObject>("Prefabs/Characters_Dummy/" + ConqGameCore.AllFriendInfos[index].ID + "_Dummy");

        curCharAvatar = PoolBoss.Spawn(prefab.transform, charStandingPosition.position, prefab.transform.rotation, charStandingPosition);

        // The skill point field is optional. When it is present, its text is set at once and then
        // kept current by a subscription.
        if (skillPointField != null)
        {
            // Clearing disposes the subscription of the previously shown character, so that
            // character no longer writes its points into the shared field.
            disposables.Clear();

            skillPointField.text = ConqGameCore.AllFriendInfos[index].SkillPoint.ToString();

            // The handler reads SkillPoint again from the list through the captured index instead
            // of using the pushed value.
            ConqGameCore.AllFriendInfos[index].SkillPointProperty
                .Subscribe(skillPoint => 
                {
                    // set down new skill point value
                    skillPointField.text = ConqGameCore.AllFriendInfos[index].SkillPoint.ToString();
                })
                .AddTo(disposables)
                .DisposeWith(gameObject);
        }
    }

    /// <summary>
    /// Returns the shown avatar to the pool if there is one.
    /// </summary>
    public void CleanUp()
    {
        if (curCharAvatar != null)
        {
            PoolBoss.Despawn(curCharAvatar);
        }
    }

    /// <summary>
    /// Hides every skillRoot child, then enables one child per active skill of the character in
    /// list order. skillRoot needs at least as many children as the character has active skills.
    /// </summary>
    public void FillSkills(int index)
    {
        ConqFriendViewModel character = ConqGameCore.AllFriendInfos[index];

        foreach (Transform child in skillRoot)
        {
            child.gameObject.SetActive(false);
        }

        {
            int skillIndex = 0;
            foreach (ConqSkillViewModel skill in character.ActiveSkills)
            {
                // The skill is assigned before the child is activated. ConqSkillView.OnEnable
                // resets the toggle, cover and selection without touching the skill, while its
                // OnDisable clears it, so hidden children lose their skill.
                skillRoot.GetChild(skillIndex).GetComponent<ConqSkillView>().ConqSkill = skill;
                skillRoot.GetChild(skillIndex).gameObject.SetActive(true);
                ++skillIndex;
            }
        }
    }
}

/// <summary>
/// One skill slot. It loads its icon and name when the ID changes, shows level progress, and
/// refuses selection while the character's level is below the next unlock level.
/// </summary>
public class ConqSkillView : ConqSkillViewViewBase, UnityEngine.EventSystems.IPointerClickHandler
{
    public Image iconImage;
    public Text levelField;
    public Text skillNameField;
    public Text skillUpgradeAskField;
    public GameObject coverShadow;

    public UnityEngine.Events.UnityEvent initMode;

    public UnityEngine.Events.UnityEvent selectedMode;

    public UnityEngine.Events.UnityEvent whenUnAvailable;

    /// <summary>
    /// Set from outside; while it is null the slot ignores clicks.
    /// </summary>
    [HideInInspector]
    public ConqUpgradeView conqUpgradeView;

    /// <summary>
    /// isSelected decides whether the next click selects or upgrades. isBlockedByLevel is set by
    /// SkillNameRefresh and makes Selected(true) fail.
    /// </summary>
    bool isSelected;
    bool isBlockedByLevel = false;

    /// <summary>
    /// Resource path of the current icon, built in IDChanged.
    /// </summary>
    protected string spritePath;

    Toggle toggle;
    public int curCharLevel;

    public override void NameChanged(string value)
    {
        base.NameChanged(value);
    }

    /// <summary>
    /// Each enable starts the slot clean: toggle off, cover hidden and init mode raised. The level
    /// block is lifted last, after Selected(false) has run.
    /// </summary>
    public override void OnEnable()
    {
        base.OnEnable();
        toggle = GetComponent<Toggle>();
        if (toggle != null)
        {
            toggle.isOn = false;
        }
        UnCover();
        Selected(false);
        isBlockedByLevel = false;
    }

    public override void OnDisable()
    {
        base.OnDisable();
        // Because the skill is cleared on disable, a reused slot needs a new ConqSkill, for
        // example from FillSkills.
        ConqSkill = null;
    }

    public override void IDChanged(string value)
    {
        base.IDChanged(value);

        // A null ID stops here, leaving the icon and the name as they were.
        if (value == null)
            return;

        if (toggle != null)
            toggle.isOn = false;

        // Uses the same path rule as LoadSkillImage: "A_B_C" loads "Image/Skill/Icons/A/B/A_B_C".
        string[] idParts = value.Split('_');
        string fold = idParts[0];
        string subfold = idParts[1];
        spritePath = "Image/Skill/Icons/" + fold + "/" + subfold + "/" + value;
        iconImage.sprite = Resources.Load<Sprite>(spritePath);

        SkillNameRefresh(value);
    }

    public void SkillNameRefresh(string value)
    {
        if (skillNameField == null)
        {
            return;
        }
        
        // The branch tests ConqSkill.ID for "Active", while the sheet lookups use the value passed
        // in.
        if (ConqSkill.ID.Contains("Active"))
        {
            // active skill
            skillNameField.text = ConqDataDB.Instance.GetActiveSkillNameLocal(ConqDataDB.Instance.GetActiveSkillSheetRowData(value));

            // The block is recomputed on every refresh, and only the condition for the current
            // level applies. For example, level 1 with character level 8 and OpenLevel2 of 10
            // appends a red "Unlock 2 at lv. 10" line and blocks selection. Passive skills leave
            // the flag unchanged.
            isBlockedByLevel = false;
            if (ConqSkill.Level == 0 && conqUpgradeView.GetCurCharLevel() < ConqSkill.OpenLevel1)
            {
                skillNameField.text += "\n" + "<size=28><color=#ff0000ff>" + "Unlock 1 at lv. " + ConqSkill.OpenLevel1 + "</color></size>";
                isBlockedByLevel = true;
            }

            else if (ConqSkill.Level == 1 && conqUpgradeView.GetCurCharLevel() < ConqSkill.OpenLevel2) 
            {
                skillNameField.text += "\n" + "<size=28><color=#ff0000ff>" + "Unlock 2 at lv. " + ConqSkill.OpenLevel2 + "</color></size>";

                isBlockedByLevel = true;
            }
            else if (ConqSkill.Level == 2 && conqUpgradeView.GetCurCharLevel() < ConqSkill.OpenLevel3)
            {
                skillNameField.text += "\n" + "<size=28><color=#ff0000ff>" + "Unlock 3 at lv. " + ConqSkill.OpenLevel3 + "</color></size>";

                isBlockedByLevel = true;
            }

        }
        else
        {
            // passive skill
            skillNameField.text = ConqDataDB.Instance.GetPassiveSkillNameLocal(ConqDataDB.Instance.GetPassiveSkillSheetRowData(value));
        }
    }

    /// <summary>
    /// Shows progress as level over maximum level, for example "2/5".
    /// </summary>
    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        if (levelField != null)
        {
            levelField.text = ConqSkill.Level + "/" + ConqSkill.MaxLevel;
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

    /// <summary>
    /// The result of UpgradeSkill picks the path. False raises whenUnAvailable and shows the
    /// not-enough-skill-point text. True deselects the slot and refreshes the upgrade item list.
    /// </summary>
    public void TryUpgradeSkill()
    {
        if (!conqUpgradeView.UpgradeSkill(ConqSkill))
        {
            whenUnAvailable.Invoke();

            conqUpgradeView.ShowTextInSkillDescription(ConqDataDB.Instance.GetMenuTextLocal("Shop_NotEnoughSkillPoint"));

            return;
        }

        Selected(false);

        conqUpgradeView.ShowUpgradeItems();
    }

    /// <summary>
    /// isSelected is stored first and undone for a blocked slot. A blocked slot can still be
    /// deselected but never selected, and initMode or selectedMode fires only when the request goes
    /// through.
    /// </summary>
    public void Selected(bool value)
    {
        isSelected = value;

        if (isBlockedByLevel)
        {
            if (value == true)
            {
                whenUnAvailable.Invoke();
                isSelected = false;
                return;
            }
        }

        if (value == true)
        {
            selectedMode.Invoke();
        }
        else
        {
            initMode.Invoke();
        }

    }

    /// <summary>
    /// A click on an unselected slot passes the skill to the upgrade view as the current item; a
    /// click on a selected slot tries the upgrade.
    /// </summary>
    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (conqUpgradeView == null)
            return;

        if (isSelected == true)
        {
            TryUpgradeSkill();
        }
        else
        {
            conqUpgradeView.SetCurSelectedItem(ConqSkill);
        }
    }
}

/// <summary>
/// Marks one map stage as hidden, new or cleared from saved progress when it starts.
/// </summary>
public class ConqStageView : ConqStageViewViewBase
{
    public int myExtraIndex;
    public int myStageIndex;
    public ConqMapSpotView mySpot;

    GameObject newMark;
    GameObject challegeMark;
    GameObject clearMark;

    /// <summary>
    /// Children named NewMark, ChallegeMark and ClearMark must exist, otherwise Awake throws.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        newMark = transform.FindChild("NewMark").gameObject;
        challegeMark = transform.FindChild("ChallegeMark").gameObject;
        clearMark = transform.FindChild("ClearMark").gameObject;
    }

    /// <summary>
    /// Openness is checked once, in Start.
    /// </summary>
    public override void Start()
    {
        base.Start();

        CheckStageOpenness();
    }

    /// <summary>
    /// With MainStageCleared at 4, stages 6 and up are hidden for any object name. For Stage or
    /// Shop names, stage 5 gets the new mark and stages 1 to 4 the clear mark; stage 0 gets
    /// neither.
    /// </summary>
    void CheckStageOpenness()
    {
        if (myStageIndex > ConqGameCore.GameInfo.MainStageCleared + 1)
        {
            gameObject.SetActive(false);
            return;
        }

        // The map spot is turned on for every stage that stays visible.
        mySpot.gameObject.SetActive(true);

        if (name.StartsWith("Stage") || name.StartsWith("Shop") ) //主線關卡 || 限定商店關卡
        {
            if (myStageIndex == ConqGameCore.GameInfo.MainStageCleared + 1)
            {
                newMark.SetActive(true);
                mySpot.ShowNewMark();
            }
            else if (myStageIndex > 0 && myStageIndex <= ConqGameCore.GameInfo.MainStageCleared)
            {
                clearMark.SetActive(true);
            }
        }
        else if (name.StartsWith("Extra")) //支線關卡
        {
            // Extra stages use their own saved flag at myExtraIndex instead of the cleared count,
            // but they still hide when myStageIndex is past the next main stage.
            if (GameSaveData.Instance.ExtraStageCleared[myExtraIndex])
            {
                clearMark.SetActive(true);
            }
            else
            {
                newMark.SetActive(true);
                mySpot.ShowNewMark();
            }
        }
    }
}

public class ConqStartRootView : ConqStartRootViewViewBase
{

}

public class ConqStartUIRootView : ConqStartUIRootViewViewBase
{
    /// <summary>
    /// Forwards to ExecuteToMain of the base view so a UI event can call it.
    /// </summary>
    public void GoMainScene()
    {
        ExecuteToMain();
    }

}

/// <summary>
/// Stage pop-up that fills the title and descriptions for the target stage and picks normal or
/// challenge text.
/// </summary>
public class ConqStoryStageView : ConqStoryStageViewViewBase
{
    ConqMainUIRootView uiRoot;
    public Text newsTitle;
    public Text newsDescription;
    public Text battleTypeDescription;

    public Toggle challengeModeToggle;

    public GameObject challengeModeLock;

    string stageName;

    public override void Awake()
    {
        base.Awake();
        newsTitle = transform.FindChild("Text_Title").GetComponent<Text>();
        newsDescription = transform.FindChild("Text_StoryDescription").GetComponent<Text>();
        challengeModeToggle = transform.FindChild("Toggle_Challenge").GetComponent<Toggle>();
        challengeModeLock = transform.FindChild("Image_ChallengeModeLock").gameObject;

        battleTypeDescription = transform.FindChild("Text_Description_BattleType").GetComponent<Text>();

        // The stage name is the third underscore-separated part of the object name, so
        // "A_B_Stage3" gives "Stage3"; a name with fewer parts throws.
        stageName = name.Split('_')[2];
        // Needs an object named MapRoot that holds ConqMainUIRootView.
        uiRoot = GameObject.Find("MapRoot").GetComponent<ConqMainUIRootView>();

        // The pop-up tween activates the object before it pops up and deactivates it once done.
        GetComponent<PopUpTween>().beforePopUpDele.AddListener(() =>
        {
            gameObject.SetActive(true);
        });

        GetComponent<PopUpTween>().afterPopUpDoneDele.AddListener(() =>
        {
            gameObject.SetActive(false);
        });


        // Only main stages show the challenge toggle here; SetTargetStageName sets it again on
        // each enable.
        if (stageName.StartsWith("Stage"))
        {
            challengeModeToggle.gameObject.SetActive(true);
        }
        else
        {
            challengeModeToggle.gameObject.SetActive(false);
        }

        // Because the panel starts inactive, OnEnable, and with it SetTargetStageName, runs each
        // time the tween shows it.
        gameObject.SetActive(false);
    }

    public override void OnEnable()
    {
        base.OnEnable();
        SetTargetStageName(stageName);
    }

    public void SetTargetStageName(string stageName)
    {
        // The target name is written to the shared root first, because both panel methods read it
        // back from there.
        uiRoot.ConqMainUIRoot.TargetStageName = stageName;

        int stageIndex = 0;

        if (stageName.StartsWith("Stage"))
        {
            // Splitting on 'e' keeps the digits after "Stage": "Stage12" gives "Stag" and "12", so
            // 12.
            stageIndex = int.Parse(stageName.Split('e')[1]);
            challengeModeLock.SetActive(true);
            challengeModeToggle.gameObject.SetActive(true);
        }
        else
        {
            challengeModeToggle.isOn = false;
            challengeModeLock.SetActive(false);
            challengeModeToggle.gameObject.SetActive(false);
            ToNormalPanel();
            return;
        }

        // A cleared main stage unlocks challenge mode and opens on the challenge text; an
        // uncleared one turns the toggle off and shows normal text. With MainStageCleared at 5,
        // "Stage5" opens challenge and "Stage6" opens normal.
        if (stageIndex <= ConqGameCore.GameInfo.MainStageCleared)
        {
            challengeModeLock.SetActive(false);
            ToChallengePanel();
            return;
        }
        else
        {
            challengeModeToggle.isOn = false;
            ToNormalPanel();
            return;
        }
    }
    
    public void ToChallengePanel()
    {
        // Both panel methods do nothing while the object is inactive, so a call on a hidden pop-up
        // leaves the texts and the flag unchanged.
        if (!gameObject.activeSelf)
            return;

        // The story text comes from a shared row named by challenge type, so type 2 reads row
        // "Challenge2". The title and battle type still come from the stage's own row.
        int challengeType = ConqDataDB.Instance.GetStageSheetRow(uiRoot.ConqMainUIRoot.TargetStageName)._challengetype;
        newsTitle.text = ConqDataDB.Instance.GetStageSheetRow(uiRoot.ConqMainUIRoot.TargetStageName)._title;
        newsDescription.text = ConqDataDB.Instance.GetStageDescriptionLocal(ConqDataDB.Instance.GetStageSheetRow("Challenge" + challengeType.ToString()));
        battleTypeDescription.text = ConqDataDB.Instance.GetBattleTypeDescriptionLocal(ConqDataDB.Instance.GetStageSheetRow(uiRoot.ConqMainUIRoot.TargetStageName));

        // IsChallengeMode is a global flag on ConqDataDB, so the last panel method that ran
        // decides the mode for whatever reads it next.
        ConqDataDB.Instance.IsChallengeMode = true;
    }

    public void ToNormalPanel()
    {
        if (!gameObject.activeSelf)
            return;

        newsTitle.text = ConqDataDB.Instance.GetStageSheetRow(uiRoot.ConqMainUIRoot.TargetStageName)._title;
        newsDescription.text = ConqDataDB.Instance.GetStageDescriptionLocal(ConqDataDB.Instance.GetStageSheetRow(uiRoot.ConqMainUIRoot.TargetStageName));
        battleTypeDescription.text = ConqDataDB.Instance.GetBattleTypeDescriptionLocal(ConqDataDB.Instance.GetStageSheetRow(uiRoot.ConqMainUIRoot.TargetStageName));

        ConqDataDB.Instance.IsChallengeMode = false;

    }
}
