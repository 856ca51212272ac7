/*
 * Chooses a target by lowest HP percentage. A Player-tagged character gets the weakest living
 * player. An Enemy-tagged character gets the weakest living on-screen enemy. Any other tag gets
 * null.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Linq;
using DarkTonic.CoreGameKit;

public class ConqWeakestAllyTargetting : ConqTargetting
{
	public override ConqCharacterViewModel FindTarget(Vector3 pos)
	{
		if (ConqCharacter.Tag.Equals("Player"))
		{
			// Sorts by HP percent, lowest first: 50 of 200 (25%) is picked before 30 of 100 (30%).
			return levelRootView.ConqGameCore.Players.Where(player => !player.IsDead).OrderBy(player => ((float)player.HP / player.MaxHP) * 100).FirstOrDefault();
		}

		if (ConqCharacter.Tag.Equals("Enemy"))
		{
			var weakestEnemy = levelRootView.ConqGameCore.Enemys.Where(enemy => enemy.IsOnScreen && !enemy.IsDead).OrderBy(enemy => ((float)enemy.HP / enemy.MaxHP) * 100).FirstOrDefault();
			if (weakestEnemy == null)
				return null;
			// An enemy at full HP gives null, so a group with no damaged enemy yields no target.
			return weakestEnemy.HP != weakestEnemy.MaxHP ? weakestEnemy : null;
		}
		return null;
	}

}
