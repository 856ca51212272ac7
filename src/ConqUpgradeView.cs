/*
 * Shows and edits the skills of the character selected in conqShowCharDetailView. It reads that
 * character from ConqGameCore.AllCharacterInfos. Each active skill and then each passive skill
 * gets a pooled slot item, stacked in a column and cached in upgradeSlots so later refreshes can
 * rebind them without spawning again. Selecting a passive skill previews the stats at one more
 * level: a scratch character, tempChar, is filled from the real one, and each stat text is colored
 * by whether it would rise or fall. Upgrades, resets and main-skill choices change the character's
 * data and then call the matching save executes.
 */
using System.Collections.Generic;
using UnityEngine;
using UniLinq; 
using UniRx;
using UnityEngine.UI;

using DarkTonic.CoreGameKit;
using DG.Tweening;
using UnityEngine.EventSystems;


public class ConqUpgradeView : ConqUpgradeViewViewBase { 
    public ConqShowCharDetailView conqShowCharDetailView; 
    public Text explainNameField, explainField; 
    public Transform skillItemRoot;
    public Transform skillItemSlotPrefab;
    public Text hpText, atkText, defText, atkSpdText, dodgeText, critText,
        skillCritText, SkillEffectText, hPRegenText, lifeDrainText, expGainXText;
    public AudioClip upgradeDoneSound; 
    private AudioSource audioSource;
    
    /// <summary>
    /// Scratch copy of the selected character, created on the first passive-skill preview and
    /// reused after that. Its stats are compared against the real character's. While it is null,
    /// ClearTempChar does nothing and the stat texts are not written.
    /// </summary>
    private ConqFriendViewModel tempChar;
    public PopUpTween resetPopUp;
    public Text resetPriceText; 
    public GameObject resetNotEnoughtMoney;
    public Text resetGoldText;
    public PunchTweenX resetPunch; 
    public AudioClip buySellSound;
    
    /// <summary>
    /// Slot views cached by position: active skills first, then passive skills. Awake allocates 12
    /// entries, so a character's active plus passive skill count must stay at or below 12.
    /// </summary>
    private ConqSkillView[] upgradeSlots;
    
    private bool isActiveMode = true; 

    public override void Awake()
    {
        base.Awake();
        
        audioSource = GetComponent<AudioSource>();

        upgradeSlots = new ConqSkillView[12];

    }

    /// <summary>
    /// Both mode setters rebuild the skill list through FillSkillGroup.
    /// </summary>
    public void SetActiveMode()
    {
        isActiveMode = true;
        FillSkillGroup();
    }
    public void SetPassiveMode()
    {
        isActiveMode = false;
        FillSkillGroup();
    }

    /// <summary>
    /// The reset price is the character level times 10; for example, level 7 shows "70G". The gold
    /// text here has no "G" suffix.
    /// </summary>
    public void SetResetPrice()
    {
       var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

        resetPriceText.text = (curChar.Level * 10).ToString() + "G";
        resetGoldText.text = ConqGameCore.Gold.ToString();
    }

    /// <summary>
    /// Refuses the reset only when the price is higher than the gold held. With exactly enough
    /// (level 5, 50 gold) it goes through and leaves 0 gold. On refusal nothing changes; it only
    /// shows the message and plays the punch. On success every skill level drops to 0, gold and
    /// upgrades are saved, the list is rebuilt, and the popup closes.
    /// </summary>
    public void ResetSkills()
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];
        if(curChar.Level * 10 > ConqGameCore.Gold)
        {
            resetNotEnoughtMoney.SetActive(true);
            resetPunch.Play();
            return;
        }

        foreach(var activeSkill in curChar.ActiveSkills)
        {
            activeSkill.Level = 0;
        }
        foreach(var passiveSkill in curChar.PassiveSkills)
        {
            passiveSkill.Level = 0;
        }

        curChar.EXP = curChar.EXP;
        audioSource.PlayOneShot(buySellSound);
        ConqGameCore.Gold = ConqGameCore.Gold - curChar.Level * 10;
        resetGoldText.text = ConqGameCore.Gold.ToString() + "G";
        ExecuteSaveGold();
        ExecuteSaveUpgrade();
        ShowUpgradeItems();
        resetPopUp.PopUpDone();
    }


    /// <summary>
    /// The choice is stored on the character and also in save data. The save data is indexed by the
    /// character's CharIndex, not by the selected-list index.
    /// </summary>
    public void SetMainSkill(int i)
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView
            .curSelectedCharIndex];

        curChar.SelectedSkill = i;
        GameSaveData.Instance.SkillSelect[curChar.CharIndex] = i;
        ExecuteSaveSkillSelected();
    }

    /// <summary>
    /// Reads the main-skill choice from save data, not from curChar.SelectedSkill.
    /// </summary>
    public int GetMainSkillSelectedNum()
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView
            .curSelectedCharIndex];

        return GameSaveData.Instance.SkillSelect[curChar.CharIndex];
    }

    public string GetSkillID(int index)
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView
            .curSelectedCharIndex];

        return curChar.ActiveSkills[index].ID;
    }


    /// <summary>
    /// A main skill counts as opened once its level is at least 1.
    /// </summary>
    public bool IsMainSkilOpend(int index)
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView
            .curSelectedCharIndex];

        return curChar.ActiveSkills[index].Level >= 1;
    }


    /// <summary>
    /// A null first slot means the list was never populated, so the items are spawned. Otherwise
    /// the existing slot views are rebound to the current character. That reuse assumes the new
    /// character has no more skills than were spawned; if the count can differ, use
    /// ForceShowUpgradeItems.
    /// </summary>
    public void ShowUpgradeItems()
    {
        if (upgradeSlots[0] == null)
        {
            ClearUpgradeItemView();
            ClearTempChar();
            UnCoverAllSkillItems(); 
            PopulateUpgradeItemsToChildTransform();
        }
        else
        {
            ClearTempChar();
            UnCoverAllSkillItems();
            RefreshUpgradeItems();
        }
    }

    /// <summary>
    /// Always despawns and respawns the slots, whatever is already cached in upgradeSlots.
    /// </summary>
    public void ForceShowUpgradeItems()
    {
        ClearUpgradeItemView();
        ClearTempChar();
        UnCoverAllSkillItems();
        PopulateUpgradeItemsToChildTransform();
    }

    /// <summary>
    /// Despawns every spawned copy of the prefab that the first child came from. An empty root is
    /// skipped, because GetChild(0) would throw there.
    /// </summary>
    public void ClearUpgradeItemView()
    {
        if (skillItemRoot.childCount <= 0)
            return;
        PoolBoss.DespawnAllOfPrefab(skillItemRoot.GetChild(0));
    }



    public int GetCurCharLevel()
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView
            .curSelectedCharIndex];

        return curChar.Level;
    }

    /// <summary>
    /// Walks the active list and then the passive list in the same order
    /// PopulateUpgradeItemsToChildTransform used, so each index lands on the slot built for that
    /// position.
    /// </summary>
    public void RefreshUpgradeItems()
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView
            .curSelectedCharIndex];

        int index = 0;
        foreach (var activeSkill in curChar.ActiveSkills)
        {
            upgradeSlots[index].ConqSkill = activeSkill;
            upgradeSlots[index].SkillNameRefresh(activeSkill.ID); 
            index++;
        }
        foreach (var passiveSkill in curChar.PassiveSkills)
        {
            upgradeSlots[index].ConqSkill = passiveSkill;
            upgradeSlots[index].SkillNameRefresh(passiveSkill.ID);
            index++;
        }
    }



    /// <summary>
    /// Spawns one pooled slot per skill under skillItemRoot and links each slot back to this view.
    /// The slots are stored in upgradeSlots by running index.
    /// </summary>
    public void PopulateUpgradeItemsToChildTransform()
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];
        int index = 0;

        foreach (var activeSkill in curChar.ActiveSkills)
        {
            var child = PoolBoss.Spawn(skillItemSlotPrefab, this.transform.position,
              skillItemSlotPrefab.localRotation, skillItemRoot);
           RectTransform childRect = child.transform as RectTransform; 
           // The scale is forced to 1 and the position is then set by anchoredPosition, so the
           // spawn position passed above has no lasting effect.
           childRect.localScale = new Vector3(1, 1, 1);
           // Rows are 110 units apart, starting 55 down: index 0 sits at -55 and index 2 at -275.
           childRect.anchoredPosition = new Vector3(0, -55+-110*index, 0); 
           child.GetComponent<ConqSkillView>().ConqSkill = activeSkill;
           child.GetComponent<ConqSkillView>().conqUpgradeView = this; 
            upgradeSlots[index] = child.GetComponent<ConqSkillView>();
            index++;
        }

        foreach (var passiveSkill in curChar.PassiveSkills)
        {
            var child =  PoolBoss.Spawn(skillItemSlotPrefab, this.transform.position,
              skillItemSlotPrefab.localRotation, skillItemRoot);
            RectTransform childRect = child.transform as RectTransform;
            childRect.localScale = new Vector3(1, 1, 1);
            childRect.anchoredPosition = new Vector3(0, -55+-110*index, 0);

            child.GetComponent<ConqSkillView>().ConqSkill = passiveSkill;
            child.GetComponent<ConqSkillView>().conqUpgradeView = this;

            upgradeSlots[index] = child.GetComponent<ConqSkillView>();

            
            index++;
        }


        //Adjust panel's size 
        var skillItemRootRect = skillItemRoot.GetComponent<RectTransform>();
        // The content height matches the row count. For example, 3 active and 2 passive skills
        // give a height of 550, which fits rows centred from -55 to -495.
        skillItemRootRect.sizeDelta = new Vector2(0,110*(curChar.ActiveSkills.Count + curChar.PassiveSkills.Count));
    }

    /// <summary>
    /// First every slot is covered and deselected. A second pass then uncovers and selects the
    /// slots whose skill equals the chosen one, so the result does not depend on child order.
    /// </summary>
    public void SetCurSelectedItem(ConqSkillViewModel skill)
    {
        ShowSkillDescription(skill);
        ShowEquipedData(skill);

        foreach(Transform child in skillItemRoot.transform)
        {
            child.GetComponent<ConqSkillView>().CoverUp();
            child.GetComponent<ConqSkillView>().Selected(false); 
        }
        foreach(Transform child in skillItemRoot.transform)
        {
            if(child.GetComponent<ConqSkillView>().ConqSkill.Equals(skill))
            {
                child.GetComponent<ConqSkillView>().UnCover(); 
                child.GetComponent<ConqSkillView>().Selected(true);
            }
        } 
    }

    /// <summary>
    /// Every child of skillItemRoot is expected to carry a ConqSkillView.
    /// </summary>
    public void UnCoverAllSkillItems()
    {
        
         foreach(Transform child in skillItemRoot.transform)
         {
             child.GetComponent<ConqSkillView>().UnCover();
             child.GetComponent<ConqSkillView>().Selected(false); 
         } 
    }
     

    public void FillSkillGroup()
    { 
        ShowUpgradeItems();
    }

    /// <summary>
    /// Needs at least one skill point; no point is spent here. IDs containing "Active" go to the
    /// active list and all others to the passive list. The item must be in the current character's
    /// list, because IndexOf returns -1 otherwise.
    /// </summary>
    public bool UpgradeSkill(ConqSkillViewModel item)
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

        if (curChar.SkillPoint <= 0)
        {
            return false;
        }

        if (item.ID.Contains("Active"))
        {
            return UpgradeActiveSkill(curChar.ActiveSkills.IndexOf(item));
        }
        else
        {
            return UpgradePassiveSkill(curChar.PassiveSkills.IndexOf(item));
        }
    }

    /// <summary>
    /// Returns false at max level. From levels 1, 2 and 3 the character level must reach
    /// OpenLevel1, OpenLevel2 or OpenLevel3 respectively. Level 0 has no character-level gate. For
    /// example, a skill at level 2 with OpenLevel2 15 on a level-12 character is refused.
    /// </summary>
    public bool UpgradeActiveSkill(int index)
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];



        if (curChar.ActiveSkills[index].Level >= curChar.ActiveSkills[index].MaxLevel)
        {
            return false;
        }



        if (curChar.ActiveSkills[index].Level == 1 && curChar.Level < curChar.ActiveSkills[index].OpenLevel1)
        {
            return false;
        }
        if (curChar.ActiveSkills[index].Level == 2 && curChar.Level < curChar.ActiveSkills[index].OpenLevel2)
        {
            return false;
        }
        if (curChar.ActiveSkills[index].Level == 3 && curChar.Level < curChar.ActiveSkills[index].OpenLevel3)
        {
            return false;
        }

        // After the level rises, EXP is reassigned to itself. The same step follows every level
        // change in this class, before stats are read or saved.
        curChar.ActiveSkills[index].Level += 1;
        curChar.EXP = curChar.EXP;

        ExecuteSaveUpgrade();

        UnCoverAllSkillItems();
        GetComponent<AudioSource>().PlayOneShot(upgradeDoneSound);
        // Unlike the passive path, this one also uncovers the slots and refreshes the detail
        // view's skill data.
        conqShowCharDetailView.ShowSkillData(); 
        
        return true;
    }

    /// <summary>
    /// Passive skills only check the max level; there is no character-level gate.
    /// </summary>
    public bool UpgradePassiveSkill(int index)
    {
        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

        if (curChar.PassiveSkills[index].Level >= curChar.PassiveSkills[index].MaxLevel)
        {
            return false;
        }

        curChar.PassiveSkills[index].Level += 1;
        curChar.EXP = curChar.EXP;

        ExecuteSaveUpgrade();
        audioSource.PlayOneShot(upgradeDoneSound);
        return true;
    }


    /// <summary>
    /// The same "Active" substring test as UpgradeSkill picks the sheet used for the localized name
    /// and description.
    /// </summary>
    private void ShowSkillDescription(ConqSkillViewModel skill)
    {
        if (skill.ID.Contains("Active"))
        {
            explainNameField.text = ConqDataDB.Instance.GetActiveSkillNameLocal(
                ConqDataDB.Instance.GetActiveSkillSheetRowData(skill.ID));

            explainField.text = ConqDataDB.Instance.GetActiveSkillDescriptionLocal(
                ConqDataDB.Instance.GetActiveSkillSheetRowData(skill.ID));
        }
        else
        {
            explainNameField.text = ConqDataDB.Instance.GetPassiveSkillNameLocal(
                ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID));

            explainField.text = ConqDataDB.Instance.GetPassiveSkillDescriptionLocal(
                ConqDataDB.Instance.GetPassiveSkillSheetRowData(skill.ID));
        }

    }
	
	/// <summary>
	/// Fills both explanation fields from localized menu texts, replacing any skill description.
	/// </summary>
	public void ShowDefaultText()
    {
        explainNameField.text = ConqDataDB.Instance.GetMenuTextLocal("Upgrade"); 
        explainField.text = ConqDataDB.Instance.GetMenuTextLocal("Upgrade_Default");
    }

    public void ShowTextInSkillDescription(string text)
    {
        explainField.text = text;
    }

    /// <summary>
    /// Only passive IDs get a preview; for other skills the stat texts keep what they showed. The
    /// character data is copied in and the passive list refilled from curChar. The selected skill
    /// is raised by one and EXP reassigned, so the stats read below are those at the next level.
    /// The skill must be in curChar's passive list, or FirstOrDefault yields null.
    /// </summary>
    private void ShowEquipedData(ConqSkillViewModel skill)
    {
        if (!skill.ID.Contains("Passive")) return;

        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];

        if (tempChar == null)
            tempChar = new ConqFriendController().CreateConqFriend();  


        ClearTempChar();

        tempChar.ID = curChar.ID;
        tempChar.EXP = curChar.EXP; 
        tempChar.Weapon = curChar.Weapon;
        tempChar.Armor = curChar.Armor;
        tempChar.Acc1 = curChar.Acc1;
        tempChar.Acc2 = curChar.Acc2;
        tempChar.PassiveSkills.Clear();
        tempChar.PassiveSkills.AddRange(curChar.PassiveSkills.AsEnumerable());

        var tempSkill = tempChar.PassiveSkills.FirstOrDefault(
            passiveSkill => passiveSkill.ID == skill.ID);
        tempSkill.Level += 1;
        tempChar.EXP = curChar.EXP;

        // Each stat is green if the preview is higher, dark red if lower, and black if equal.
        if (tempChar.MaxHP > curChar.MaxHP)
        {
            hpText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.MaxHP < curChar.MaxHP)
        {
            hpText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            hpText.color = Color.black;
        }

        if (tempChar.AttackDmg > curChar.AttackDmg)
        {
            atkText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.AttackDmg < curChar.AttackDmg)
        {
            atkText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            atkText.color = Color.black;
        }

        if (tempChar.Def > curChar.Def)
        {
            defText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.Def < curChar.Def)
        {
            defText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            defText.color = Color.black;
        }



        // For attack time the test is reversed: a shorter time counts as an improvement and shows
        // green.
        if (tempChar.AttackTime < curChar.AttackTime)
        {
            atkSpdText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.AttackTime > curChar.AttackTime)
        {
            atkSpdText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            atkSpdText.color = Color.black;
        }

        if (tempChar.DodgeChance > curChar.DodgeChance)
        {
            dodgeText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.DodgeChance < curChar.DodgeChance)
        {
            dodgeText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            dodgeText.color = Color.black;
        }

        if (tempChar.AttackCritChance > curChar.AttackCritChance)
        {
            critText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.AttackCritChance < curChar.AttackCritChance)
        {
            critText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            critText.color = Color.black;
        }
         
        if (tempChar.SkillCritChance > curChar.SkillCritChance)
        {
            skillCritText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.SkillCritChance < curChar.SkillCritChance)
        {
            skillCritText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            skillCritText.color = Color.black;
        }

        if (tempChar.SkillEffectX > curChar.SkillEffectX)
        {
            SkillEffectText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.SkillEffectX < curChar.SkillEffectX)
        {
            SkillEffectText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            SkillEffectText.color = Color.black;
        }

        if (tempChar.RegenHP > curChar.RegenHP)
        {
            hPRegenText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.RegenHP < curChar.RegenHP)
        {
            hPRegenText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            hPRegenText.color = Color.black;
        }

        if (tempChar.LifeDrainRate > curChar.LifeDrainRate)
        {
            lifeDrainText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.LifeDrainRate < curChar.LifeDrainRate)
        {
            lifeDrainText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            lifeDrainText.color = Color.black;
        }

        if (tempChar.ExpGainX > curChar.ExpGainX)
        {
            expGainXText.color = new Color(0.31f, 0.47f, 0.08f);
        }
        else if (tempChar.ExpGainX < curChar.ExpGainX)
        {
            expGainXText.color = new Color(0.68f, 0, 0);
        }
        else
        {
            expGainXText.color = Color.black;
        }

        hpText.text = tempChar.MaxHP.ToString();
        atkText.text = (tempChar.AttackDmg).ToString();
        defText.text = (tempChar.Def).ToString();
        atkSpdText.text = (tempChar.AttackTime).ToString();
        // Cuts the attack-time text to 4 characters; for example, "1.23456" becomes "1.23" and
        // "12.345" becomes "12.3".
        atkSpdText.text = atkSpdText.text.Length <= 4 ? 
            atkSpdText.text : atkSpdText.text.Remove(4);

        // Chance and rate stats are shown as percentages; for example, 0.05 is displayed as 5.
        dodgeText.text = (tempChar.DodgeChance*100).ToString();
        critText.text = (tempChar.AttackCritChance*100).ToString();
        skillCritText.text = (tempChar.SkillCritChance*100).ToString();
        SkillEffectText.text = tempChar.SkillEffectX.ToString();
        hPRegenText.text = tempChar.RegenHP.ToString();
        lifeDrainText.text = (tempChar.LifeDrainRate*100).ToString();
        expGainXText.text = (tempChar.ExpGainX*100).ToString();

        // Compare 끝나고 템프 캐릭터는 원상복구 
        tempSkill = tempChar.PassiveSkills.FirstOrDefault(
            passiveSkill => passiveSkill.ID == skill.ID);
        tempSkill.Level -= 1;
    }

    /// <summary>
    /// Resyncs tempChar with the selected character and shows its unmodified stats. All colors are
    /// black except the skill effect text, which is blue. Both ShowUpgradeItems paths call this, so
    /// the stat panel follows the current character once a preview has created tempChar.
    /// </summary>
    private void ClearTempChar()
    {
        if (tempChar == null)
            return;

        var curChar = ConqGameCore.AllCharacterInfos[conqShowCharDetailView.curSelectedCharIndex];
   
        tempChar.ID = curChar.ID;
        tempChar.EXP = curChar.EXP;
        tempChar.Weapon = curChar.Weapon;
        tempChar.Armor = curChar.Armor;
        tempChar.Acc1 = curChar.Acc1;
        tempChar.Acc2 = curChar.Acc2;
        tempChar.PassiveSkills.Clear();
        tempChar.PassiveSkills.AddRange(curChar.PassiveSkills.AsEnumerable());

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

        hpText.text = tempChar.MaxHP.ToString();
        atkText.text = (tempChar.AttackDmg).ToString();
        defText.text = (tempChar.Def).ToString();
        atkSpdText.text = (tempChar.AttackTime).ToString();
        atkSpdText.text = atkSpdText.text.Length <= 4 ?
            atkSpdText.text : atkSpdText.text.Remove(4);

        dodgeText.text = (tempChar.DodgeChance*100).ToString();
        critText.text = (tempChar.AttackCritChance*100).ToString();
        skillCritText.text = (tempChar.SkillCritChance*100).ToString();
        SkillEffectText.text = tempChar.SkillEffectX.ToString();
        hPRegenText.text = tempChar.RegenHP.ToString();
        lifeDrainText.text = (tempChar.LifeDrainRate*100).ToString();
        expGainXText.text = (tempChar.ExpGainX*100).ToString();
    }
}
