// Stand-in for UniRx's Subscribe(Action...) extension methods on System.IObservable<T>.
using System;
using System.Runtime.ExceptionServices;

namespace UniRx
{
    /// <summary>
    /// Only the onNext overload and the onNext-with-onCompleted overload exist in this stub, unlike
    /// UniRx, which also has Subscribe overloads taking an onError handler. So every Subscriber
    /// made here gets null for onError, and an error that reaches it is thrown again.
    /// </summary>
    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext)
        {
            return Subscriber<T>.Run(source, onNext, null, null);
        }

        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action onCompleted)
        {
            return Subscriber<T>.Run(source, onNext, null, onCompleted);
        }
    }

    /// <summary>The end of a chain: calls the actions; after an error or completion, or once disposed, it is silent.
    /// An error with no handler is thrown again to whoever made the source emit.</summary>
    internal sealed class Subscriber<T> : IObserver<T>, IDisposable
    {
        readonly Action<T> onNext;
        readonly Action<Exception> onError;
        readonly Action onCompleted;
        readonly SingleDisposable upstream = new SingleDisposable();
        bool stopped;

        Subscriber(Action<T> onNext, Action<Exception> onError, Action onCompleted)
        {
            if (onNext == null) throw new ArgumentNullException("onNext");
            this.onNext = onNext;
            this.onError = onError;
            this.onCompleted = onCompleted;
        }

        public static IDisposable Run(IObservable<T> source, Action<T> onNext, Action<Exception> onError, Action onCompleted)
        {
            if (source == null) throw new ArgumentNullException("source");
            Subscriber<T> s = new Subscriber<T>(onNext, onError, onCompleted);
            s.upstream.Set(source.Subscribe(s));
            return s;
        }

        public void OnNext(T value)
        {
            if (!stopped) onNext(value);
        }

        public void OnError(Exception error)
        {
            if (stopped) return;
            stopped = true;
            upstream.Dispose();
            if (onError != null) onError(error);
            else ExceptionDispatchInfo.Capture(error).Throw();
        }

        public void OnCompleted()
        {
            if (stopped) return;
            stopped = true;
            upstream.Dispose();
            if (onCompleted != null) onCompleted();
        }

        public void Dispose()
        {
            stopped = true;
            upstream.Dispose();
        }
    }

    internal sealed class AnonymousObservable<T> : IObservable<T>
    {
        readonly Func<IObserver<T>, IDisposable> subscribe;

        public AnonymousObservable(Func<IObserver<T>, IDisposable> subscribe) { this.subscribe = subscribe; }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            if (observer == null) throw new ArgumentNullException("observer");
            return subscribe(observer) ?? Disposable.Empty;
        }
    }

    /// <summary>A link in an operator chain: forwards the end of the stream once, and after it (or Dispose) nothing more.</summary>
    internal abstract class OperatorObserver<T, TResult> : IObserver<T>, IDisposable
    {
        protected readonly IObserver<TResult> downstream;
        readonly SingleDisposable upstream = new SingleDisposable();
        bool stopped;

        protected OperatorObserver(IObserver<TResult> downstream) { this.downstream = downstream; }

        protected bool Stopped { get { return stopped; } }

        public IDisposable Run(IObservable<T> source)
        {
            upstream.Set(source.Subscribe(this));
            return this;
        }

        public abstract void OnNext(T value);

        protected void Emit(TResult value)
        {
            if (!stopped) downstream.OnNext(value);
        }

        public void OnError(Exception error)
        {
            if (stopped) return;
            stopped = true;
            Release();
            downstream.OnError(error);
        }

        public void OnCompleted()
        {
            if (stopped) return;
            stopped = true;
            Release();
            downstream.OnCompleted();
        }

        public void Dispose()
        {
            stopped = true;
            Release();
        }

        /// <summary>Drops the subscriptions this link holds (called once it stops).</summary>
        protected virtual void Release()
        {
            upstream.Dispose();
        }
    }

    /// <summary>A list of observers that all get each item (items go to a snapshot, so subscribing or disposing
    /// while one is delivered is safe).</summary>
    internal sealed class ObserverList<T>
    {
        IObserver<T>[] observers = new IObserver<T>[0];
        bool completed;

        public IDisposable Add(IObserver<T> observer)
        {
            if (completed) { observer.OnCompleted(); return Disposable.Empty; }
            IObserver<T>[] next = new IObserver<T>[observers.Length + 1];
            observers.CopyTo(next, 0);
            next[observers.Length] = observer;
            observers = next;
            return Disposable.Create(() => Remove(observer));
        }

        void Remove(IObserver<T> observer)
        {
            int i = Array.IndexOf(observers, observer);
            if (i < 0) return;
            IObserver<T>[] next = new IObserver<T>[observers.Length - 1];
            Array.Copy(observers, 0, next, 0, i);
            Array.Copy(observers, i + 1, next, i, observers.Length - i - 1);
            observers = next;
        }

        public void OnNext(T value)
        {
            foreach (IObserver<T> o in observers) o.OnNext(value);
        }

        public void OnCompleted()
        {
            if (completed) return;
            completed = true;
            IObserver<T>[] old = observers;
            observers = new IObserver<T>[0];
            foreach (IObserver<T> o in old) o.OnCompleted();
        }
    }
}
