/*
 * Caches its Transform and, on request, slides out every PopUpTween menu found under this object.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour
{
    Transform thisTransform;
    public new Transform transform
    {
        get
        {
            if (thisTransform == null)
                thisTransform = GetComponent<Transform>();
            return thisTransform;
        }
    }

    PopUpTween[] menuPopupTweens;

    public void Awake()
    {
        // Collected once; GetComponentsInChildren skips inactive objects, so menus inactive at
        // Awake are never hidden by HideAllMenus.
        menuPopupTweens = GetComponentsInChildren<PopUpTween>();
    }
    void Start()
    {
    }

    public void HideAllMenus()
    {
        foreach (var item in menuPopupTweens)
        {
            item.PopUpDone();
        }
    }
}
