/*
 * Accessory controller base built on ConqItemController: it supplies ConqAccViewModel as the empty
 * model, casts created models to that type, and runs the inherited item initialization before
 * passing the model to its abstract accessory hook.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqAccControllerBase : ConqItemController
{
	public override ViewModel CreateEmpty()
	{
		return new ConqAccViewModel(this, true);
	}

	public virtual ConqAccViewModel CreateConqAcc()
	{
		return (ConqAccViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
    base.Initialize(viewModel);
		// base.Initialize runs first, so the ConqItemController setup is done before
		// InitializeConqAcc sees the view model.
		this.InitializeConqAcc((ConqAccViewModel)viewModel);
	}

	public abstract void InitializeConqAcc(ConqAccViewModel conqAcc);

	[Inject]
	public ConqCharacterController ConqCharacterController { get; set; }
}
