// Stand-in for UniRx.Triggers' extension methods on components (UpdateAsObservable).
using System;
using UnityEngine;

namespace UniRx.Triggers
{
    public static class ObservableTriggerExtensions
    {
        /// <summary>Emits once a frame, in the Update phase, while the component's GameObject is active; completes
        /// when that GameObject is destroyed (at once if it already is).</summary>
        public static IObservable<Unit> UpdateAsObservable(this Component component)
        {
            if (component == null || component.gameObject == null)
                return new AnonymousObservable<Unit>(o => { o.OnCompleted(); return Disposable.Empty; });
            return component.gameObject.GetOrAddComponent<ObservableUpdateTrigger>().UpdateAsObservable();
        }
    }
}
