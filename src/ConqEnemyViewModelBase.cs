/*
 * Enemy view model that adds nothing to ConqAICharacterViewModel; its constructors and Bind only
 * forward to the base.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqEnemyViewModelBase : ConqAICharacterViewModel
{

    public ConqEnemyViewModelBase( ConqEnemyControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqEnemyViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
