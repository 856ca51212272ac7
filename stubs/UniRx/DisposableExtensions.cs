// Stand-in for UniRx's AddTo and the DisposeWith the game calls on subscriptions: collect them in a
// CompositeDisposable, or end them when a GameObject is destroyed. (A view's DisposeWith(this) is uFrame's:
// ViewBindings.DisposeWith(IDisposable, IBindable); a Component overload here would make those calls ambiguous.)
using System;
using UniRx.Triggers;
using UnityEngine;

namespace UniRx
{
    public static class DisposableExtensions
    {
        public static T AddTo<T>(this T disposable, CompositeDisposable container) where T : IDisposable
        {
            if (container == null) throw new ArgumentNullException("container");
            container.Add(disposable);
            return disposable;
        }

        /// <summary>Disposes <paramref name="disposable"/> when <paramref name="gameObject"/> is destroyed
        /// (at once if it already is).</summary>
        public static IDisposable DisposeWith(this IDisposable disposable, GameObject gameObject)
        {
            if (disposable == null) throw new ArgumentNullException("disposable");
            ObservableDestroyTrigger.DisposeOnDestroy(gameObject, disposable);
            return disposable;
        }
    }
}
