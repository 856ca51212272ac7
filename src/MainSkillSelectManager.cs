/*
 * Lets the player pick a main skill with toggles, enabling only open skills and giving them icons,
 * and writes the choice back to the upgrade view.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainSkillSelectManager : MonoBehaviour {

    public Toggle[] toggles;
    public ConqUpgradeView view;
    public ConqShowCharDetailView charView;

    /// <summary>
    /// Only the first three toggles are enabled and given icons, so toggles needs at least three
    /// entries, and the selected number must index one of them.
    /// </summary>
    public void Init()
    {
        int num = view.GetMainSkillSelectedNum();
        toggles[num].isOn = true;
        for(int i = 0 ; i < 3; i ++)
        {
            toggles[i].interactable = view.IsMainSkilOpend(i);
            if (toggles[i].interactable)
                toggles[i].image.sprite = LoadSkillImage(view.GetSkillID(i));
        }
    }

    public void SetMainSkill()
    {
        int selected = 0;
        // When several toggles are on, the highest index wins; with none on, skill 0 is chosen.
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].isOn)
                selected = i;
        }
        view.SetMainSkill(selected);
        charView.ShowSkillData();
    }

    /// <summary>
    /// A skill ID A_B_C loads Image/Skill/Icons/A/B/A_B_C from Resources, so the ID needs at least
    /// one underscore.
    /// </summary>
    Sprite LoadSkillImage(string skillID)
    {
        string[] spl = skillID.Split('_');
        string imgPath = "Image/Skill/Icons/" + spl[0] + "/" + spl[1] + "/" + skillID;
        return Resources.Load<Sprite>(imgPath);
    }
}
