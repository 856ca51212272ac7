/*
 * Main screen UI view model. Bind creates the player arrow and target stage name properties and
 * the Spots collection of map spots, wiring that collection to an empty virtual handler. Commands
 * declare starting a battle by a stage string, reacting to a ground touch at a Vector3, and
 * returning to the start screen.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqMainUIRootViewModelBase : ViewModel
{
    public P<ConqPlayerArrowViewModel> _PlayerArrowProperty;
    public P<string> _TargetStageNameProperty;
    public ModelCollection<ConqMapSpotViewModel> _SpotsProperty;
    protected CommandWithSenderAndArgument<ConqMainUIRootViewModel, string> _ToBattle;
    protected CommandWithSenderAndArgument<ConqMainUIRootViewModel, Vector3> _GroundTouched;
    protected CommandWithSender<ConqMainUIRootViewModel> _ToStart;

    public ConqMainUIRootViewModelBase( ConqMainUIRootControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqMainUIRootViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        _PlayerArrowProperty = new P<ConqPlayerArrowViewModel>( this, "PlayerArrow" );
        _TargetStageNameProperty = new P<string>( this, "TargetStageName" );
        _SpotsProperty = new ModelCollection<ConqMapSpotViewModel>( this, "Spots" );
        // The subscription follows creation, so an override of SpotsCollectionChanged sees every
        // change made after Bind.
        _SpotsProperty.CollectionChanged += SpotsCollectionChanged;
    }

    protected virtual void SpotsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }
}
