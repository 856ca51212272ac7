/*
 * Armor controller base built on ConqItemController: it supplies ConqArmorViewModel as the empty
 * model, casts created models to that type, and runs the inherited item initialization before
 * passing the model to its abstract armor hook.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqArmorControllerBase : ConqItemController
{
	public override ViewModel CreateEmpty()
	{
		return new ConqArmorViewModel(this, true);
	}

	public virtual ConqArmorViewModel CreateConqArmor()
	{
		// The cast throws InvalidCastException if Create returns anything that is not a
		// ConqArmorViewModel.
		return (ConqArmorViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
    base.Initialize(viewModel);
		this.InitializeConqArmor((ConqArmorViewModel)viewModel);
	}

	public abstract void InitializeConqArmor(ConqArmorViewModel conqArmor);

	[Inject]
	public ConqCharacterController ConqCharacterController { get; set; }
}
