/*
 * Binds the start screen UI root to ConqStartUIRootViewModel via ConqStartUIRootController and
 * forwards its navigation and data-loading calls. It has no fields, so InitializeViewModel sets
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqStartUIRootViewBase : ViewBase
{
	#region AUTO-GENERATED
	public override string DefaultIdentifier { get { return "ConqStartUIRoot"; } }
	public ConqStartUIRootViewModel ConqStartUIRoot { get { return (ConqStartUIRootViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqStartUIRootViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqStartUIRootController> ());
	}

	protected override void InitializeViewModel (ViewModel viewModel)
	{
	}

	public virtual void ExecuteToMain() { ExecuteCommand(ConqStartUIRoot.ToMain); }

	/// <summary>
	/// LoadSavedData forwards the String it is given, while LoadDefaultData takes none. Neither
	/// reads or checks anything in this view.
	/// </summary>
	public virtual void ExecuteLoadSavedData(String arg) { ExecuteCommand<String>(ConqStartUIRoot.LoadSavedData, arg); }

	public virtual void ExecuteLoadDefaultData() { ExecuteCommand(ConqStartUIRoot.LoadDefaultData); }

	public virtual void ExecuteToOpening() { ExecuteCommand(ConqStartUIRoot.ToOpening); }

	public virtual void ExecuteToTutorial() { ExecuteCommand(ConqStartUIRoot.ToTutorial); }

	
	#endregion
}
