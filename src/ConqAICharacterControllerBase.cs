/*
 * Abstract controller layer for AI characters built on ConqCharacterController. Initialize runs
 * the base initialization first, then casts the same view model to ConqAICharacterViewModel and
 * passes it to the abstract InitializeConqAICharacter hook, which subclasses must supply.
 */
using UnityEngine;

public abstract class ConqAICharacterControllerBase : ConqCharacterController
{

    public abstract void InitializeConqAICharacter(ConqAICharacterViewModel conqAICharacter); 

	protected ConqAICharacterControllerBase()
	{
	}

    public virtual ConqAICharacterViewModel CreateConqAICharacter()
    {
        return (ConqAICharacterViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        base.Initialize( viewModel );
        InitializeConqAICharacter( (ConqAICharacterViewModel)viewModel );
    }

    /// <summary>
    /// Relax does nothing here; a subclass overrides it to handle the command.
    /// </summary>
    public virtual void Relax(ConqAICharacterViewModel conqAICharacter){}
}
