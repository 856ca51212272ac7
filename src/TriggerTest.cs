/*
 * Invokes the triggerDelegate event each time OnTriggerEnter is called.
 */
using UnityEngine;
using UnityEngine.Events;

public class TriggerTest : MonoBehaviour
{
    public UnityEvent triggerDelegate;
    public UnityEvent<GameObject, float> triggerDelegate2;

    void OnTriggerEnter()
    {
        triggerDelegate.Invoke();
    }
}
