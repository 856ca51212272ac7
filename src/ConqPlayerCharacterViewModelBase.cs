/*
 * Player character view model that adds a MoveTo command taking a Vector3 to
 * ConqCharacterViewModel, and no properties; Bind only forwards to the base.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqPlayerCharacterViewModelBase : ConqCharacterViewModel
{
    protected CommandWithSenderAndArgument<ConqPlayerCharacterViewModel, Vector3> _MoveTo;

    public ConqPlayerCharacterViewModelBase( ConqPlayerCharacterControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqPlayerCharacterViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
