/*
 * Map spot controller base: it supplies ConqMapSpotViewModel as the empty model, forwards
 * Initialize to its abstract hook, and gets the root view models by name and the main UI root
 * controller by type. ShowSpotMenu and HideSpotMenu take only the spot view model and are empty
 * here.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqMapSpotControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqMapSpotViewModel(this, true);
	}

	public virtual ConqMapSpotViewModel CreateConqMapSpot()
	{
		return (ConqMapSpotViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Initialize casts and forwards without calling a base implementation first.
		this.InitializeConqMapSpot((ConqMapSpotViewModel)viewModel);
	}

	public abstract void InitializeConqMapSpot(ConqMapSpotViewModel conqMapSpot);

	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	[Inject]
	public ConqMainUIRootController ConqMainUIRootController { get; set; }


	public virtual void ShowSpotMenu(
		ConqMapSpotViewModel conqMapSpot
	){
	}
	public virtual void HideSpotMenu(
		ConqMapSpotViewModel conqMapSpot
	){
	}
}
