/*
 * Treats the bound view model as a player-character model by casting ViewModelObject, and builds
 * that model with the player-character controller from the container. ExecuteMoveTo forwards a
 * Vector3 target to the model's MoveTo command.
 */
using UnityEngine;

public class ConqPlayerCharacterViewViewBase : ConqCharacterView
{
	public ConqPlayerCharacterViewModel ConqPlayerCharacter
	{
		get
		{
			return (ConqPlayerCharacterViewModel)ViewModelObject;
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
			return typeof(ConqPlayerCharacterViewModel);
		}
	}

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqPlayerCharacterController>());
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
	}

	public virtual void ExecuteMoveTo (Vector3 arg)
	{
		ExecuteCommand(ConqPlayerCharacter.MoveTo, arg);
	}
}
