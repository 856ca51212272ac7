/*
 * Switches game speed between 0.85 and 1 on each click and stores it in
 * ConqDataDB.DefaultPlaySpeed, which PauseManager.Resume also reads. The button label names the
 * speed a click will select.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SpeedControl : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
    public bool isNormal = false;
    public Text text;
    void Awake()
    {
        Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
        // Any stored speed other than 1 ends up as 0.85.
        if (ConqDataDB.Instance.DefaultPlaySpeed == 1f)
        {
            Fast();
        }
        else
        {
            Normal();
        }
    }

    public void OnPointerClick(PointerEventData data)
    {
        if (!isNormal)
        {
            Normal();
        }
        else
        {
            Fast();
        }
    }

    public void Normal()
    {
        Time.timeScale = 0.85f;
        ConqDataDB.Instance.DefaultPlaySpeed = 0.85f;
        // isNormal true means the slower 0.85 speed is active.
        isNormal = true;
        text.text = "Fast";
    }

    public void Fast()
    {
        Time.timeScale = 1f;
        ConqDataDB.Instance.DefaultPlaySpeed = 1f;
        isNormal = false;
        text.text = "Normal";
    }
}
