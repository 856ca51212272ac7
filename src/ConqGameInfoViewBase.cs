/*
 * Links a ViewBase to a ConqGameInfoViewModel requested through ConqGameInfoController, copying
 * two hidden integer counters into the view model when it is initialized.
 */
using System;
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public abstract class ConqGameInfoViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _MainStageCleared;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ExtraStageCleared;

	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqGameInfoViewModel);
		}
	}

	public ConqGameInfoViewModel ConqGameInfo
	{
		get
		{
			return (ConqGameInfoViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqGameInfoController>());
	}

	/// <summary>
	/// The cast throws InvalidCastException if the model passed in is not a ConqGameInfoViewModel;
	/// both counters are copied as they are, with no range check.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		ConqGameInfoViewModel conqGameInfoViewModel = (ConqGameInfoViewModel) viewModel;
		conqGameInfoViewModel.MainStageCleared = _MainStageCleared;
		conqGameInfoViewModel.ExtraStageCleared = _ExtraStageCleared;
	}
}
