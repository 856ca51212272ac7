/*
 * The paladin's Skill3 coroutine plays its animation and, after half a second, turns to the first
 * other player in FindAllPlayersByOrder's list for his position and heals that player. After
 * another half second, AfterSkillAction hands control back.
 */
using UnityEngine;
using System.Collections;
using DarkTonic.CoreGameKit;
using System.Linq;

public partial class ConqPaladinBehavior
{
    /// <summary>
    /// Holy Word: heals the nearest living ally (not the paladin himself) by attack ×
    /// (1 + sheet heal + level bonus) × SkillEffectX.
    /// </summary>
    IEnumerator Skill3Action()
    {
        this.animator.Play("Skill3", 0, 0);

        yield return new WaitForSeconds(0.5f);

        ConqCharacterViewModel nearestFriend = this.levelRootView.FindAllPlayersByOrder(this.ConqCharacter.AvatarPosition)
            .FirstOrDefault(player => player != this.ConqCharacter);
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(this.ConqCharacter.ActiveSkills[2].ID);

        // When the paladin is the only player, FirstOrDefault gives null and nothing is healed,
        // but both waits and AfterSkillAction still run.
        if (nearestFriend != null)
        {
            LookAt(nearestFriend.AvatarPosition);
            PoolBoss.SpawnInPool(this.healHitPrefab, nearestFriend.AvatarPosition, this.healHitPrefab.rotation);
            nearestFriend.Controller.ExecuteCommand(nearestFriend.TakeHeal, (int)(this.ConqCharacter.AttackDmg * (1f + activeSkillData._healx + GetLvAdv(2)) * this.ConqCharacter.SkillEffectX));
        }

        yield return new WaitForSeconds(0.5f);
        this.AfterSkillAction();
    }
}
