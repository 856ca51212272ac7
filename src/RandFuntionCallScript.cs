/*
 * Invokes one random entry of a UnityEvent array from a one-second repeating tick, rolling a
 * percentage chance each tick once a minimum gap since the last call has passed. BeginCalling
 * restarts the schedule after delay and runs from Start when isOnStart is set; StopCalling cancels
 * it, ResumeCalling restarts it at once, and isOneTime cancels it after the first call.
 */
using UnityEngine;
using UnityEngine.Events;

public class RandFuntionCallScript : MonoBehaviour
{

    private float timeStampStart;

    public int delay = 3;
    public int minGapTimeInSec = 2;
    public int funcCallChanceInSecond = 10;

    public bool isOnStart = true;
    public bool isOneTime = false;

    private float previousTimeStampStart;

    public UnityEvent[] callee;

    // Use this for initialization
    void Start()
    {
        if (isOnStart)
        {
            BeginCalling();
        }


    }

    public void BeginCalling()
    {
        CancelInvoke();

        InvokeRepeating("Update_CallTime", delay, 1.0f);
        // Stamping delay seconds ahead makes the gap count from the first tick, so with delay 3
        // and gap 2 nothing fires before about 5 seconds after BeginCalling.
        timeStampStart = Time.time+delay;
    }

    public void ResumeCalling()
    {
        InvokeRepeating("Update_CallTime", 0, 1.0f);
    }

    public void StopCalling()
    {
        this.CancelInvoke();
    }

    void Update_CallTime()
    {
        if (!gameObject.activeSelf)
            this.CancelInvoke();

        if (Time.time - timeStampStart < minGapTimeInSec)
        {
            return;
        }

        if (Random.Range(1, 101) < funcCallChanceInSecond)
        {
            AnimatorStateInfo stateInfo = gameObject.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0);

            // No call is made while the first layer of the child Animator is in the state named
            // StunDonw or Die.
            if( stateInfo.IsName("StunDonw") )
                return;

            if( gameObject.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Die") )
                return;

            if (!gameObject.activeSelf)
            {
                this.CancelInvoke();
                return;
            }


            int index = Random.Range(0, callee.Length);

            timeStampStart = Time.time;
            callee[index].Invoke();

            if( isOneTime )
                this.CancelInvoke();

        }
    }
}
