/*
 * Skill controller base: it supplies ConqSkillViewModel as the empty model and forwards Initialize
 * straight to its abstract hook. It gets the root view models by name and the character controller
 * by type.
 */
using UnityEngine;
using System;
using UniRx;
using DG.Tweening;


[System.Serializable]
public abstract class ConqSkillControllerBase : Controller
{
	public override ViewModel CreateEmpty()
	{
		return new ConqSkillViewModel(this, true);
	}

	public virtual ConqSkillViewModel CreateConqSkill()
	{
		return (ConqSkillViewModel)this.Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// No base.Initialize call comes before the hook, and the cast throws InvalidCastException
		// for other view model types.
		this.InitializeConqSkill((ConqSkillViewModel)viewModel);
	}

	public abstract void InitializeConqSkill(ConqSkillViewModel conqSkill);

	[Inject("ConqLevelUIRoot")]
	public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }

	[Inject("ConqStartUIRoot")]
	public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }

	[Inject("ConqMainUIRoot")]
	public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }

	[Inject("ConqGameCore")]
	public ConqGameCoreViewModel ConqGameCore { get; set; }

	[Inject]
	public ConqCharacterController ConqCharacterController { get; set; }
}
