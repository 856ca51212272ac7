// Stand-in for UniRx.Triggers' ObservableDestroyTrigger: a component that disposes what was tied to its GameObject
// (DisposeWith / AddTo) when that object is destroyed.
using System;
using UnityEngine;

namespace UniRx.Triggers
{
    public class ObservableDestroyTrigger : ObservableTriggerBase
    {
        readonly CompositeDisposable disposeOnDestroy = new CompositeDisposable();

        public void AddDisposableOnDestroy(IDisposable disposable)
        {
            disposeOnDestroy.Add(disposable);
        }

        protected override void RaiseOnCompletedOnDestroy()
        {
            disposeOnDestroy.Dispose();
        }

        internal static void DisposeOnDestroy(GameObject gameObject, IDisposable disposable)
        {
            if (gameObject == null) { disposable.Dispose(); return; }
            gameObject.GetOrAddComponent<ObservableDestroyTrigger>().AddDisposableOnDestroy(disposable);
        }
    }
}
