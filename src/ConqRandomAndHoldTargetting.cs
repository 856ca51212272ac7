/*
 * Keeps attacking the previous victim while it lives. Otherwise it picks a random living friend,
 * or returns null when none is alive. The int Random.Range excludes its upper bound, so every
 * index is a valid pick.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

public class ConqRandomAndHoldTargetting : ConqTargetting
{
    public override ConqCharacterViewModel FindTarget(Vector3 pos)
    {
        if (ConqCharacter.PrevVictim == null || ConqCharacter.PrevVictim.IsDead)
        {
            List<ConqFriendViewModel> friends = levelRootView.ConqGameCore.Friends.Where(friend => {
                return friend.IsDead == false;
            }).ToList();
            if (friends.Count == 0)
            {
                return null;
            }
            return friends[UnityEngine.Random.Range(0, friends.Count)];
        }
        return ConqCharacter.PrevVictim;
    }
}
