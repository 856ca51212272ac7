/*
 * Game core controller base built directly on Controller, so its Initialize calls only its own
 * abstract hook. It gets the four root view models by name and six controllers by type. It
 * declares player, enemy and friend add and remove operations, a LoadSavedData that takes an
 * integer, and a set of Save methods. All of these are empty virtual methods that do nothing
 * unless overridden.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqGameCoreControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqGameCoreViewModel(this, true);
	}

	public virtual ConqGameCoreViewModel CreateConqGameCore()
	{
		return (ConqGameCoreViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// There is no base.Initialize call here, unlike the controllers built on
		// ConqItemController or ConqInventoryController; the cast throws InvalidCastException for
		// any other view model type.
		this.InitializeConqGameCore((ConqGameCoreViewModel)viewModel);
	}

	public abstract void InitializeConqGameCore(ConqGameCoreViewModel conqGameCore);

	/// <summary>
	/// Named keys must match the names used when registering; the battle scene registers
	/// ConqLevelUIRoot and ConqGameCore under these names.
	/// </summary>
	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	[Inject]
	public ConqPlayerCharacterController ConqPlayerCharacterController { get; set; }
	
	[Inject]
	public ConqCharacterInventoryController ConqCharacterInventoryController { get; set; }
	
	[Inject]
	public ConqGameInfoController ConqGameInfoController { get; set; }
	
	[Inject]
	public ConqEnemyController ConqEnemyController { get; set; }
	
	[Inject]
	public ConqFriendController ConqFriendController { get; set; }
	
	[Inject]
	public ConqCharacterController ConqCharacterController { get; set; }

	public virtual void SetPlayer(
		ConqGameCoreViewModel conqGameCore,
		ConqPlayerCharacterViewModel arg
	){
	}
	public virtual void AddEnemy(
		ConqGameCoreViewModel conqGameCore,
		ConqEnemyViewModel arg
	){
	}
	public virtual void AddFriend(
		ConqGameCoreViewModel conqGameCore,
		ConqFriendViewModel arg
	){
	}
	public virtual void RemoveFriend(
		ConqGameCoreViewModel conqGameCore,
		ConqFriendViewModel arg
	){
	}
	public virtual void RemoveEnemy(
		ConqGameCoreViewModel conqGameCore,
		ConqEnemyViewModel arg
	){
	}
	public virtual void LoadSavedData(
		ConqGameCoreViewModel conqGameCore,
		int arg
	){
	}
	public virtual void RemovePlayer(
		ConqGameCoreViewModel conqGameCore,
		ConqPlayerCharacterViewModel arg
	){
	}
	/// <summary>
	/// The Save methods take only the game core view model, so any data they store must come from
	/// that model or from the injected members.
	/// </summary>
	public virtual void SaveGold(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void SaveItems(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void SaveEquippedItems(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void SaveUpgrade(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void SaveStageCleared(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void SaveGameInfo(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void SaveFriendInfo(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void UnLoadSaveData(
		ConqGameCoreViewModel conqGameCore
	){
	}
	public virtual void SaveSkillSelected(
		ConqGameCoreViewModel conqGameCore
	){
	}
}
