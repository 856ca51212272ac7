/*
 * Start screen view model holding five unassigned command fields: moving to the main screen,
 * loading saved or default data, and going to the opening or the tutorial. It has no properties,
 * and Bind only forwards to the base.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqStartUIRootViewModelBase : ViewModel
{
    protected CommandWithSender<ConqStartUIRootViewModel> _ToMain;
    /// <summary>
    /// LoadSavedData takes a string here, while the game core's LoadSavedData command takes an int.
    /// </summary>
    protected CommandWithSenderAndArgument<ConqStartUIRootViewModel, string> _LoadSavedData;
    protected CommandWithSender<ConqStartUIRootViewModel> _LoadDefaultData;
    protected CommandWithSender<ConqStartUIRootViewModel> _ToOpening;
    protected CommandWithSender<ConqStartUIRootViewModel> _ToTutorial;

    public ConqStartUIRootViewModelBase( ConqStartUIRootControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqStartUIRootViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
