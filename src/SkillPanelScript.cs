/*
 * Resets the skill panel: every cooldown cover becomes full and visible, and every fire button is
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillPanelScript : MonoBehaviour
{
    public Image[] coolDownCovers;
    public GameObject[] fireButtons;

    public void Init()
    {
        foreach (var item in coolDownCovers)
        {
            item.fillAmount = 1f;
            item.gameObject.SetActive(true);
        }
        foreach (var item in fireButtons)
        {
            item.SetActive(false);
        }
    }

}
