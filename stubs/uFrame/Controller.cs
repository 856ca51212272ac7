// Stand-in for uFrame's Controller: creates and initializes its view models and executes commands.
using System;

/// <summary>Base of every controller. Its [Inject] members are filled by the container it is registered in
/// (GameContainer.InjectAll); a controller made with plain `new` and never registered keeps them empty.</summary>
public abstract class Controller
{
    /// <summary>The container the scene manager gave it (the game's one container).</summary>
    public GameContainer Container { get; set; }

    /// <summary>A new view model of this controller's type, its commands wired to this controller.</summary>
    public virtual ViewModel CreateEmpty()
    {
        throw new NotSupportedException(GetType().Name + " does not create view models.");
    }

    /// <summary>CreateEmpty, then Initialize.</summary>
    public ViewModel Create()
    {
        ViewModel viewModel = CreateEmpty();
        Initialize(viewModel);
        return viewModel;
    }

    public virtual void Initialize(ViewModel viewModel)
    {
    }

    public void ExecuteCommand(ICommand command)
    {
        ExecuteCommand(command, null);
    }

    /// <summary>Runs the command with the argument, e.g. an item view model that is a weapon for SetWeapon.</summary>
    public void ExecuteCommand(ICommand command, object argument)
    {
        if (command == null) throw new ArgumentNullException("command", "The command is null: its view model was made without a controller.");
        command.Execute(argument);
    }

    public void ExecuteCommand<TArgument>(ICommand command, TArgument argument)
    {
        ExecuteCommand(command, (object)argument);
    }
}
