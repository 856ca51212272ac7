using UnityEngine;
using UnityEngine.Events;
using System;
using System.Linq;
using DarkTonic.CoreGameKit;

public class ConqWeakestFirstTargetting : ConqTargetting 
{
	public override ConqCharacterViewModel FindTarget(Vector3 pos)
	{
        if (ConqCharacter.Tag.Equals("Enemy"))
        {
			// Unlike the ally search, this sorts by MaxHP, not current HP, and only counts friends
			// inside SpotRange.
			return levelRootView.ConqGameCore.Friends.Where(friend => friend.IsOnScreen 
				&& !friend.IsDead && Vector3.Distance(pos, friend.AvatarPosition) < ConqCharacter.SpotRange).OrderBy(friend => friend.MaxHP).FirstOrDefault();
        }
		if (ConqCharacter.Tag.Equals("Player"))
		{
			// This branch does not check IsOnScreen, so an off-screen enemy with the lowest HP
			// can still be picked.
			return levelRootView.ConqGameCore.Enemys.Where(enemy => !enemy.IsDead).OrderBy(enemy => enemy.HP).FirstOrDefault();
		}
		
		return null;
	}

}
