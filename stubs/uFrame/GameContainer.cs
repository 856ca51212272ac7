// Stand-in for uFrame's game container (GameManager.Container / SceneManager.Container): instances registered by
// type and by name, Resolve, and [Inject] property/field injection.
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>Holds the game's view models (by name) and controllers (by type). A new registration under the same
/// name or type replaces the old one. Resolve without a name gives the instance registered under exactly that type,
/// else the latest registered instance assignable to it; Resolve(type, name) the instance registered under that name
/// if it is assignable to the type (null otherwise).</summary>
public class GameContainer
{
    readonly Dictionary<Type, object> _byType = new Dictionary<Type, object>();
    readonly Dictionary<string, object> _byName = new Dictionary<string, object>();
    readonly List<object> _instances = new List<object>();

    public void RegisterViewModel<TViewModel>(TViewModel viewModel, string name) where TViewModel : ViewModel
    {
        RegisterInstance(null, viewModel, name);
    }

    public void RegisterController<TController>(TController controller) where TController : Controller
    {
        if (controller == null) throw new ArgumentNullException("controller");
        RegisterInstance(typeof(TController), controller, null);
        if (controller.GetType() != typeof(TController)) RegisterInstance(controller.GetType(), controller, null);
        if (controller.Container == null) controller.Container = this;
    }

    /// <summary>Registers <paramref name="instance"/> under <paramref name="type"/> (when not null) and under
    /// <paramref name="name"/> (when not empty).</summary>
    public void RegisterInstance(Type type, object instance, string name)
    {
        if (instance == null) throw new ArgumentNullException("instance");
        if (type != null)
        {
            object old;
            _byType.TryGetValue(type, out old);
            _byType[type] = instance;
            if (old != null && !ReferenceEquals(old, instance)) Forget(old);
        }
        if (!string.IsNullOrEmpty(name))
        {
            object old;
            _byName.TryGetValue(name, out old);
            _byName[name] = instance;
            if (old != null && !ReferenceEquals(old, instance)) Forget(old);
        }
        if (!_instances.Contains(instance)) _instances.Add(instance);
        Controller controller = instance as Controller;
        if (controller != null && controller.Container == null) controller.Container = this;
    }

    /// <summary>Removes every registration of <paramref name="instance"/>.</summary>
    public void Unregister(object instance)
    {
        if (instance == null) return;
        foreach (Type t in new List<Type>(_byType.Keys))
            if (ReferenceEquals(_byType[t], instance)) _byType.Remove(t);
        foreach (string n in new List<string>(_byName.Keys))
            if (ReferenceEquals(_byName[n], instance)) _byName.Remove(n);
        _instances.Remove(instance);
    }

    void Forget(object old)
    {
        if (_byType.ContainsValue(old) || _byName.ContainsValue(old)) return;
        _instances.Remove(old);
    }

    public T Resolve<T>() where T : class
    {
        return (T)Resolve(typeof(T), null);
    }

    public T Resolve<T>(string name) where T : class
    {
        return (T)Resolve(typeof(T), name);
    }

    public object Resolve(Type type, string name)
    {
        if (type == null) type = typeof(object);
        if (!string.IsNullOrEmpty(name))
        {
            object named;
            if (_byName.TryGetValue(name, out named) && type.IsInstanceOfType(named)) return named;
            return null;
        }
        object exact;
        if (_byType.TryGetValue(type, out exact)) return exact;
        for (int i = _instances.Count - 1; i >= 0; i--)
            if (type.IsInstanceOfType(_instances[i])) return _instances[i];
        return null;
    }

    /// <summary>Fills every [Inject] property and field of <paramref name="target"/> (declared on its class or any
    /// base class, public or not) that resolves to something; members that resolve to nothing are left as they are.</summary>
    public void Inject(object target)
    {
        if (target == null) return;
        HashSet<string> done = new HashSet<string>();
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
        {
            foreach (PropertyInfo p in t.GetProperties(flags))
            {
                if (p.GetIndexParameters().Length != 0 || done.Contains(p.Name)) continue;
                InjectAttribute attr = (InjectAttribute)Attribute.GetCustomAttribute(p, typeof(InjectAttribute), true);
                if (attr == null) continue;
                done.Add(p.Name);
                MethodInfo setter = p.GetSetMethod(true);
                if (setter == null) continue;
                object value = Resolve(p.PropertyType, attr.Name);
                if (value != null) p.SetValue(target, value, null);
            }
            foreach (FieldInfo f in t.GetFields(flags))
            {
                if (done.Contains(f.Name)) continue;
                InjectAttribute attr = (InjectAttribute)Attribute.GetCustomAttribute(f, typeof(InjectAttribute), true);
                if (attr == null) continue;
                done.Add(f.Name);
                object value = Resolve(f.FieldType, attr.Name);
                if (value != null) f.SetValue(target, value);
            }
        }
    }

    /// <summary>Injects every registered instance (including the scene manager being set up), and the controllers of
    /// the registered view models: a view model kept from an earlier scene keeps its controller, which so gets the
    /// current scene's registrations too.</summary>
    public void InjectAll()
    {
        object[] instances = _instances.ToArray();
        foreach (object instance in instances) Inject(instance);
        foreach (object instance in instances)
        {
            ViewModel viewModel = instance as ViewModel;
            if (viewModel != null && viewModel.Controller != null && !_instances.Contains(viewModel.Controller)) Inject(viewModel.Controller);
        }
    }
}
