/*
 * Shows or hides upgradeMark depending on whether any opened friend has unspent skill points.
 */
using UnityEngine;
using System.Linq;

public class UpgradeAvailablityCheck : MonoBehaviour
{
    public ConqUpgradeView upgradeView;
    public GameObject upgradeMark;

    void Start()
    {
        // Start only checks once, so callers must call CheckUpgradeAvailable again after points
        // change.
        CheckUpgradeAvailable();
    }

    public void CheckUpgradeAvailable()
    {
        // With no friends, or none opened, Any returns false and the mark is hidden.
        bool isUpgradePointAvailable = upgradeView.ConqGameCore.AllFriendInfos.Where(friend => friend.IsOpened).Any(friend => friend.SkillPoint > 0);
        if (isUpgradePointAvailable)
        {
            upgradeMark.SetActive(true);
        }
        else
        {
            upgradeMark.SetActive(false);
        }
    }
}
