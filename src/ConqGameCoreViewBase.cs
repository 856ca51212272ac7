/*
 * Binds the view of ConqGameCoreViewModel, whose controller is resolved from the container.
 * InitializeViewModel copies gold and play time and converts four view references into the player,
 * inventory and game info view models. The Execute methods forward to the model's commands:
 * setting and removing the player, adding and removing enemies and friends, loading saved data by
 * an integer, unloading it, and a set of save commands with no argument.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqGameCoreViewBase : ViewBase
{
	#region AUTO-GENERATED
	/// <summary>
	/// A fixed string, the same for every instance of this view class, returned in place of the
	/// base value.
	/// </summary>
	public override string DefaultIdentifier { get { return "ConqGameCore"; } }
	public ConqGameCoreViewModel ConqGameCore { get { return (ConqGameCoreViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqGameCoreViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqGameCoreController> ());
	}

	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _Player;
	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _CharInventory;
	[HideInInspector][UFGroup("View Model Properties")] public ViewBase _PlayerInfo;
	[UFGroup("View Model Properties")]
	[HideInInspector] public int _Gold;
	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _GameInfo;
	[HideInInspector][UFGroup("View Model Properties")] public int _PlayTime;

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var model = (ConqGameCoreViewModel)viewModel;
		// _Player and _PlayerInfo both resolve to ConqPlayerCharacterViewModel and may reference
		// the same view or two different ones. An unset field, or a view bound to another model
		// type, leaves the property null.
		model.Player = _Player == null ? null : _Player.ViewModelObject as ConqPlayerCharacterViewModel;
		model.CharInventory = _CharInventory == null ? null : _CharInventory.ViewModelObject as ConqCharacterInventoryViewModel;
		model.PlayerInfo = _PlayerInfo == null ? null : _PlayerInfo.ViewModelObject as ConqPlayerCharacterViewModel;
		model.Gold = _Gold;
		model.GameInfo = _GameInfo == null ? null : _GameInfo.ViewModelObject as ConqGameInfoViewModel;
		model.PlayTime = _PlayTime;
	}

	public virtual void ExecuteSetPlayer(ConqPlayerCharacterViewModel conqPlayerCharacter) { ExecuteCommand<ConqPlayerCharacterViewModel>(ConqGameCore.SetPlayer, conqPlayerCharacter); }

	/// <summary>
	/// Enemies and friends are passed as view models, so the caller supplies the model itself, for
	/// example the ConqEnemy property of an enemy view.
	/// </summary>
	public virtual void ExecuteAddEnemy(ConqEnemyViewModel conqEnemy) { ExecuteCommand<ConqEnemyViewModel>(ConqGameCore.AddEnemy, conqEnemy); }

	public virtual void ExecuteAddFriend(ConqFriendViewModel conqFriend) { ExecuteCommand<ConqFriendViewModel>(ConqGameCore.AddFriend, conqFriend); }

	public virtual void ExecuteRemoveFriend(ConqFriendViewModel conqFriend) { ExecuteCommand<ConqFriendViewModel>(ConqGameCore.RemoveFriend, conqFriend); }

	public virtual void ExecuteRemoveEnemy(ConqEnemyViewModel conqEnemy) { ExecuteCommand<ConqEnemyViewModel>(ConqGameCore.RemoveEnemy, conqEnemy); }

	/// <summary>
	/// Takes an Int32, while the start screen's LoadSavedData takes a String. They are separate
	/// commands on separate view models.
	/// </summary>
	public virtual void ExecuteLoadSavedData(Int32 arg) { ExecuteCommand<Int32>(ConqGameCore.LoadSavedData, arg); }

	public virtual void ExecuteRemovePlayer(ConqPlayerCharacterViewModel conqPlayerCharacter) { ExecuteCommand<ConqPlayerCharacterViewModel>(ConqGameCore.RemovePlayer, conqPlayerCharacter); }

	/// <summary>
	/// The save commands carry no argument; each hands only the command itself to ExecuteCommand.
	/// </summary>
	public virtual void ExecuteSaveGold() { ExecuteCommand(ConqGameCore.SaveGold); }

	public virtual void ExecuteSaveItems() { ExecuteCommand(ConqGameCore.SaveItems); }

	public virtual void ExecuteSaveEquippedItems() { ExecuteCommand(ConqGameCore.SaveEquippedItems); }

	public virtual void ExecuteSaveUpgrade() { ExecuteCommand(ConqGameCore.SaveUpgrade); }

	public virtual void ExecuteSaveStageCleared() { ExecuteCommand(ConqGameCore.SaveStageCleared); }

	public virtual void ExecuteSaveGameInfo() { ExecuteCommand(ConqGameCore.SaveGameInfo); }

	public virtual void ExecuteSaveFriendInfo() { ExecuteCommand(ConqGameCore.SaveFriendInfo); }

	public virtual void ExecuteUnLoadSaveData() { ExecuteCommand(ConqGameCore.UnLoadSaveData); }

	public virtual void ExecuteSaveSkillSelected() { ExecuteCommand(ConqGameCore.SaveSkillSelected); }

	
	#endregion
}
