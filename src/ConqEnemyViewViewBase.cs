/*
 * Binds a ConqCharacterAIView to a ConqEnemyViewModel by resolving ConqEnemyController from
 * GameManager.Container; it adds no fields of its own, and Bind and InitializeViewModel only defer
 * to the base class.
 */
using System;
using UnityEngine;

public class ConqEnemyViewViewBase : ConqCharacterAIView
{
	public ConqEnemyViewModel ConqEnemy
	{
		get
		{
			return (ConqEnemyViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqEnemyViewModel);
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqEnemyController>());
	}

	public override void Bind()
	{
		base.Bind();
	}

	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
	}
}
