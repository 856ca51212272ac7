// Stand-in for uFrame's ModelCollection<T>: a view model list that raises CollectionChanged on every add, insert,
// remove, replace and clear (one event per AddRange), plus the single-argument change-handler delegate uFrame
// declared in System.Collections.ObjectModel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace System.Collections.ObjectModel
{
    /// <summary>The handler type of ModelCollection.CollectionChanged: the change arguments only, no sender.</summary>
    public delegate void NotifyCollectionChangedEventHandler(NotifyCollectionChangedEventArgs changeArgs);
}

/// <summary>A list that reports its changes. Add/Insert/AddRange raise an Add event with the new items; Remove and
/// RemoveAt a Remove event with the old item; Clear a Remove event with every old item (Reset when it was empty);
/// setting an element a Replace event. As in uFrame, NewItems and OldItems are never null: a list with no new
/// (or no old) items is empty, so handlers can read args.NewItems on any event.</summary>
public class ModelCollection<T> : IList<T>, IObservableProperty
{
    readonly List<T> _items = new List<T>();
    readonly UFObserverList<NotifyCollectionChangedEventArgs> _changed = new UFObserverList<NotifyCollectionChangedEventArgs>();

    public ModelCollection(ViewModel owner, string propertyName)
    {
        PropertyName = propertyName;
    }

    public event System.Collections.ObjectModel.NotifyCollectionChangedEventHandler CollectionChanged;

    public string PropertyName { get; set; }

    /// <summary>The collection itself.</summary>
    public object ObjectValue
    {
        get { return this; }
    }

    public object LastObjectValue
    {
        get { return this; }
    }

    public IDisposable SubscribeChanged(Action onChanged)
    {
        if (onChanged == null) throw new ArgumentNullException("onChanged");
        return _changed.Add(a => onChanged());
    }

    public int Count
    {
        get { return _items.Count; }
    }

    public bool IsReadOnly
    {
        get { return false; }
    }

    public T this[int index]
    {
        get { return _items[index]; }
        set
        {
            T old = _items[index];
            _items[index] = value;
            Raise(Args(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, (object)value, (object)old, index)));
        }
    }

    public void Add(T item)
    {
        _items.Add(item);
        Raise(Args(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (object)item, _items.Count - 1)));
    }

    public void AddRange(IEnumerable<T> items)
    {
        if (items == null) return;
        List<T> added = new List<T>(items);
        if (added.Count == 0) return;
        int start = _items.Count;
        _items.AddRange(added);
        Raise(Args(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (IList)added, start)));
    }

    public void Insert(int index, T item)
    {
        _items.Insert(index, item);
        Raise(Args(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (object)item, index)));
    }

    public bool Remove(T item)
    {
        int index = _items.IndexOf(item);
        if (index < 0) return false;
        RemoveAt(index);
        return true;
    }

    public void RemoveAt(int index)
    {
        T old = _items[index];
        _items.RemoveAt(index);
        Raise(Args(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (object)old, index)));
    }

    public void Clear()
    {
        if (_items.Count == 0)
        {
            Raise(Args(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)));
            return;
        }
        List<T> old = new List<T>(_items);
        _items.Clear();
        Raise(Args(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (IList)old, 0)));
    }

    public bool Contains(T item)
    {
        return _items.Contains(item);
    }

    public int IndexOf(T item)
    {
        return _items.IndexOf(item);
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
        _items.CopyTo(array, arrayIndex);
    }

    public IEnumerator<T> GetEnumerator()
    {
        return _items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _items.GetEnumerator();
    }

    static readonly FieldInfo s_NewItems = typeof(NotifyCollectionChangedEventArgs).GetField("_newItems", BindingFlags.Instance | BindingFlags.NonPublic);
    static readonly FieldInfo s_OldItems = typeof(NotifyCollectionChangedEventArgs).GetField("_oldItems", BindingFlags.Instance | BindingFlags.NonPublic);

    // The library's change arguments leave NewItems (or OldItems) null when there are none: give them empty lists.
    static NotifyCollectionChangedEventArgs Args(NotifyCollectionChangedEventArgs args)
    {
        if (args.NewItems == null && s_NewItems != null) s_NewItems.SetValue(args, new object[0]);
        if (args.OldItems == null && s_OldItems != null) s_OldItems.SetValue(args, new object[0]);
        return args;
    }

    void Raise(NotifyCollectionChangedEventArgs args)
    {
        System.Collections.ObjectModel.NotifyCollectionChangedEventHandler handler = CollectionChanged;
        if (handler != null) handler(args);
        _changed.OnNext(args);
    }

    public override string ToString()
    {
        return "Count = " + _items.Count;
    }
}
