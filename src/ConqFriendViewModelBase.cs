/*
 * Friend view model base. Bind creates three named properties after the base binding. Six command
 * fields cover enemy visibility, movement, attacking and attack range display, but none of them is
 * assigned here.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqFriendViewModelBase : ConqAICharacterViewModel
{
    public P<bool> _IsAssignedProperty;
    public P<int> _FriendIndexProperty;
    public P<bool> _IsOpenedProperty;
    protected CommandWithSender<ConqFriendViewModel> _EnemyOnScreen;
    protected CommandWithSender<ConqFriendViewModel> _EnemyOffScreen;
    protected CommandWithSenderAndArgument<ConqFriendViewModel, Vector3> _MoveTo;
    protected CommandWithSenderAndArgument<ConqFriendViewModel, ConqCharacterViewModel> _AttackVictimNow;
    protected CommandWithSender<ConqFriendViewModel> _ShowAttackRange;
    protected CommandWithSender<ConqFriendViewModel> _HideAttackRange;

    public ConqFriendViewModelBase( ConqFriendControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqFriendViewModelBase()
    {
    }

    /// <summary>
    /// These property fields stay null until Bind runs; base.Bind goes first, so the inherited
    /// properties exist before these are added.
    /// </summary>
    public override void Bind() 
    { 
        base.Bind();
        // Each property is created under the name string shown; the field name is that name with
        // an underscore prefix and a Property suffix.
        _IsAssignedProperty = new P<bool>( this, "IsAssigned" );
        _FriendIndexProperty = new P<int>( this, "FriendIndex" );
        _IsOpenedProperty = new P<bool>( this, "IsOpened" );
    }
}
