/*
 * Shop inventory view whose model comes from the shop inventory controller. The _ShopID set in the
 * inspector is copied into the model when the model is initialized, and ExecuteLoadItems runs the
 * model's LoadItems command.
 */
using UnityEngine;

public class ConqShopInventoryViewViewBase : ConqInventoryView
{
	[UFGroup("View Model Properties"), HideInInspector]
#pragma warning disable 414
	public string _ShopID;

#pragma warning restore 414

	public ConqShopInventoryViewModel ConqShopInventory
	{
		get
		{
			return (ConqShopInventoryViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override System.Type ViewModelType
	{
		get
		{
			return typeof(ConqShopInventoryViewModel);
		}
	}

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqShopInventoryController>());
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
#pragma warning restore 168, 219
	}

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);

		// This runs after the base initialization, so the inspector value replaces any ShopID that
		// the base step set.
		var conqShopInventory = (ConqShopInventoryViewModel)viewModel;
		conqShopInventory.ShopID = _ShopID;
	}

	public virtual void ExecuteLoadItems ()
	{
		ExecuteCommand(ConqShopInventory.LoadItems);
	}
}
