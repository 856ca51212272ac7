/*
 * Each click invokes oneClick, preceded by toggledClick when SetToggled(true) was the last
 * setting.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class ToggledClick : MonoBehaviour, IPointerClickHandler
{
    public UnityEvent toggledClick;
    public UnityEvent oneClick;
    bool isToggled;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isToggled)
        {
            toggledClick.Invoke();
        }
        oneClick.Invoke();
    }

    public void SetToggled(bool value)
    {
        isToggled = value;
    }
}
