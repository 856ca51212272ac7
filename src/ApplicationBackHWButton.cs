/*
 * Fires whenBackKeyFired once per press of Escape, which Unity also reports for the Android Back
 * button.
 */
using UnityEngine;

public class ApplicationBackHWButton : MonoBehaviour
{
    public UnityEngine.Events.UnityEvent whenBackKeyFired;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            whenBackKeyFired.Invoke();
        }
    }
}
