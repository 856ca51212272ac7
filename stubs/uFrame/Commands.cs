// Stand-in for uFrame's commands: ICommand, CommandBase<T>, CommandWithSender<TSender> and
// CommandWithSenderAndArgument<TSender, TArgument>. Execute calls the controller method the command wraps (with
// the sender view model and the argument), then notifies the command's subscribers.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>What a command's subscribers receive after it ran (they only learn that it ran).</summary>
public class CommandInfo
{
}

/// <summary>A view model command. Execute(argument) converts the argument to the type the wrapped method takes,
/// keeps it in Parameter, runs the wrapped action and then notifies subscribers.</summary>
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
        object converted = ConvertArgument(argument);
        Parameter = converted;
        Invoke(converted);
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

    protected virtual object ConvertArgument(object argument)
    {
        return argument;
    }
}

/// <summary>A command whose argument is a <typeparamref name="TArgument"/>.</summary>
public class CommandBase<TArgument> : Command
{
    protected override object ConvertArgument(object argument)
    {
        return CommandArgument.Convert(argument, typeof(TArgument));
    }
}

/// <summary>A command without argument that calls action(sender).</summary>
public class CommandWithSender<TSender> : Command
{
    public CommandWithSender(TSender sender, Action<TSender> action)
    {
        TypedSender = sender;
        Action = action;
    }

    public TSender TypedSender { get; private set; }

    public Action<TSender> Action { get; private set; }

    protected override void Invoke(object argument)
    {
        if (Action != null) Action(TypedSender);
    }
}

/// <summary>A command that calls action(sender, argument).</summary>
public class CommandWithSenderAndArgument<TSender, TArgument> : CommandBase<TArgument>
{
    public CommandWithSenderAndArgument(TSender sender, Action<TSender, TArgument> action)
    {
        TypedSender = sender;
        Action = action;
    }

    public TSender TypedSender { get; private set; }

    public Action<TSender, TArgument> Action { get; private set; }

    protected override void Invoke(object argument)
    {
        if (Action != null) Action(TypedSender, (TArgument)argument);
    }
}

/// <summary>Turns an execute argument into the type a command takes: the value itself when it already is one
/// (a weapon view model passed as an item view model, for example), the default for null, a number or enum
/// converted between types or parsed from text (invariant culture), a Vector3 parsed from "x,y,z" or "(x, y, z)".
/// Anything else is an ArgumentException.</summary>
public static class CommandArgument
{
    public static object Convert(object value, Type target)
    {
        if (target == null || target == typeof(void) || target == typeof(object)) return value;
        if (value == null)
        {
            if (target.IsValueType && Nullable.GetUnderlyingType(target) == null) return Activator.CreateInstance(target);
            return null;
        }
        if (target.IsInstanceOfType(value)) return value;

        Type type = Nullable.GetUnderlyingType(target) ?? target;
        string text = value as string;
        try
        {
            if (type.IsEnum)
            {
                if (text != null) return Enum.Parse(type, text.Trim(), true);
                return Enum.ToObject(type, value);
            }
            if (type == typeof(Vector3) && text != null) return ParseVector3(text);
            if (type == typeof(string)) return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(bool) && text != null) return bool.Parse(text.Trim());
            if (type.IsPrimitive || type == typeof(decimal))
            {
                if (value is IConvertible) return System.Convert.ChangeType(text != null ? text.Trim() : value, type, CultureInfo.InvariantCulture);
            }
        }
        catch (Exception e)
        {
            if (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
                throw new ArgumentException("'" + value + "' is not a valid " + type.Name + ": " + e.Message, "argument", e);
            throw;
        }
        throw new ArgumentException("An argument of type " + value.GetType().Name + " cannot be used as " + target.Name + ".", "argument");
    }

    static Vector3 ParseVector3(string text)
    {
        string[] parts = text.Trim().TrimStart('(').TrimEnd(')').Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 2 || parts.Length > 3) throw new FormatException("expected x,y,z");
        float x = float.Parse(parts[0], CultureInfo.InvariantCulture);
        float y = float.Parse(parts[1], CultureInfo.InvariantCulture);
        float z = parts.Length > 2 ? float.Parse(parts[2], CultureInfo.InvariantCulture) : 0f;
        return new Vector3(x, y, z);
    }
}
