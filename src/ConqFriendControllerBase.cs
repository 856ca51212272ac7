/*
 * Friend controller base. CreateEmpty makes a ConqFriendViewModel bound to this controller, and
 * CreateConqFriend casts whatever Create returns. Initialize runs the AI character setup before
 * the abstract InitializeConqFriend hook. The friend commands below are empty virtuals for
 * subclasses to fill in.
 */
using UnityEngine;

public abstract class ConqFriendControllerBase : ConqAICharacterController
{

    public abstract void InitializeConqFriend(ConqFriendViewModel conqFriend); 

	protected ConqFriendControllerBase()
	{
	}

    public override ViewModel CreateEmpty()
    {
        return new ConqFriendViewModel( this, true );
    }
    
    public virtual ConqFriendViewModel CreateConqFriend()
    {
        return (ConqFriendViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        base.Initialize( viewModel );
        InitializeConqFriend( (ConqFriendViewModel)viewModel );
    }

    public virtual void EnemyOnScreen(ConqFriendViewModel conqFriend){}
    public virtual void EnemyOffScreen(ConqFriendViewModel conqFriend){}
    /// <summary>
    /// MoveTo takes a Vector3 destination and AttackVictimNow takes the target character; the other
    /// handlers take only the friend.
    /// </summary>
    public virtual void MoveTo(ConqFriendViewModel conqFriend, Vector3 arg){}
    public virtual void AttackVictimNow(ConqFriendViewModel conqFriend, ConqCharacterViewModel arg){}
    public virtual void ShowAttackRange(ConqFriendViewModel conqFriend){}
    public virtual void HideAttackRange(ConqFriendViewModel conqFriend){}
}
