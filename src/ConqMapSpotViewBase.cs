/*
 * Ties a ViewBase to a ConqMapSpotViewModel resolved via ConqMapSpotController; with no hidden
 * fields, initialization only casts the model, and two commands show or hide the spot menu.
 */
using System;

[DiagramInfo("ConqProjectRepository")]
public abstract class ConqMapSpotViewBase : ViewBase
{
	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqMapSpotViewModel);
		}
	}

	public ConqMapSpotViewModel ConqMapSpot
	{
		get
		{
			return (ConqMapSpotViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqMapSpotController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		ConqMapSpotViewModel conqMapSpotViewModel = (ConqMapSpotViewModel) viewModel;
	}

	/// <summary>
	/// Both spot menu commands are sent without an argument.
	/// </summary>
	public virtual void ExecuteShowSpotMenu()
	{
		ExecuteCommand(ConqMapSpot.ShowSpotMenu);
	}

	public virtual void ExecuteHideSpotMenu()
	{
		ExecuteCommand(ConqMapSpot.HideSpotMenu);
	}
}
