/*
 * Map spot view model with a single Vector3 AvatarPosition property, created in Bind, and two
 * unassigned command fields for showing and hiding the spot menu.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqMapSpotViewModelBase : ViewModel
{
    public P<Vector3> _AvatarPositionProperty;
    protected CommandWithSender<ConqMapSpotViewModel> _ShowSpotMenu;
    protected CommandWithSender<ConqMapSpotViewModel> _HideSpotMenu;

    public ConqMapSpotViewModelBase( ConqMapSpotControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqMapSpotViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        _AvatarPositionProperty = new P<Vector3>( this, "AvatarPosition" );
    }
}
