// Stand-in for uFrame's commands: ICommand, CommandBase<T>, CommandWithSender<TSender> and
// CommandWithSenderAndArgument<TSender, TArgument>. Execute calls the controller method the command wraps (with
// the sender view model and the argument), then notifies the command's subscribers.
using System;

/// <summary>What a command's subscribers receive after it ran (they only learn that it ran).</summary>
public class CommandInfo
{
}

/// <summary>A view model command. Execute(argument) keeps the argument in Parameter, runs the wrapped action with it
/// and then notifies subscribers.</summary>
public interface ICommand : IObservable<CommandInfo>
{
    /// <summary>The argument of the latest execution.</summary>
    object Parameter { get; set; }
    void Execute(object argument);
}

/// <summary>Common part of the commands: the subscribers and the execute sequence.</summary>
public abstract class Command : ICommand
{
    readonly UFObserverList<CommandInfo> _subscribers = new UFObserverList<CommandInfo>();

    public object Parameter { get; set; }

    public void Execute(object argument)
    {
        Parameter = argument;
        Invoke(argument);
        _subscribers.OnNext(new CommandInfo());
    }

    public IDisposable Subscribe(IObserver<CommandInfo> observer)
    {
        if (observer == null) throw new ArgumentNullException("observer");
        return _subscribers.Add(observer.OnNext);
    }

    /// <summary>Runs the wrapped method; the base has none.</summary>
    protected virtual void Invoke(object argument)
    {
    }
}

/// <summary>A command whose argument is a <typeparamref name="TArgument"/>.</summary>
public class CommandBase<TArgument> : Command
{
}

/// <summary>A command without argument that calls action(sender).</summary>
public class CommandWithSender<TSender> : Command
{
    readonly TSender _sender;
    readonly Action<TSender> _action;

    public CommandWithSender(TSender sender, Action<TSender> action)
    {
        _sender = sender;
        _action = action;
    }

    protected override void Invoke(object argument)
    {
        if (_action != null) _action(_sender);
    }
}

/// <summary>A command that calls action(sender, argument).</summary>
public class CommandWithSenderAndArgument<TSender, TArgument> : CommandBase<TArgument>
{
    readonly TSender _sender;
    readonly Action<TSender, TArgument> _action;

    public CommandWithSenderAndArgument(TSender sender, Action<TSender, TArgument> action)
    {
        _sender = sender;
        _action = action;
    }

    /// <summary>The argument is cast to the command's type (a weapon given as an item view model passes as it is);
    /// no argument is the type's default.</summary>
    protected override void Invoke(object argument)
    {
        if (_action != null) _action(_sender, argument == null ? default(TArgument) : (TArgument)argument);
    }
}
