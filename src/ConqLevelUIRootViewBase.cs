/*
 * Binds the in-level UI root view to ConqLevelUIRootViewModel through ConqLevelUIRootController.
 * It forwards win, lose, restart, return-to-main and skill-firing calls to the model's commands.
 * It has no fields to copy, so InitializeViewModel is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqLevelUIRootViewBase : ViewBase
{
	#region AUTO-GENERATED
	public override string DefaultIdentifier { get { return "ConqLevelUIRoot"; } }
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get { return (ConqLevelUIRootViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqLevelUIRootViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqLevelUIRootController> ());
	}

	protected override void InitializeViewModel (ViewModel viewModel)
	{
	}

	public virtual void ExecuteLoseGame() { ExecuteCommand(ConqLevelUIRoot.LoseGame); }

	public virtual void ExecuteRestartStage() { ExecuteCommand(ConqLevelUIRoot.RestartStage); }

	public virtual void ExecuteToMain() { ExecuteCommand(ConqLevelUIRoot.ToMain); }

	public virtual void ExecuteWinGame() { ExecuteCommand(ConqLevelUIRoot.WinGame); }

	/// <summary>
	/// Both skill commands take an Int32 that is forwarded as given. The value is not checked or
	/// limited in this view.
	/// </summary>
	public virtual void ExecuteFirePlayerSkill(Int32 arg) { ExecuteCommand<Int32>(ConqLevelUIRoot.FirePlayerSkill, arg); }

	public virtual void ExecuteFireAllySkill(Int32 arg) { ExecuteCommand<Int32>(ConqLevelUIRoot.FireAllySkill, arg); }

	
	#endregion
}
