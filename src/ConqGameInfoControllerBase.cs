/*
 * Game info controller base: it supplies ConqGameInfoViewModel as the empty model and forwards
 * Initialize straight to its abstract hook with a cast. It gets the root view models by name and
 * the game core controller by type.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqGameInfoControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqGameInfoViewModel(this, true);
	}

	public virtual ConqGameInfoViewModel CreateConqGameInfo()
	{
		return (ConqGameInfoViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// The cast throws InvalidCastException if a different view model type is passed, and no
		// base initialization runs first.
		this.InitializeConqGameInfo((ConqGameInfoViewModel)viewModel);
	}

	public abstract void InitializeConqGameInfo(ConqGameInfoViewModel conqGameInfo);

	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	[Inject]
	public ConqGameCoreController ConqGameCoreController { get; set; }
}
