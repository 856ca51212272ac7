/*
 * Weapon controller base built on ConqItemController: it supplies ConqWeaponViewModel as the empty
 * model, casts created models to that type, and runs the inherited item initialization before its
 * abstract weapon hook; the character controller is also injected.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqWeaponControllerBase : ConqItemController
{
	public override ViewModel CreateEmpty()
	{
		return new ConqWeaponViewModel(this, true);
	}

	public virtual ConqWeaponViewModel CreateConqWeapon()
	{
		return (ConqWeaponViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
    base.Initialize(viewModel);
		this.InitializeConqWeapon((ConqWeaponViewModel)viewModel);
	}

	public abstract void InitializeConqWeapon(ConqWeaponViewModel conqWeapon);

	[Inject]
	public ConqCharacterController ConqCharacterController { get; set; }
}
