/*
 * Character inventory controller base built on ConqInventoryController: it supplies
 * ConqCharacterInventoryViewModel as the empty model and runs the inherited inventory
 * initialization before its own abstract hook. It declares LoadItems, AddItem and RemoveItem,
 * which do nothing unless overridden.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqCharacterInventoryControllerBase : ConqInventoryController
{
	public override ViewModel CreateEmpty()
	{
		return new ConqCharacterInventoryViewModel(this, true);
	}

	public virtual ConqCharacterInventoryViewModel CreateConqCharacterInventory()
	{
		return (ConqCharacterInventoryViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
    base.Initialize(viewModel);
		this.InitializeConqCharacterInventory((ConqCharacterInventoryViewModel)viewModel);
	}

	public abstract void InitializeConqCharacterInventory(ConqCharacterInventoryViewModel conqCharacterInventory);

	[Inject]
	public ConqGameCoreController ConqGameCoreController { get; set; }


	/// <summary>
	/// Load, add and remove each receive the target inventory view model, and add and remove also
	/// receive the item view model.
	/// </summary>
	public virtual void LoadItems(
		ConqCharacterInventoryViewModel conqCharacterInventory
	){
	}
	public virtual void AddItem(
		ConqCharacterInventoryViewModel conqCharacterInventory,
		ConqItemViewModel arg
	){
	}
	public virtual void RemoveItem(
		ConqCharacterInventoryViewModel conqCharacterInventory,
		ConqItemViewModel arg
	){
	}
}
