/*
 * Each AddExpAndGold call sends 1000 experience to every friend through its AddExp command and
 * adds 100 gold.
 */
using UnityEngine;

public class AddTestData : MonoBehaviour
{
    public ConqUpgradeView view;
    public void AddExpAndGold()
    {
        foreach (var item in view.ConqGameCore.AllFriendInfos)
        {
            view.ConqGameCore.Controller.ExecuteCommand<int>(item.AddExp, 1000);
        }
        view.ConqGameCore.Gold += 100; 
    }
}
