/*
 * Binds a view to a ConqAICharacterViewModel, creating it from a resolved
 * ConqAICharacterController, leaves all field copying to ConqCharacterViewBase, and adds one
 * command trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqAICharacterViewBase : ConqCharacterViewBase
{
	#region AUTO-GENERATED
	public ConqAICharacterViewModel ConqAICharacter { get { return (ConqAICharacterViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqAICharacterViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqAICharacterController> ());
	}

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		base.InitializeViewModel (viewModel);
	}

	/// <summary>
	/// Reads ConqAICharacter on each call, so the bound object must be a ConqAICharacterViewModel
	/// or the cast throws.
	/// </summary>
	public virtual void ExecuteRelax() { ExecuteCommand(ConqAICharacter.Relax); }

	
	#endregion
}
