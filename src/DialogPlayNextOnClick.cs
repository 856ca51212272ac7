/*
 * Advances the DialogQueue found on the scene object named "Dialog" each time this object receives
 * a pointer click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DialogPlayNextOnClick : MonoBehaviour, IPointerClickHandler,IEventSystemHandler
{
    DialogQueue dialog;
    // Use this for initialization
    void Start()
    {
        // The lookup runs once, so a "Dialog" object created later is not seen and a missing one
        // makes Next throw on click.
        dialog = GameObject.Find("Dialog").GetComponent<DialogQueue>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        dialog.Next();
    }
}
