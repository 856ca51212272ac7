/*
 * Inventory controller base that the shop and character inventory bases build on. Unlike the other
 * bases here, it does not override CreateEmpty. It declares methods to show and hide items,
 * weapons, armors and accessories, all of which are empty unless overridden.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqInventoryControllerBase : Controller
{

	public virtual ConqInventoryViewModel CreateConqInventory()
	{
		// The cast throws InvalidCastException unless Create returns a ConqInventoryViewModel, and
		// this class supplies no CreateEmpty of its own.
		return (ConqInventoryViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeConqInventory((ConqInventoryViewModel)viewModel);
	}

	public abstract void InitializeConqInventory(ConqInventoryViewModel conqInventory);

	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	[Inject]
	public ConqItemController ConqItemController { get; set; }


	/// <summary>
	/// ShowItems is the only show method that takes an extra string argument.
	/// </summary>
	public virtual void ShowItems(
		ConqInventoryViewModel conqInventory,
		string arg
	){
	}
	public virtual void HideItems(
		ConqInventoryViewModel conqInventory
	){
	}
	public virtual void ShowWeapons(
		ConqInventoryViewModel conqInventory
	){
	}
	public virtual void ShowArmors(
		ConqInventoryViewModel conqInventory
	){
	}
	public virtual void ShowAccessaries(
		ConqInventoryViewModel conqInventory
	){
	}
}
