// Stand-in for UniRx's operators the game chains on System.IObservable<T>: Where, Select, Take, TakeWhile,
// TakeUntil, DistinctUntilChanged. An exception thrown by a predicate or selector ends the chain with OnError.
using System;
using System.Collections.Generic;

namespace UniRx
{
    public static partial class Observable
    {
        /// <summary>
        /// Where, Select and TakeWhile in this stub pass their function only the item, unlike
        /// UniRx, which also has overloads whose function gets the item's index as well.
        /// </summary>
        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate)
        {
            Check(source, predicate);
            return new AnonymousObservable<T>(o => new PredicateObserver<T>(o, predicate, false).Run(source));
        }

        public static IObservable<TResult> Select<T, TResult>(this IObservable<T> source, Func<T, TResult> selector)
        {
            Check(source, selector);
            return new AnonymousObservable<TResult>(o => new SelectObserver<T, TResult>(o, selector).Run(source));
        }

        /// <summary>
        /// Only the count form of Take exists in this stub; UniRx also has a Take that takes a
        /// TimeSpan duration.
        /// </summary>
        public static IObservable<T> Take<T>(this IObservable<T> source, int count)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (count < 0) throw new ArgumentOutOfRangeException("count");
            return new AnonymousObservable<T>(o =>
            {
                if (count == 0) { o.OnCompleted(); return Disposable.Empty; }
                return new TakeObserver<T>(o, count).Run(source);
            });
        }

        public static IObservable<T> TakeWhile<T>(this IObservable<T> source, Func<T, bool> predicate)
        {
            Check(source, predicate);
            return new AnonymousObservable<T>(o => new PredicateObserver<T>(o, predicate, true).Run(source));
        }

        /// <summary>Items pass until <paramref name="other"/> emits anything; then the stream completes.
        /// <paramref name="other"/> is subscribed first (an item it pushes while being subscribed ends the stream at once);
        /// its completion without an item changes nothing.</summary>
        public static IObservable<T> TakeUntil<T, TOther>(this IObservable<T> source, IObservable<TOther> other)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (other == null) throw new ArgumentNullException("other");
            return new AnonymousObservable<T>(o => new TakeUntilObserver<T, TOther>(o).Run(source, other));
        }

        /// <summary>
        /// Only the form with the default equality comparer exists in this stub, unlike UniRx,
        /// which also has DistinctUntilChanged overloads taking a comparer or a key selector.
        /// </summary>
        public static IObservable<T> DistinctUntilChanged<T>(this IObservable<T> source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new AnonymousObservable<T>(o => new DistinctObserver<T>(o).Run(source));
        }

        static void Check(object source, object func)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (func == null) throw new ArgumentNullException("predicate/selector");
        }

        // Where: the items the predicate accepts pass. TakeWhile (completeOnReject): the same, and the first item it
        // rejects completes the stream.
        sealed class PredicateObserver<T> : OperatorObserver<T, T>
        {
            readonly Func<T, bool> predicate;
            readonly bool completeOnReject;
            public PredicateObserver(IObserver<T> o, Func<T, bool> predicate, bool completeOnReject) : base(o)
            {
                this.predicate = predicate;
                this.completeOnReject = completeOnReject;
            }
            public override void OnNext(T value)
            {
                if (Stopped) return;
                bool pass;
                try { pass = predicate(value); }
                catch (Exception e) { OnError(e); return; }
                if (pass) Emit(value);
                else if (completeOnReject) OnCompleted();
            }
        }

        sealed class SelectObserver<T, TResult> : OperatorObserver<T, TResult>
        {
            readonly Func<T, TResult> selector;
            public SelectObserver(IObserver<TResult> o, Func<T, TResult> selector) : base(o) { this.selector = selector; }
            public override void OnNext(T value)
            {
                if (Stopped) return;
                TResult result;
                try { result = selector(value); }
                catch (Exception e) { OnError(e); return; }
                Emit(result);
            }
        }

        sealed class TakeObserver<T> : OperatorObserver<T, T>
        {
            int remaining;
            public TakeObserver(IObserver<T> o, int count) : base(o) { remaining = count; }
            public override void OnNext(T value)
            {
                if (Stopped || remaining <= 0) return;
                remaining--;
                Emit(value);
                if (remaining == 0) OnCompleted();
            }
        }

        sealed class DistinctObserver<T> : OperatorObserver<T, T>
        {
            readonly IEqualityComparer<T> comparer = EqualityComparer<T>.Default;
            bool hasLast;
            T last;
            public DistinctObserver(IObserver<T> o) : base(o) { }
            public override void OnNext(T value)
            {
                if (Stopped) return;
                if (hasLast && comparer.Equals(last, value)) return;
                hasLast = true;
                last = value;
                Emit(value);
            }
        }

        sealed class TakeUntilObserver<T, TOther> : OperatorObserver<T, T>
        {
            readonly SingleDisposable otherSubscription = new SingleDisposable();
            public TakeUntilObserver(IObserver<T> o) : base(o) { }

            public IDisposable Run(IObservable<T> source, IObservable<TOther> other)
            {
                otherSubscription.Set(other.Subscribe(new OtherObserver(this)));
                if (Stopped) return this;
                return Run(source);
            }

            public override void OnNext(T value)
            {
                if (!Stopped) Emit(value);
            }

            protected override void Release()
            {
                otherSubscription.Dispose();
                base.Release();
            }

            sealed class OtherObserver : IObserver<TOther>
            {
                readonly TakeUntilObserver<T, TOther> parent;
                public OtherObserver(TakeUntilObserver<T, TOther> parent) { this.parent = parent; }
                public void OnNext(TOther value) { parent.OnCompleted(); }
                public void OnError(Exception error) { parent.OnError(error); }
                public void OnCompleted() { }
            }
        }
    }
}
