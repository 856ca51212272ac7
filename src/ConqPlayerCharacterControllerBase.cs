/*
 * Player character controller base built on ConqCharacterController: it supplies
 * ConqPlayerCharacterViewModel as the empty model, runs the inherited character initialization
 * before its own abstract hook, and declares an empty MoveTo that takes a Vector3.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqPlayerCharacterControllerBase : ConqCharacterController
{
	public override ViewModel CreateEmpty()
	{
		return new ConqPlayerCharacterViewModel(this, true);
	}

	public virtual ConqPlayerCharacterViewModel CreateConqPlayerCharacter()
	{
		return (ConqPlayerCharacterViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
    base.Initialize(viewModel);
		this.InitializeConqPlayerCharacter((ConqPlayerCharacterViewModel)viewModel);
	}

	public abstract void InitializeConqPlayerCharacter(ConqPlayerCharacterViewModel conqPlayerCharacter);


	public virtual void MoveTo(
		ConqPlayerCharacterViewModel conqPlayerCharacter,
		Vector3 arg
	){
	}
}
