/*
 * Abstract controller for the start screen. CreateEmpty builds a ConqStartUIRootViewModel tied to
 * this controller, and CreateConqStartUIRoot casts what Create returns. Initialize passes the view
 * model to the abstract InitializeConqStartUIRoot hook without calling base.Initialize. The UI and
 * game core view models are injected by name, and the start screen commands are empty virtuals for
 * subclasses to override.
 */
using UnityEngine;

public abstract class ConqStartUIRootControllerBase : Controller
{

    public abstract void InitializeConqStartUIRoot(ConqStartUIRootViewModel conqStartUIRoot); 

	protected ConqStartUIRootControllerBase()
	{
	}

    /// <summary>
    /// Each key picks which registered view model instance this property receives; unlike the
    /// character controller, no controllers are injected here.
    /// </summary>
    [Inject( "ConqLevelUIRoot" )]
    public ConqLevelUIRootViewModel ConqLevelUIRoot { get; set; }
    [Inject( "ConqStartUIRoot" )]
    public ConqStartUIRootViewModel ConqStartUIRoot { get; set; }
    [Inject( "ConqMainUIRoot" )]
    public ConqMainUIRootViewModel ConqMainUIRoot { get; set; }
    [Inject( "ConqGameCore" )]
    public ConqGameCoreViewModel ConqGameCore { get; set; }

    public override ViewModel CreateEmpty()
    {
        return new ConqStartUIRootViewModel( this, true );
    }
    
    public virtual ConqStartUIRootViewModel CreateConqStartUIRoot()
    {
        return (ConqStartUIRootViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeConqStartUIRoot( (ConqStartUIRootViewModel)viewModel );
    }

    /// <summary>
    /// LoadSavedData is the only handler with an argument, a string; the others take just the start
    /// UI view model.
    /// </summary>
    public virtual void ToMain(ConqStartUIRootViewModel conqStartUIRoot){}
    public virtual void LoadSavedData(ConqStartUIRootViewModel conqStartUIRoot, string arg){}
    public virtual void LoadDefaultData(ConqStartUIRootViewModel conqStartUIRoot){}
    public virtual void ToOpening(ConqStartUIRootViewModel conqStartUIRoot){}
    public virtual void ToTutorial(ConqStartUIRootViewModel conqStartUIRoot){}
}
