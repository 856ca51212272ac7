/*
 * Fires a UnityEvent at random while enabled: after delay seconds, a one-second repeating tick
 * rolls a percentage and invokes callee, skipping ticks that come within minGapTimeInSec of the
 * last call.
 */
using UnityEngine;
using UnityEngine.Events;

public class FunctionCallScript : MonoBehaviour
{

    private float timeStampStart;

    public int delay = 3;
    public int minGapTimeInSec = 2;
    public int funcCallChanceInSecond = 10;

    public UnityEvent callee;

    void OnEnable()
    {
        InvokeRepeating("Update_CallTime", delay, 1.0f);
    }

    void Update_CallTime()
    {
        if (!gameObject.activeSelf)
            this.CancelInvoke();

        if (Time.time - timeStampStart < minGapTimeInSec)
        {
            return;
        }

        timeStampStart = 0.0f;

        // Integer Range excludes 101, so draws run 1 to 100; with the default 10, draws 1 to 9
        // pass, 9 chances in 100.
        if (Random.Range(1, 101) < funcCallChanceInSecond)
        {
            if (!gameObject.activeSelf)
            {
                this.CancelInvoke();
                return;
            }
            callee.Invoke();
            timeStampStart = Time.time;
        }
    }

    void OnDisable()
    {
        this.CancelInvoke("Update_CallTime");
    }
}
