/*
 * Shop inventory controller base built on ConqInventoryController: it supplies
 * ConqShopInventoryViewModel as the empty model, runs the inherited inventory initialization
 * before its own abstract hook, and declares an empty LoadItems.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqShopInventoryControllerBase : ConqInventoryController
{
	public override ViewModel CreateEmpty()
	{
		return new ConqShopInventoryViewModel(this, true);
	}

	public virtual ConqShopInventoryViewModel CreateConqShopInventory()
	{
		return (ConqShopInventoryViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
    base.Initialize(viewModel);
		this.InitializeConqShopInventory((ConqShopInventoryViewModel)viewModel);
	}

	public abstract void InitializeConqShopInventory(ConqShopInventoryViewModel conqShopInventory);


	public virtual void LoadItems(
		ConqShopInventoryViewModel conqShopInventory
	){
	}
}
