/*
 * Picks an attack target by distance. Enemy-tagged characters take the nearest living on-screen
 * player, player-tagged ones use FindCloestEnemy, and any other tag gets null.
 */
using UnityEngine;
using UniLinq;
using DarkTonic.CoreGameKit;


/// <summary>
/// 距离最近的攻击目标
/// </summary>
public class ConqCloestFirstTargetting : ConqTargetting {

    public override ConqCharacterViewModel FindTarget(Vector3 pos) {
        if (ConqCharacter.Tag.Equals("Enemy")) {
            return levelRootView.ConqGameCore.Players.Where(friend => friend.IsOnScreen && !friend.IsDead).OrderBy(player => Vector3.Distance (player.AvatarPosition, pos)).FirstOrDefault ();
        } else if (ConqCharacter.Tag.Equals("Player")) {
            return levelRootView.FindCloestEnemy (pos);
        }
        return null;
    }
}
