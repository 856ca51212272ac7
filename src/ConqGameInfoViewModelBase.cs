/*
 * Game progress view model. Bind creates integer counters for cleared main and extra stages and a
 * boolean collection for friend join events; it declares no commands.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqGameInfoViewModelBase : ViewModel
{
    public P<int> _MainStageClearedProperty;
    public P<int> _ExtraStageClearedProperty;
    public ModelCollection<bool> _FriendJoinEventOccuredProperty;

    public ConqGameInfoViewModelBase( ConqGameInfoControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqGameInfoViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        _MainStageClearedProperty = new P<int>( this, "MainStageCleared" );
        _ExtraStageClearedProperty = new P<int>( this, "ExtraStageCleared" );
        // No change handler is attached to this collection, unlike the object collections in the
        // game core and inventory view models.
        _FriendJoinEventOccuredProperty = new ModelCollection<bool>( this, "FriendJoinEventOccured" );
    }
}
