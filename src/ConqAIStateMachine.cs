/*
 * Subclasses its base without adding behavior; the constructor only passes the view model and
 * property name on.
 */
using UnityEngine;

public class ConqAIStateMachine : ConqAIStateMachineBase {

    public ConqAIStateMachine(ViewModel vm, string propertyName) : base(vm, propertyName)
    {

    }


}
