/*
 * Defines a general inventory view and two specializations, shop and character, each pairing a
 * ViewBase with its own view model type and a controller resolved from GameManager.Container. The
 * base view seeds Tag on initialization and exposes commands that show or hide item categories.
 * The shop view adds ShopID and LoadItems, and the character view adds LoadItems, AddItem and
 * RemoveItem. Both derived InitializeViewModel overrides call the base first, so Tag is copied
 * before any subclass field.
 */
using System;
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public abstract class ConqInventoryViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Tag;

	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqInventoryViewModel);
		}
	}

	public ConqInventoryViewModel ConqInventory
	{
		get
		{
			return (ConqInventoryViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqInventoryController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		ConqInventoryViewModel conqInventoryViewModel = (ConqInventoryViewModel) viewModel;
		conqInventoryViewModel.Tag = _Tag;
	}

	/// <summary>
	/// The string argument goes to ShowItems unchanged; the other show commands take no argument.
	/// </summary>
	public virtual void ExecuteShowItems(string arg)
	{
		ExecuteCommand(ConqInventory.ShowItems, arg);
	}

	public virtual void ExecuteHideItems()
	{
		ExecuteCommand(ConqInventory.HideItems);
	}

	public virtual void ExecuteShowWeapons()
	{
		ExecuteCommand(ConqInventory.ShowWeapons);
	}

	public virtual void ExecuteShowArmors()
	{
		ExecuteCommand(ConqInventory.ShowArmors);
	}

	public virtual void ExecuteShowAccessaries()
	{
		ExecuteCommand(ConqInventory.ShowAccessaries);
	}
}
[DiagramInfo("ConqProjectRepository")]
public abstract class ConqShopInventoryViewBase : ConqInventoryViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _ShopID;

	/// <summary>
	/// ViewModelType and CreateModel are overridden so this view requests a shop model from
	/// ConqShopInventoryController instead of the base inventory controller.
	/// </summary>
	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqShopInventoryViewModel);
		}
	}

	public ConqShopInventoryViewModel ConqShopInventory
	{
		get
		{
			return (ConqShopInventoryViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqShopInventoryController>());
	}

	/// <summary>
	/// The base call is what copies _Tag onto the same object; ShopID is then added on top.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
		ConqShopInventoryViewModel conqShopInventoryViewModel = (ConqShopInventoryViewModel) viewModel;
		conqShopInventoryViewModel.ShopID = _ShopID;
	}

	public virtual void ExecuteLoadItems()
	{
		ExecuteCommand(ConqShopInventory.LoadItems);
	}
}
[DiagramInfo("ConqProjectRepository")]
public abstract class ConqCharacterInventoryViewBase : ConqInventoryViewBase
{
	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqCharacterInventoryViewModel);
		}
	}

	public ConqCharacterInventoryViewModel ConqCharacterInventory
	{
		get
		{
			return (ConqCharacterInventoryViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqCharacterInventoryController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
	}

	/// <summary>
	/// Shop and character views each declare their own ExecuteLoadItems, reading LoadItems from
	/// their own typed view model property.
	/// </summary>
	public virtual void ExecuteLoadItems()
	{
		ExecuteCommand(ConqCharacterInventory.LoadItems);
	}

	/// <summary>
	/// AddItem and RemoveItem pass the given item view model through as the command argument.
	/// </summary>
	public virtual void ExecuteAddItem(ConqItemViewModel conqItem)
	{
		ExecuteCommand(ConqCharacterInventory.AddItem, conqItem);
	}

	public virtual void ExecuteRemoveItem(ConqItemViewModel conqItem)
	{
		ExecuteCommand(ConqCharacterInventory.RemoveItem, conqItem);
	}
}
