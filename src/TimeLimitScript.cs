/*
 * Counts down from timerEndInSec once per second, showing the time as M:SS, and invokes
 * timerExpireDelegate when it reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class TimeLimitScript : MonoBehaviour
{
    public UnityEvent timerExpireDelegate;
    public int timerEndInSec = 90;
    int time = 0;

    public Text text;

    void OnEnable()
    {
    }

    public void TimerStart()
    {
        time = timerEndInSec;
        // Only minutes 0 and 1 are formatted: 90 shows 1:30 and 45 shows 0:45.
        if (time >= 60)
        {
            text.text = "1:" + (time - 60).ToString("00");
        }
        else
        {
            text.text = "0:" + time.ToString("00");
        }
        // Started by name so that TimerStop can stop it by the same name; with timerEndInSec at 0
        // the event fires during this call.
        StartCoroutine("TimerGo");
    }
    IEnumerator TimerGo()
    {
        while (time > 0)
        {
            time--;
            // WaitForSeconds uses scaled time, so a timeScale of 0 freezes the countdown and 0.85
            // slows it.
            yield return new WaitForSeconds(1);
            if (time >= 60)
            {
                text.text = "1:" + (time - 60).ToString("00");
            }
            else
            {
                text.text = "0:" + time.ToString("00");
            }
        }
        timerExpireDelegate.Invoke();
    }
    public void TimerStop()
    {
        StopCoroutine("TimerGo");
    }

}
