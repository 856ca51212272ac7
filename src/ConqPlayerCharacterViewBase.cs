/*
 * Binds the player character view to ConqPlayerCharacterViewModel via
 * ConqPlayerCharacterController. All character fields are copied by the base class, and the only
 * command it adds is MoveTo with a Vector3.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqPlayerCharacterViewBase : ConqCharacterViewBase
{
	#region AUTO-GENERATED
	public ConqPlayerCharacterViewModel ConqPlayerCharacter { get { return (ConqPlayerCharacterViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqPlayerCharacterViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqPlayerCharacterController> ());
	}

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// Only the base copy runs, since the player view adds no fields.
		base.InitializeViewModel (viewModel);
	}

	public virtual void ExecuteMoveTo(Vector3 arg) { ExecuteCommand<Vector3>(ConqPlayerCharacter.MoveTo, arg); }

	
	#endregion
}
