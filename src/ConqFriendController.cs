using UnityEngine;

public class ConqFriendController : ConqFriendControllerBase
{
	public ConqFriendController() : base()
	{
	}
	

	public override void InitializeConqFriend(ConqFriendViewModel conqFriend)
	{
		//Set data or call methods on the friend view model and/or properties.
		//ConqFriendControllerBase is the source code for base methods.
	}

	public override void EnemyOnScreen(ConqFriendViewModel conqFriend)
	{
	}

	public override void EnemyOffScreen(ConqFriendViewModel conqFriend)
	{
	}

	/// <summary>
	/// An explicit move turns off auto targeting and drops the current victim. The last victim
	/// stays in PrevVictim, and an earlier one is kept when there is no current victim.
	/// </summary>
	public override void MoveTo (ConqFriendViewModel conqFriend, UnityEngine.Vector3 arg)
	{
		conqFriend.TargetPosition = arg;
		conqFriend.AutoTargettingOn = false;
		if(conqFriend.Victim != null)
			conqFriend.PrevVictim = conqFriend.Victim;
		else
			conqFriend.PrevVictim = conqFriend.PrevVictim;
		conqFriend.Victim = null;
	}

	/// <summary>
	/// An explicit attack turns off auto targeting and records the target as both the current and
	/// previous victim.
	/// </summary>
	public override void AttackVictimNow (ConqFriendViewModel conqFriend, ConqCharacterViewModel arg)
	{
		conqFriend.AutoTargettingOn = false;
		conqFriend.Victim = arg;
		conqFriend.PrevVictim = arg;
	}
}
