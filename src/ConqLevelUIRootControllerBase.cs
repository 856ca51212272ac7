/*
 * Level UI root controller base: it supplies ConqLevelUIRootViewModel as the empty model and
 * forwards Initialize to its abstract hook. The battle scene initializes its level UI root through
 * this path after injection. It declares lose, win, restart and return-to-main operations plus two
 * skill-firing methods, and all of them are empty virtual methods.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqLevelUIRootControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqLevelUIRootViewModel(this, true);
	}

	public virtual ConqLevelUIRootViewModel CreateConqLevelUIRoot()
	{
		return (ConqLevelUIRootViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeConqLevelUIRoot((ConqLevelUIRootViewModel)viewModel);
	}

	public abstract void InitializeConqLevelUIRoot(ConqLevelUIRootViewModel conqLevelUIRoot);

	/// <summary>
	/// This injects the view model registered as ConqLevelUIRoot, the same cached instance the
	/// battle scene passes to Initialize unless its setter replaced it.
	/// </summary>
	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	public virtual void LoseGame(
		ConqLevelUIRootViewModel conqLevelUIRoot
	){
	}
	public virtual void RestartStage(
		ConqLevelUIRootViewModel conqLevelUIRoot
	){
	}
	public virtual void ToMain(
		ConqLevelUIRootViewModel conqLevelUIRoot
	){
	}
	public virtual void WinGame(
		ConqLevelUIRootViewModel conqLevelUIRoot
	){
	}
	/// <summary>
	/// Both skill-firing methods take an integer argument next to the view model.
	/// </summary>
	public virtual void FirePlayerSkill(
		ConqLevelUIRootViewModel conqLevelUIRoot,
		int arg
	){
	}
	public virtual void FireAllySkill(
		ConqLevelUIRootViewModel conqLevelUIRoot,
		int arg
	){
	}
}
