// Stand-in for UniRx's Disposable helpers and CompositeDisposable: a bag of subscriptions disposed together.
using System;
using System.Collections.Generic;

namespace UniRx
{
    public static class Disposable
    {
        public static readonly IDisposable Empty = new ActionDisposable(null);

        public static IDisposable Create(Action dispose)
        {
            return new ActionDisposable(dispose);
        }

        sealed class ActionDisposable : IDisposable
        {
            Action dispose;
            public ActionDisposable(Action dispose) { this.dispose = dispose; }
            public void Dispose()
            {
                Action a = dispose;
                dispose = null;
                if (a != null) a();
            }
        }
    }

    /// <summary>Holds subscriptions; Clear disposes and forgets them, Dispose also disposes whatever is added later.</summary>
    public sealed class CompositeDisposable : IDisposable
    {
        readonly List<IDisposable> items = new List<IDisposable>();
        bool isDisposed;

        public void Add(IDisposable item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (isDisposed) { item.Dispose(); return; }
            items.Add(item);
        }

        public void Clear()
        {
            IDisposable[] old = items.ToArray();
            items.Clear();
            foreach (IDisposable d in old) d.Dispose();
        }

        public void Dispose()
        {
            if (isDisposed) return;
            isDisposed = true;
            Clear();
        }
    }

    /// <summary>Holds one disposable that may arrive after Dispose was asked for (then it is disposed at once).</summary>
    internal sealed class SingleDisposable : IDisposable
    {
        IDisposable current;
        bool isDisposed;

        public void Set(IDisposable d)
        {
            if (d == null) return;
            if (isDisposed) { d.Dispose(); return; }
            current = d;
        }

        public void Dispose()
        {
            if (isDisposed) return;
            isDisposed = true;
            IDisposable d = current;
            current = null;
            if (d != null) d.Dispose();
        }
    }
}
