/*
 * Item controller base built directly on Controller: it supplies ConqItemViewModel as the empty
 * model and forwards Initialize to its abstract hook. It gets the root view models by name and
 * both the general and character inventory controllers by type.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqItemControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqItemViewModel(this, true);
	}

	public virtual ConqItemViewModel CreateConqItem()
	{
		return (ConqItemViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// The cast accepts a ConqItemViewModel or any type derived from it and throws
		// InvalidCastException otherwise.
		this.InitializeConqItem((ConqItemViewModel)viewModel);
	}

	public abstract void InitializeConqItem(ConqItemViewModel conqItem);

	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	[Inject]
	public ConqInventoryController ConqInventoryController { get; set; }

	[Inject]
	public ConqCharacterInventoryController ConqCharacterInventoryController { get; set; }
}
