/*
 * Defines an item view that seeds a ConqItemViewModel from six hidden fields, plus weapon, armor
 * and accessory views that reuse those fields. Each subclass overrides ViewModelType and
 * CreateModel to request its own view model type from its own controller. Each subclass's
 * InitializeViewModel only calls the base, so every item kind gets the same ID, Name, Price,
 * TypeTag, Tier and Index copy.
 */
using System;
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public abstract class ConqItemViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _ID;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Name;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Price;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _TypeTag;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Tier;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Index;

	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqItemViewModel);
		}
	}

	public ConqItemViewModel ConqItem
	{
		get
		{
			return (ConqItemViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqItemController>());
	}

	/// <summary>
	/// Subclass models are filled through this one method via the cast to ConqItemViewModel; values
	/// are copied without checks, so a _Price of 0 or a negative _Tier reaches the view model
	/// unchanged.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		ConqItemViewModel conqItemViewModel = (ConqItemViewModel) viewModel;
		conqItemViewModel.ID = _ID;
		conqItemViewModel.Name = _Name;
		conqItemViewModel.Price = _Price;
		conqItemViewModel.TypeTag = _TypeTag;
		conqItemViewModel.Tier = _Tier;
		conqItemViewModel.Index = _Index;
	}
}
[DiagramInfo("ConqProjectRepository")]
public abstract class ConqWeaponViewBase : ConqItemViewBase
{
	/// <summary>
	/// Only the model type and controller change here; the weapon view has no fields or commands of
	/// its own.
	/// </summary>
	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqWeaponViewModel);
		}
	}

	public ConqWeaponViewModel ConqWeapon
	{
		get
		{
			return (ConqWeaponViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqWeaponController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
	}
}
/// <summary>
/// Follows the weapon view's pattern, resolving ConqArmorController instead.
/// </summary>
[DiagramInfo("ConqProjectRepository")]
public abstract class ConqArmorViewBase : ConqItemViewBase
{
	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqArmorViewModel);
		}
	}

	public ConqArmorViewModel ConqArmor
	{
		get
		{
			return (ConqArmorViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqArmorController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
	}
}
[DiagramInfo("ConqProjectRepository")]
public abstract class ConqAccViewBase : ConqItemViewBase
{
	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqAccViewModel);
		}
	}

	public ConqAccViewModel ConqAcc
	{
		get
		{
			return (ConqAccViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqAccController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
	}
}
