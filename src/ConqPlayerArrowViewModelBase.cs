/*
 * Player arrow view model. Bind creates two Vector3 properties, the avatar position and a target
 * position. Two unassigned commands, each with a Vector3 argument, cover moving to a point and
 * setting the initial position.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqPlayerArrowViewModelBase : ViewModel
{
    public P<Vector3> _AvatarPositionProperty;
    public P<Vector3> _TargetPositionProperty;
    protected CommandWithSenderAndArgument<ConqPlayerArrowViewModel, Vector3> _MoveTo;
    protected CommandWithSenderAndArgument<ConqPlayerArrowViewModel, Vector3> _SetInitPosition;

    public ConqPlayerArrowViewModelBase( ConqPlayerArrowControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqPlayerArrowViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        // Both properties stay null until Bind runs after the base binding.
        _AvatarPositionProperty = new P<Vector3>( this, "AvatarPosition" );
        _TargetPositionProperty = new P<Vector3>( this, "TargetPosition" );
    }
}
