/*
 * View model base for AI characters that adds only an unassigned Relax command field to
 * ConqCharacterViewModel; Bind just defers to the base.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqAICharacterViewModelBase : ConqCharacterViewModel
{
    protected CommandWithSender<ConqAICharacterViewModel> _Relax;

    public ConqAICharacterViewModelBase( ConqAICharacterControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqAICharacterViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
