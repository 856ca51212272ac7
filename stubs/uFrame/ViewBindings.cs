// Stand-in for uFrame's ViewBindings: the binding helpers views and view models call (BindProperty,
// BindCommandExecuted, BindToViewCollection, DisposeWith, DisposeWhenChanged, EnsureComponent).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using UniRx;
using UnityEngine;

public static class ViewBindings
{
    /// <summary>Calls <paramref name="changed"/> with the property's value now and after each set; with
    /// <paramref name="onlyWhenChanged"/>, a set that keeps the same value is skipped. Ends with the bindable.</summary>
    public static IDisposable BindProperty<T>(this IBindable bindable, P<T> property, Action<T> changed, bool onlyWhenChanged = true)
    {
        if (property == null) throw new ArgumentNullException("property");
        if (changed == null) throw new ArgumentNullException("changed");
        IDisposable binding = property.Subscribe(new ActionObserver<T>(value =>
        {
            if (onlyWhenChanged && EqualityComparer<T>.Default.Equals(property.LastValue, value)) return;
            changed(value);
        }));
        if (bindable != null) bindable.AddBinding(binding);
        changed(property.Value);
        return binding;
    }

    /// <summary>Calls <paramref name="executed"/> after each execution of the command. Ends with the bindable.</summary>
    public static IDisposable BindCommandExecuted(this IBindable bindable, ICommand command, Action executed)
    {
        if (command == null) throw new ArgumentNullException("command");
        if (executed == null) throw new ArgumentNullException("executed");
        IDisposable binding = command.Subscribe(new ActionObserver<CommandInfo>(info => executed()));
        if (bindable != null) bindable.AddBinding(binding);
        return binding;
    }

    /// <summary>Keeps one child view per item of the collection: <paramref name="createView"/> makes the view of an
    /// item (put under <paramref name="container"/>, or the view), <paramref name="added"/> / <paramref name="removed"/>
    /// are told, and a removed item's view is destroyed. With <paramref name="viewFirst"/>, the views already under
    /// the container put their view models into the collection first.</summary>
    public static IDisposable BindToViewCollection<TItem>(this ViewBase view, ModelCollection<TItem> collection,
        Func<ViewModel, ViewBase> createView, Action<ViewBase> added, Action<ViewBase> removed,
        Transform container, bool viewFirst = false) where TItem : ViewModel
    {
        if (collection == null) throw new ArgumentNullException("collection");
        Transform parent = container != null ? container : view.transform;
        Dictionary<ViewModel, ViewBase> views = new Dictionary<ViewModel, ViewBase>();

        if (viewFirst)
        {
            foreach (Transform child in parent)
            {
                ViewBase childView = child.GetComponent<ViewBase>();
                if (childView == null) continue;
                TItem item = childView.ViewModelObject as TItem;
                if (item == null || views.ContainsKey(item)) continue;
                views[item] = childView;
                if (!collection.Contains(item)) collection.Add(item);
                if (added != null) added(childView);
            }
        }

        Action<TItem> add = item =>
        {
            if (item == null || views.ContainsKey(item)) return;
            ViewBase itemView = createView(item);
            if (itemView == null) return;
            if (itemView.transform.parent != parent) itemView.transform.SetParent(parent, false);
            views[item] = itemView;
            if (added != null) added(itemView);
        };

        foreach (TItem item in new List<TItem>(collection)) add(item);

        System.Collections.ObjectModel.NotifyCollectionChangedEventHandler handler = args =>
        {
            if (args.OldItems != null)
            {
                foreach (object o in args.OldItems)
                {
                    ViewModel item = o as ViewModel;
                    ViewBase itemView;
                    if (item == null || !views.TryGetValue(item, out itemView)) continue;
                    views.Remove(item);
                    if (removed != null) removed(itemView);
                    if (itemView != null) UnityEngine.Object.Destroy(itemView.gameObject);
                }
            }
            if (args.NewItems != null)
                foreach (object o in args.NewItems) add(o as TItem);
        };
        collection.CollectionChanged += handler;
        IDisposable binding = Disposable.Create(() => collection.CollectionChanged -= handler);
        view.AddBinding(binding);
        return binding;
    }

    /// <summary>Disposes <paramref name="disposable"/> when <paramref name="gameObject"/> is destroyed.</summary>
    public static IDisposable DisposeWith(IDisposable disposable, GameObject gameObject)
    {
        return UniRx.DisposableExtensions.DisposeWith(disposable, gameObject);
    }

    /// <summary>Ties <paramref name="disposable"/> to a view model or view: it ends when that unbinds.</summary>
    public static IDisposable DisposeWith(this IDisposable disposable, IBindable bindable)
    {
        if (disposable == null) throw new ArgumentNullException("disposable");
        if (bindable != null) bindable.AddBinding(disposable);
        return disposable;
    }

    /// <summary>Disposes <paramref name="disposable"/> the first time <paramref name="property"/> is set to another
    /// value than it had.</summary>
    public static IDisposable DisposeWhenChanged(IDisposable disposable, IObservableProperty property)
    {
        if (disposable == null) throw new ArgumentNullException("disposable");
        if (property == null) throw new ArgumentNullException("property");
        IDisposable watch = null;
        bool done = false;
        watch = property.SubscribeChanged(() =>
        {
            if (done || Equals(property.LastObjectValue, property.ObjectValue)) return;
            done = true;
            disposable.Dispose();
            if (watch != null) watch.Dispose();
        });
        return Disposable.Create(() =>
        {
            done = true;
            watch.Dispose();
            disposable.Dispose();
        });
    }

    /// <summary>The component of type <typeparamref name="T"/> on the object, added if there is none.</summary>
    public static T EnsureComponent<T>(GameObject gameObject) where T : Component
    {
        return gameObject.GetOrAddComponent<T>();
    }

    sealed class ActionObserver<T> : IObserver<T>
    {
        readonly Action<T> _onNext;

        public ActionObserver(Action<T> onNext)
        {
            _onNext = onNext;
        }

        public void OnNext(T value)
        {
            _onNext(value);
        }

        public void OnError(Exception error)
        {
        }

        public void OnCompleted()
        {
        }
    }
}
