/*
 * Binds a view to a ConqFriendViewModel, resolving ConqFriendController to create it, and adds
 * three friend-only fields and six commands on top of the AI character view. InitializeViewModel
 * runs the character copy first, then sets the friend fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqFriendViewBase : ConqAICharacterViewBase
{
	#region AUTO-GENERATED
	public ConqFriendViewModel ConqFriend { get { return (ConqFriendViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqFriendViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqFriendController> ());
	}

	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _IsAssigned;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _FriendIndex;
	[UFGroup("View Model Properties")]
	[HideInInspector] public bool _IsOpened;

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		base.InitializeViewModel (viewModel);
		// The model must be a ConqFriendViewModel. If it is not, this cast throws after base has
		// already set the shared character properties.
		var model = (ConqFriendViewModel)viewModel;
		model.IsAssigned = _IsAssigned;
		model.FriendIndex = _FriendIndex;
		model.IsOpened = _IsOpened;
	}

	public virtual void ExecuteEnemyOnScreen() { ExecuteCommand(ConqFriend.EnemyOnScreen); }

	public virtual void ExecuteEnemyOffScreen() { ExecuteCommand(ConqFriend.EnemyOffScreen); }

	public virtual void ExecuteMoveTo(Vector3 arg) { ExecuteCommand<Vector3>(ConqFriend.MoveTo, arg); }

	/// <summary>
	/// The parameter is a ConqCharacterViewModel, so any character view model can be passed, not
	/// only an enemy's.
	/// </summary>
	public virtual void ExecuteAttackVictimNow(ConqCharacterViewModel conqCharacter) { ExecuteCommand<ConqCharacterViewModel>(ConqFriend.AttackVictimNow, conqCharacter); }

	public virtual void ExecuteShowAttackRange() { ExecuteCommand(ConqFriend.ShowAttackRange); }

	public virtual void ExecuteHideAttackRange() { ExecuteCommand(ConqFriend.HideAttackRange); }

	
	#endregion
}
