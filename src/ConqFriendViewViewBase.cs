/*
 * Connects a ConqCharacterAIView to a ConqFriendViewModel. After the base initialization, public
 * fields hidden from the inspector seed the view model's IsAssigned, FriendIndex and IsOpened.
 * Four toggle flags decide which commands get an executed callback in Bind. Those callbacks are
 * empty virtual hooks for subclasses to override, while the Execute methods send commands to the
 * bound view model, with or without an argument.
 */
using System;
using UnityEngine;

public class ConqFriendViewViewBase : ConqCharacterAIView
{
	[HideInInspector]
	[UFGroup("View Model Properties")]
	public bool _IsAssigned;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public int _FriendIndex;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _IsOpened;

	/// <summary>
	/// Each _Bind flag defaults to true; setting one false skips the matching BindCommandExecuted
	/// call, so its Executed hook is never wired.
	/// </summary>
	[UFToggleGroup("MoveTo")]
	[HideInInspector]
	public bool _BindMoveTo = true;

	[UFToggleGroup("AttackVictimNow")]
	[HideInInspector]
	public bool _BindAttackVictimNow = true;

	[HideInInspector]
	[UFToggleGroup("ShowAttackRange")]
	public bool _BindShowAttackRange = true;

	[UFToggleGroup("HideAttackRange")]
	[HideInInspector]
	public bool _BindHideAttackRange = true;

	public ConqFriendViewModel ConqFriend
	{
		get
		{
			return (ConqFriendViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqFriendViewModel);
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqFriendController>());
	}

	public virtual void MoveToExecuted()
	{
	}

	public virtual void AttackVictimNowExecuted()
	{
	}

	public virtual void ShowAttackRangeExecuted()
	{
	}

	public virtual void HideAttackRangeExecuted()
	{
	}

	/// <summary>
	/// base.Bind runs first so the base class's bindings exist before the friend command hooks are
	/// added; EnemyOnScreen and EnemyOffScreen get no hook here and can only be sent.
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		if (_BindMoveTo)
		{
			ViewBindings.BindCommandExecuted(this, ConqFriend.MoveTo, MoveToExecuted);
		}
		if (_BindAttackVictimNow)
		{
			ViewBindings.BindCommandExecuted(this, ConqFriend.AttackVictimNow, AttackVictimNowExecuted);
		}
		if (_BindShowAttackRange)
		{
			ViewBindings.BindCommandExecuted(this, ConqFriend.ShowAttackRange, ShowAttackRangeExecuted);
		}
		if (_BindHideAttackRange)
		{
			ViewBindings.BindCommandExecuted(this, ConqFriend.HideAttackRange, HideAttackRangeExecuted);
		}
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
		ConqFriendViewModel conqFriendViewModel = (ConqFriendViewModel) viewModel;
		conqFriendViewModel.IsAssigned = _IsAssigned;
		conqFriendViewModel.FriendIndex = _FriendIndex;
		conqFriendViewModel.IsOpened = _IsOpened;
	}

	public virtual void ExecuteEnemyOnScreen()
	{
		ExecuteCommand(ConqFriend.EnemyOnScreen);
	}

	public virtual void ExecuteEnemyOffScreen()
	{
		ExecuteCommand(ConqFriend.EnemyOffScreen);
	}

	/// <summary>
	/// The Vector3 is passed through as the MoveTo command argument; ExecuteAttackVictimNow passes
	/// a character view model the same way.
	/// </summary>
	public virtual void ExecuteMoveTo(Vector3 arg)
	{
		ExecuteCommand(ConqFriend.MoveTo, arg);
	}

	public virtual void ExecuteAttackVictimNow(ConqCharacterViewModel conqCharacter)
	{
		ExecuteCommand(ConqFriend.AttackVictimNow, conqCharacter);
	}

	public virtual void ExecuteShowAttackRange()
	{
		ExecuteCommand(ConqFriend.ShowAttackRange);
	}

	public virtual void ExecuteHideAttackRange()
	{
		ExecuteCommand(ConqFriend.HideAttackRange);
	}
}
