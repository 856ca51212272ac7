// Stand-in for UniRx.Triggers' ObservableUpdateTrigger: a component that emits on each of its Update calls
// (every frame while its GameObject is active) and completes when it is destroyed.
using System;
using UnityEngine;

namespace UniRx.Triggers
{
    public class ObservableUpdateTrigger : ObservableTriggerBase
    {
        readonly ObserverList<Unit> update = new ObserverList<Unit>();

        void Update()
        {
            update.OnNext(Unit.Default);
        }

        protected override void RaiseOnCompletedOnDestroy()
        {
            update.OnCompleted();
        }

        public IObservable<Unit> UpdateAsObservable()
        {
            return new AnonymousObservable<Unit>(o =>
            {
                if (this == null) { o.OnCompleted(); return Disposable.Empty; }
                return update.Add(o);
            });
        }
    }
}
