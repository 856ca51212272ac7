/*
 * Binds a view to a ConqEnemyViewModel, resolving ConqEnemyController to create it. Field copying
 * and all commands come from the AI character and character base views.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[DiagramInfo ("ConqProjectRepository")]
public abstract class ConqEnemyViewBase : ConqAICharacterViewBase
{
	#region AUTO-GENERATED
	public ConqEnemyViewModel ConqEnemy { get { return (ConqEnemyViewModel)ViewModelObject; } set { ViewModelObject = value; } }

	public override System.Type ViewModelType { get { return typeof (ConqEnemyViewModel); } }

	public override ViewModel CreateModel ()
	{
		return RequestViewModel (GameManager.Container.Resolve<ConqEnemyController> ());
	}

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// Adds no fields, so only the base copy runs.
		base.InitializeViewModel (viewModel);
	}

	
	#endregion
}
