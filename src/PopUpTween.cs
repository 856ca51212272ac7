/*
 * Slides a UI panel vertically between a hidden y (fromY) and a shown y (toY) with DOTween,
 * invoking UnityEvents before each slide and after it completes. Awake places the panel at fromY,
 * and PopUp and PopUpDone then move it in and out. isPopUpShowing keeps PopUp from restarting
 * while the panel is shown.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class PopUpTween : MonoBehaviour
{
    public float fromY = 1000f;
    public float toY = 0f;
    public float duration = .5f;
    public Ease easeType;
    RectTransform rectTransform;

    public delegate void OnPopUpCancelEvent(bool isOK);
    PopUpTween.OnPopUpCancelEvent tempEvent;
    public event OnPopUpCancelEvent OnPopUpCancel;

    public UnityEvent beforePopUpDele;
    public UnityEvent afterPopUpDele;
    public UnityEvent beforePopUpDoneDele;
    public UnityEvent afterPopUpDoneDele;
    public bool isTest;

    void Awake()
    {
        // Requires a RectTransform; the panel starts at fromY.
        rectTransform = transform as RectTransform;
        rectTransform.anchoredPosition = new Vector2(0, fromY);
    }

    void OnEnable()
    {
        if (isTest)
        {
            PopUp();
        }
    }

    private bool isPopUpShowing;
    private Canvas canvas;
    public void AfterPopUp()
    {
        afterPopUpDele.Invoke();
    }
    public void AfterDonePopUp()
    {
        afterPopUpDoneDele.Invoke();
    }
    public void PopUp()
    {
        if (isPopUpShowing)
        {
            return;
        }
        beforePopUpDele.Invoke();
        // SetUpdate(true) runs the tween on unscaled time, so it still plays while Time.timeScale
        // is 0 during a pause; it starts after a 0.1 second delay.
        rectTransform.DOAnchorPos(new Vector2(0, toY), duration).SetEase(easeType).SetUpdate(true).SetDelay(0.1f).OnComplete(AfterPopUp);
        // Marked as showing at once, not on completion, so a second PopUp during the slide is
        // ignored.
        isPopUpShowing = true;
    }
    /// <summary>
    /// Has no guard: each call fires beforePopUpDoneDele and starts the slide out again.
    /// </summary>
    public void PopUpDone()
    {
        beforePopUpDoneDele.Invoke();
        rectTransform.DOAnchorPos(new Vector2(0, fromY), duration).SetEase(easeType).SetUpdate(true).OnComplete(AfterDonePopUp);
        isPopUpShowing = false;
    }

    /// <summary>
    /// Returns the first T on go or its nearest ancestor, or null if go is null or no object in the
    /// chain has one.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        var comp = go.GetComponent<T>();
        if (comp != null)
            return comp;

        Transform t = go.transform.parent;
        while (t != null && comp == null)
        {
            comp = t.gameObject.GetComponent<T>();
            t = t.parent;
        }
        return comp;
    }
}
