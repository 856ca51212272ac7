/*
 * Turns changes in the model's "any enemy near screen" flag into two UnityEvents, whenAnyEnemyOn
 * and whenAllEnemyOff.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UniRx;

public class ConqGameCoreEnemyObserver : ConqGameCoreEnemyObserverViewBase
{
    public UnityEvent whenAnyEnemyOn;
    public UnityEvent whenAllEnemyOff;
    public bool isLateInit;

    public override void AfterBind ()
    {
	      base.AfterBind ();

        // The subscription is made exactly once. When isLateInit is set, AfterBind skips it and
        // BindNow must be called once instead.
        if(isLateInit == true) { return; }
        
        // DistinctUntilChanged passes a value only when it differs from the last one, so each
        // event fires only on a real change.
        ConqGameCore.IsAnyEnemyNearScreenProperty
            .DistinctUntilChanged()
            .Subscribe(EnemyNearCamera)
            .DisposeWith(gameObject);
    }

    public void BindNow()
    {
        if(isLateInit == false) { return; }
        
        ConqGameCore.IsAnyEnemyNearScreenProperty
            .DistinctUntilChanged()
            .Subscribe(EnemyNearCamera)
            .DisposeWith(gameObject);
    }

    void EnemyNearCamera (bool isOn)
    {
        if(isOn == true)
        {
            whenAnyEnemyOn.Invoke();
        }
        else
        {
            whenAllEnemyOff.Invoke();
        }
    }
}
