// Stand-in for uFrame's ViewBase: the MonoBehaviour that shows a view model. It finds or creates its view model,
// binds in Start (Bind, then its ViewComponents, then AfterBind) and rebinds when given another view model.
using System;
using System.Collections.Generic;
using UniRx;
using UnityEngine;

/// <summary>Base of every view. Its view model (ViewModelObject) comes, at first use, from CreateModel: the
/// generated views call RequestViewModel(controller), which takes the view model registered in the container under
/// ResolveName (or DefaultIdentifier) when there is one, and otherwise has the controller create one, seeds it with
/// InitializeViewModel (the view's inspector values), initializes it with the controller and registers it under
/// that name if it has one. Assigning ViewModelObject rebinds the view to the given view model.</summary>
public class ViewBase : MonoBehaviour, IBindable
{
    [NonSerialized] ViewModel m_ViewModel;
    [NonSerialized] bool m_Bound;
    [NonSerialized] bool m_Started;
    [NonSerialized] bool m_Creating;
    [NonSerialized] List<IDisposable> m_Bindings;

    /// <summary>The name to resolve the view model by; DefaultIdentifier when empty.</summary>
    public string ResolveName;

    /// <summary>Also seed a view model found in the container with this view's inspector values
    /// (InitializeViewModel); by default only a view model the view creates is seeded.</summary>
    public bool InitializeResolvedViewModel;

    // Set while InstantiateView adds a view for a given view model.
    [ThreadStatic] static ViewModel s_Instantiating;

    public virtual Type ViewModelType
    {
        get { return typeof(ViewModel); }
    }

    /// <summary>The identifier a shared view model is registered under (e.g. "ConqGameCore"); none by default.</summary>
    public virtual string DefaultIdentifier
    {
        get { return null; }
    }

    public string Identifier
    {
        get { return string.IsNullOrEmpty(ResolveName) ? DefaultIdentifier : ResolveName; }
    }

    /// <summary>The view model; created (CreateModel) at first read. Setting another one rebinds the view.</summary>
    public ViewModel ViewModelObject
    {
        get
        {
            if (m_ViewModel == null && !m_Creating)
            {
                m_Creating = true;
                try
                {
                    ViewModel given = s_Instantiating;
                    if (given != null && ViewModelType.IsInstanceOfType(given))
                    {
                        s_Instantiating = null;
                        m_ViewModel = given;
                    }
                    else
                    {
                        GameManager.EnsureSceneManagersReady();
                        m_ViewModel = CreateModel();
                    }
                }
                finally
                {
                    m_Creating = false;
                }
            }
            return m_ViewModel;
        }
        set
        {
            if (ReferenceEquals(m_ViewModel, value)) return;
            bool wasBound = m_Bound;
            if (wasBound) UnbindView();
            m_ViewModel = value;
            // A started view binds to what it is given, also after it was left with none (a pooled slot).
            if ((wasBound || m_Started) && value != null) BindView();
        }
    }

    public bool IsBound
    {
        get { return m_Bound; }
    }

    /// <summary>Makes the view model; the generated views return RequestViewModel(their controller).</summary>
    public virtual ViewModel CreateModel()
    {
        return RequestViewModel(null);
    }

    /// <summary>See the class summary. With no controller, a view model of ViewModelType is made directly (its
    /// commands are then not wired).</summary>
    public ViewModel RequestViewModel(Controller controller)
    {
        string id = Identifier;
        if (!string.IsNullOrEmpty(id))
        {
            ViewModel found = GameManager.Container.Resolve(ViewModelType, id) as ViewModel;
            if (found != null)
            {
                if (InitializeResolvedViewModel) InitializeViewModel(found);
                return found;
            }
        }
        ViewModel vm;
        if (controller != null) vm = controller.CreateEmpty();
        else
        {
            if (ViewModelType.IsAbstract)
            {
                Debug.LogError(name + ": no controller to create a " + ViewModelType.Name);
                return null;
            }
            vm = (ViewModel)Activator.CreateInstance(ViewModelType);
        }
        if (!string.IsNullOrEmpty(id)) vm.Identifier = id;
        InitializeViewModel(vm);
        if (controller != null) controller.Initialize(vm);
        if (!string.IsNullOrEmpty(id)) GameManager.Container.RegisterViewModel(vm, id);
        return vm;
    }

    /// <summary>Copies the view's inspector values into a view model it creates.</summary>
    protected virtual void InitializeViewModel(ViewModel viewModel)
    {
    }

    /// <summary>Finds or creates the view model; the view binds in Start, so what the code gives a view between
    /// (a spawned slot handed its item, for one) is what it binds to.</summary>
    public virtual void Awake()
    {
        if (m_ViewModel == null) _ = ViewModelObject;
    }

    public virtual void Start()
    {
        m_Started = true;
        if (!m_Bound) BindView();
    }

    public virtual void OnEnable()
    {
    }

    public virtual void OnDisable()
    {
    }

    public virtual void OnDestroy()
    {
        UnbindView();
    }

    /// <summary>Subscribes the view to its view model (the generated views bind their properties and commands).</summary>
    public virtual void Bind()
    {
    }

    /// <summary>Runs after Bind and the ViewComponents' Bind.</summary>
    public virtual void AfterBind()
    {
    }

    /// <summary>Ends the bindings made for the current view model.</summary>
    public virtual void Unbind()
    {
    }

    void BindView()
    {
        if (m_Bound) return;
        if (ViewModelObject == null) return;
        m_Bound = true;
        Bind();
        foreach (ViewComponent component in GetComponents<ViewComponent>())
        {
            component.m_BoundView = this;
            component.Bind(this);
        }
        AfterBind();
    }

    void UnbindView()
    {
        if (!m_Bound) return;
        m_Bound = false;
        Unbind();
        foreach (ViewComponent component in GetComponents<ViewComponent>())
        {
            component.m_BoundView = null;
            component.Unbind(this);
        }
        if (m_Bindings == null) return;
        IDisposable[] bindings = m_Bindings.ToArray();
        m_Bindings.Clear();
        foreach (IDisposable b in bindings) b.Dispose();
    }

    /// <summary>Ties a binding to this view: it ends when the view unbinds or is destroyed.</summary>
    public void AddBinding(IDisposable binding)
    {
        if (binding == null) return;
        if (m_Bindings == null) m_Bindings = new List<IDisposable>();
        m_Bindings.Add(binding);
    }

    public void ExecuteCommand(ICommand command)
    {
        ExecuteCommand(command, null);
    }

    /// <summary>Runs the command with the argument (converted to the command's type when it can be).</summary>
    public void ExecuteCommand(ICommand command, object argument)
    {
        if (command == null) throw new ArgumentNullException("command", name + ": the command is null (no view model, or one made without a controller).");
        command.Execute(argument);
    }

    public void ExecuteCommand<TArgument>(ICommand command, TArgument argument)
    {
        ExecuteCommand(command, (object)argument);
    }

    /// <summary>Emits once a frame (Update) while the view's object is active.</summary>
    public IObservable<Unit> UpdateAsObservable()
    {
        return UniRx.Triggers.ObservableTriggerExtensions.UpdateAsObservable(this);
    }

    /// <summary>The view's world position, once a frame.</summary>
    public IObservable<Vector3> PositionAsObservable
    {
        get { return UpdateAsObservable().Select(_ => transform.position); }
    }

    /// <summary>A new view showing <paramref name="viewModel"/>: a new GameObject, under this view, with the view
    /// class (a concrete ViewBase whose ViewModelType is the view model's type, or its nearest base type).</summary>
    public ViewBase InstantiateView(ViewModel viewModel)
    {
        if (viewModel == null) return null;
        Type viewType = ViewTypes.For(viewModel.GetType());
        if (viewType == null)
        {
            Debug.LogError("InstantiateView: no view class for " + viewModel.GetType().Name);
            return null;
        }
        GameObject go = new GameObject(viewType.Name);
        go.transform.SetParent(transform, false);
        ViewBase view;
        s_Instantiating = viewModel;
        try
        {
            view = (ViewBase)go.AddComponent(viewType);
        }
        finally
        {
            s_Instantiating = null;
        }
        if (view != null && !ReferenceEquals(view.m_ViewModel, viewModel)) view.ViewModelObject = viewModel;
        return view;
    }

    static class ViewTypes
    {
        static Dictionary<Type, Type> s_Cache;

        public static Type For(Type viewModelType)
        {
            if (s_Cache == null) s_Cache = new Dictionary<Type, Type>();
            Type found;
            if (s_Cache.TryGetValue(viewModelType, out found)) return found;
            List<Type> views = new List<Type>();
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && !t.IsAbstract && typeof(ViewBase).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null) views.Add(t);
            }
            for (Type vm = viewModelType; vm != null && found == null; vm = vm.BaseType)
            {
                foreach (Type t in views)
                {
                    ViewBase probe = null;
                    Type declared;
                    try
                    {
                        probe = (ViewBase)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                        declared = probe.ViewModelType;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (declared == vm && (found == null || found.IsAssignableFrom(t))) found = t;
                }
            }
            s_Cache[viewModelType] = found;
            return found;
        }
    }
}
