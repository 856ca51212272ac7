/*
 * A click pauses the game by setting Time.timeScale to 0 and showing a popup; Resume restores the
 * speed SpeedControl stored in DefaultPlaySpeed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PauseManager : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
    bool isStopped = false;
    public PopUpTween popUp;
    public void OnPointerClick(PointerEventData data)
    {
        Stop();
    }
    public void Stop()
    {
        // The flag makes repeated clicks do nothing until Resume is called.
        if (!isStopped)
        {
            Time.timeScale = 0f;
            popUp.PopUp();
            isStopped = true;
        }
    }
    public void Resume()
    {
        // Resume does not slide the popup back out.
        Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
        isStopped = false;
    }
}
