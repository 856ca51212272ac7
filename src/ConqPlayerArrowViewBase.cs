/*
 * Binds a ViewBase to a ConqPlayerArrowViewModel, seeding TargetPosition from a hidden Vector3
 * field and sending position commands to the model.
 */
using System;
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public abstract class ConqPlayerArrowViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public Vector3 _TargetPosition;

	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqPlayerArrowViewModel);
		}
	}

	public ConqPlayerArrowViewModel ConqPlayerArrow
	{
		get
		{
			return (ConqPlayerArrowViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqPlayerArrowController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		ConqPlayerArrowViewModel conqPlayerArrowViewModel = (ConqPlayerArrowViewModel) viewModel;
		conqPlayerArrowViewModel.TargetPosition = _TargetPosition;
	}

	/// <summary>
	/// MoveTo and SetInitPosition each take a Vector3 and pass it through as the command argument;
	/// initialization sets TargetPosition directly rather than through a command.
	/// </summary>
	public virtual void ExecuteMoveTo(Vector3 arg)
	{
		ExecuteCommand(ConqPlayerArrow.MoveTo, arg);
	}

	public virtual void ExecuteSetInitPosition(Vector3 arg)
	{
		ExecuteCommand(ConqPlayerArrow.SetInitPosition, arg);
	}
}
