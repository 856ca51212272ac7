using UnityEngine;

/// <summary>
/// Adds no behavior beyond the base controller.
/// </summary>
public class ConqEnemyController : ConqEnemyControllerBase
{
	public ConqEnemyController() : base()
	{
	}
	

	public override void InitializeConqEnemy(ConqEnemyViewModel conqEnemy)
	{
		//Set data or call methods on the enemy view model and/or properties.
		//ConqEnemyControllerBase is the source code for base methods.
		

	}
}
