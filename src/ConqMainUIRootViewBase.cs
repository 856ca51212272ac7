/*
 * Binds the main UI root view to ConqMainUIRootViewModel through ConqMainUIRootController. It
 * copies a player arrow view reference and a target stage name into the model and forwards three
 * navigation and touch commands.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqMainUIRootViewBase : ViewBase
{
	#region AUTO-GENERATED
	public override string DefaultIdentifier { get { return "ConqMainUIRoot"; } }
	public ConqMainUIRootViewModel ConqMainUIRoot { get { return (ConqMainUIRootViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqMainUIRootViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqMainUIRootController> ());
	}

	[UFGroup("View Model Properties")]
	[HideInInspector] public ViewBase _PlayerArrow;
	[UFGroup("View Model Properties")]
	[HideInInspector] public string _TargetStageName;

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var model = (ConqMainUIRootViewModel)viewModel;
		// An unset _PlayerArrow, or one bound to another model type, leaves PlayerArrow null.
		model.PlayerArrow = _PlayerArrow == null ? null : _PlayerArrow.ViewModelObject as ConqPlayerArrowViewModel;
		model.TargetStageName = _TargetStageName;
	}

	public virtual void ExecuteToBattle(String arg) { ExecuteCommand<String>(ConqMainUIRoot.ToBattle, arg); }

	/// <summary>
	/// Forwards the Vector3 it is given as it is; working out the point is left to the caller.
	/// </summary>
	public virtual void ExecuteGroundTouched(Vector3 arg) { ExecuteCommand<Vector3>(ConqMainUIRoot.GroundTouched, arg); }

	public virtual void ExecuteToStart() { ExecuteCommand(ConqMainUIRoot.ToStart); }

	
	#endregion
}
