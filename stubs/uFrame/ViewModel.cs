// Stand-in for uFrame's ViewModel, with ViewModelPropertyInfo / ViewModelCommandInfo (what FillProperties and
// FillCommands list) and ISerializerStream (the Read/Write contract; no stream implementation is provided).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Something bindings can be tied to: they end when it unbinds (view model) or is destroyed (view).</summary>
public interface IBindable
{
    void AddBinding(IDisposable binding);
}

/// <summary>Base of every view model. The controller constructor first wires the commands to that controller's
/// methods (WireCommands), then runs Bind() (which creates the properties and may subscribe to the commands); the
/// parameterless constructor only runs Bind() (no commands). Initialization by the controller
/// (Controller.Initialize) is not done here: Controller.Create, the scene managers and the views call it.</summary>
public abstract class ViewModel : IBindable, IDisposable
{
    static int s_NextId;

    Controller _controller;
    string _identifier;
    readonly List<IDisposable> _bindings = new List<IDisposable>();

    protected ViewModel()
    {
        Bind();
    }

    protected ViewModel(Controller controller, bool initialize = true)
    {
        if (controller == null) throw new ArgumentNullException("controller");
        Controller = controller;
        Bind();
    }

    /// <summary>The controller whose methods the commands call; setting it (re)wires the commands.</summary>
    public Controller Controller
    {
        get { return _controller; }
        set
        {
            _controller = value;
            if (value != null) WireCommands(value);
        }
    }

    /// <summary>The name it is registered under (scene managers and views set it); a unique one otherwise.</summary>
    public virtual string Identifier
    {
        get
        {
            if (string.IsNullOrEmpty(_identifier)) _identifier = GetType().Name + "#" + (++s_NextId);
            return _identifier;
        }
        set { _identifier = value; }
    }

    public virtual void Bind()
    {
    }

    /// <summary>Ends every binding tied to this view model (computed properties, BindProperty...).</summary>
    public virtual void Unbind()
    {
        IDisposable[] bindings = _bindings.ToArray();
        _bindings.Clear();
        foreach (IDisposable b in bindings) b.Dispose();
    }

    public void AddBinding(IDisposable binding)
    {
        if (binding != null) _bindings.Add(binding);
    }

    protected virtual void WireCommands(Controller controller)
    {
    }

    protected virtual void FillProperties(List<ViewModelPropertyInfo> list)
    {
    }

    protected virtual void FillCommands(List<ViewModelCommandInfo> list)
    {
    }

    /// <summary>The properties this view model lists in FillProperties (name, value, kind).</summary>
    public List<ViewModelPropertyInfo> GetViewModelProperties()
    {
        List<ViewModelPropertyInfo> list = new List<ViewModelPropertyInfo>();
        FillProperties(list);
        return list;
    }

    /// <summary>The commands this view model lists in FillCommands (name, command, parameter type).</summary>
    public List<ViewModelCommandInfo> GetViewModelCommands()
    {
        List<ViewModelCommandInfo> list = new List<ViewModelCommandInfo>();
        FillCommands(list);
        return list;
    }

    public virtual void Write(ISerializerStream stream)
    {
    }

    public virtual void Read(ISerializerStream stream)
    {
    }

    public virtual void Dispose()
    {
        Unbind();
    }

    public override string ToString()
    {
        return GetType().Name + " (" + Identifier + ")";
    }
}

/// <summary>One property as FillProperties lists it.</summary>
public class ViewModelPropertyInfo
{
    /// <summary>The flags say what kind of property it is (view model, collection, enum, computed); nothing reads
    /// them back.</summary>
    public ViewModelPropertyInfo(IObservableProperty property, bool isElementProperty, bool isCollectionProperty, bool isEnum, bool isComputed)
    {
        Property = property;
    }

    public IObservableProperty Property { get; private set; }

    public string Name
    {
        get { return Property == null ? null : Property.PropertyName; }
    }
}

/// <summary>One command as FillCommands lists it.</summary>
public class ViewModelCommandInfo
{
    public ViewModelCommandInfo(string name, ICommand command)
    {
        Name = name;
        Command = command;
    }

    public string Name { get; private set; }
    public ICommand Command { get; private set; }
    /// <summary>The argument type; typeof(void) when the command takes none.</summary>
    public Type ParameterType { get; set; }
}

/// <summary>What Read/Write of a view model use to save and load it.</summary>
public interface ISerializerStream
{
    /// <summary>When false, only plain values are written and read, not child view models and collections.</summary>
    bool DeepSerialize { get; set; }

    void SerializeInt(string name, int value);
    void SerializeBool(string name, bool value);
    void SerializeFloat(string name, float value);
    void SerializeString(string name, string value);
    void SerializeVector3(string name, Vector3 value);
    void SerializeObject(string name, ViewModel value);
    void SerializeArray<T>(string name, IEnumerable<T> items) where T : ViewModel;

    int DeserializeInt(string name);
    bool DeserializeBool(string name);
    float DeserializeFloat(string name);
    string DeserializeString(string name);
    Vector3 DeserializeVector3(string name);
    T DeserializeObject<T>(string name) where T : ViewModel;
    IEnumerable<T> DeserializeObjectArray<T>(string name) where T : ViewModel;
}
