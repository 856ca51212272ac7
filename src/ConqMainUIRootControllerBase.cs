/*
 * Main-scene UI root controller base: it supplies ConqMainUIRootViewModel as the empty model,
 * forwards Initialize to its abstract hook, and gets the root view models by name plus the
 * player-arrow and map-spot controllers by type. It declares ToBattle with a string, GroundTouched
 * with a Vector3 position and ToStart, and all three are empty unless overridden.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqMainUIRootControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqMainUIRootViewModel(this, true);
	}

	public virtual ConqMainUIRootViewModel CreateConqMainUIRoot()
	{
		return (ConqMainUIRootViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// The cast throws InvalidCastException for any other view model type.
		this.InitializeConqMainUIRoot((ConqMainUIRootViewModel)viewModel);
	}

	public abstract void InitializeConqMainUIRoot(ConqMainUIRootViewModel conqMainUIRoot);

	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	[Inject]
	public ConqPlayerArrowController ConqPlayerArrowController { get; set; }

	[Inject]
	public ConqMapSpotController ConqMapSpotController { get; set; }


	public virtual void ToBattle(
		ConqMainUIRootViewModel conqMainUIRoot,
		string arg
	){
	}
	public virtual void GroundTouched(
		ConqMainUIRootViewModel conqMainUIRoot,
		Vector3 arg
	){
	}
	public virtual void ToStart(
		ConqMainUIRootViewModel conqMainUIRoot
	){
	}
}
