/*
 * Level UI root view model. Bind creates one integer collection, PlayerSkillIndexMap. Six command
 * fields cover losing, winning, restarting the stage, going to the main screen, and firing player
 * or ally skills by an int argument; none is assigned here.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqLevelUIRootViewModelBase : ViewModel
{
    public ModelCollection<int> _PlayerSkillIndexMapProperty;
    protected CommandWithSender<ConqLevelUIRootViewModel> _LoseGame;
    protected CommandWithSender<ConqLevelUIRootViewModel> _RestartStage;
    protected CommandWithSender<ConqLevelUIRootViewModel> _ToMain;
    protected CommandWithSender<ConqLevelUIRootViewModel> _WinGame;
    protected CommandWithSenderAndArgument<ConqLevelUIRootViewModel, int> _FirePlayerSkill;
    protected CommandWithSenderAndArgument<ConqLevelUIRootViewModel, int> _FireAllySkill;

    public ConqLevelUIRootViewModelBase( ConqLevelUIRootControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqLevelUIRootViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        // Unlike the object collections in other view models, this integer collection gets no
        // change handler.
        _PlayerSkillIndexMapProperty = new ModelCollection<int>( this, "PlayerSkillIndexMap" );
    }
}
