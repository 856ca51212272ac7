/*
 * Player arrow controller base: it supplies ConqPlayerArrowViewModel as the empty model, forwards
 * Initialize to its abstract hook, and gets the root view models by name and the main UI root
 * controller by type. MoveTo and SetInitPosition both take the arrow view model and a Vector3, and
 * they do nothing unless overridden.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqPlayerArrowControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqPlayerArrowViewModel(this, true);
	}

	public virtual ConqPlayerArrowViewModel CreateConqPlayerArrow()
	{
		return (ConqPlayerArrowViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// The cast throws InvalidCastException for any other view model type, and no base
		// initialization runs first.
		this.InitializeConqPlayerArrow((ConqPlayerArrowViewModel)viewModel);
	}

	public abstract void InitializeConqPlayerArrow(ConqPlayerArrowViewModel conqPlayerArrow);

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


	public virtual void MoveTo(
		ConqPlayerArrowViewModel conqPlayerArrow,
		Vector3 arg
	){
	}
	public virtual void SetInitPosition(
		ConqPlayerArrowViewModel conqPlayerArrow,
		Vector3 arg
	){
	}
}
