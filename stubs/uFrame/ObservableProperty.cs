// Stand-in for uFrame's observable properties: IObservableProperty and P<T>, a view model property that
// notifies its subscribers on every set and can be computed from other properties (ToComputed).
using System;
using System.Collections.Generic;
using UniRx;

/// <summary>What P&lt;T&gt; and ModelCollection&lt;T&gt; have in common: a name, an untyped value and a change
/// notification (used by computed properties, bindings and the host's property listing).</summary>
public interface IObservableProperty
{
    string PropertyName { get; }
    object ObjectValue { get; }
    /// <summary>The value before the latest set (for a collection: the collection itself).</summary>
    object LastObjectValue { get; }
    /// <summary>Calls <paramref name="onChanged"/> after every set (every change for a collection).</summary>
    IDisposable SubscribeChanged(Action onChanged);
}

/// <summary>An observable view model property. Setting Value stores it, keeps the previous one in LastValue and
/// notifies every subscriber (on every set, equal or not). Subscribing does not emit the current value.
/// As an observer (OnNext) it takes the values a stream pushes into it.</summary>
public class P<T> : IObservableProperty, IObservable<T>, IObserver<T>
{
    T _value;
    T _lastValue;
    readonly UFObserverList<T> _observers = new UFObserverList<T>();

    public P(ViewModel owner, string propertyName)
    {
        PropertyName = propertyName;
    }

    public string PropertyName { get; set; }

    public virtual T Value
    {
        get { return _value; }
        set
        {
            _lastValue = _value;
            _value = value;
            _observers.OnNext(value);
        }
    }

    public T LastValue
    {
        get { return _lastValue; }
    }

    public object ObjectValue
    {
        get { return _value; }
    }

    public object LastObjectValue
    {
        get { return _lastValue; }
    }

    public IDisposable Subscribe(IObserver<T> observer)
    {
        if (observer == null) throw new ArgumentNullException("observer");
        return _observers.Add(observer.OnNext);
    }

    public IDisposable SubscribeChanged(Action onChanged)
    {
        if (onChanged == null) throw new ArgumentNullException("onChanged");
        return _observers.Add(v => onChanged());
    }

    public void OnNext(T value)
    {
        Value = value;
    }

    public void OnError(Exception error)
    {
    }

    public void OnCompleted()
    {
    }

    /// <summary>Makes this a computed property: its Value is set to compute() now and again after any
    /// dependent is set. Dispose the result to stop recomputing.</summary>
    public IDisposable ToComputed(Func<T> compute, params IObservableProperty[] dependents)
    {
        if (compute == null) throw new ArgumentNullException("compute");
        List<IDisposable> subscriptions = new List<IDisposable>();
        if (dependents != null)
        {
            foreach (IObservableProperty dependent in dependents)
            {
                if (dependent == null) continue;
                subscriptions.Add(dependent.SubscribeChanged(() => Value = compute()));
            }
        }
        Value = compute();
        return Disposable.Create(() =>
        {
            foreach (IDisposable s in subscriptions) s.Dispose();
            subscriptions.Clear();
        });
    }

    public override string ToString()
    {
        return _value == null ? "" : _value.ToString();
    }
}

/// <summary>Subscribers of a property or command: notified in subscription order, each call made on a snapshot so
/// that subscribing or disposing during a notification is safe; a disposed subscriber is not called again.</summary>
internal sealed class UFObserverList<T>
{
    sealed class Entry : IDisposable
    {
        public Action<T> Callback;
        public UFObserverList<T> Owner;

        public void Dispose()
        {
            if (Owner == null) return;
            Owner._entries.Remove(this);
            Owner = null;
            Callback = null;
        }
    }

    readonly List<Entry> _entries = new List<Entry>();

    public IDisposable Add(Action<T> callback)
    {
        Entry e = new Entry { Callback = callback, Owner = this };
        _entries.Add(e);
        return e;
    }

    public void OnNext(T value)
    {
        if (_entries.Count == 0) return;
        Entry[] snapshot = _entries.ToArray();
        foreach (Entry e in snapshot)
        {
            Action<T> cb = e.Callback;
            if (cb != null) cb(value);
        }
    }
}
