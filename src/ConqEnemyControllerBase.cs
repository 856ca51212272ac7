/*
 * Enemy controller base. CreateEmpty builds a ConqEnemyViewModel tied to this controller.
 * Initialize runs the AI character chain first and then the abstract InitializeConqEnemy hook.
 */
using UnityEngine;

public abstract class ConqEnemyControllerBase : ConqAICharacterController
{

    public abstract void InitializeConqEnemy(ConqEnemyViewModel conqEnemy); 

	protected ConqEnemyControllerBase()
	{
	}

    public override ViewModel CreateEmpty()
    {
        return new ConqEnemyViewModel( this, true );
    }
    
    public virtual ConqEnemyViewModel CreateConqEnemy()
    {
        return (ConqEnemyViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        base.Initialize( viewModel );
        InitializeConqEnemy( (ConqEnemyViewModel)viewModel );
    }
}
