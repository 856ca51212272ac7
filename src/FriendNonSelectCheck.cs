/*
 * Checks the friend selection view and raises whenOk when any friend is selected, otherwise
 * whenNon, so UI can block continuing.
 */
using UnityEngine;

public class FriendNonSelectCheck : MonoBehaviour {
	public UnityEngine.Events.UnityEvent whenNon;
	public UnityEngine.Events.UnityEvent whenOk;
    public ConqFriendSelectView friendView;

	public FriendNonSelectCheck()
    {

    }

    public void CheckNoFriendSelect()
    {
        if (friendView.IsAnyFriendSelected())
            whenOk.Invoke();
        else
            whenNon.Invoke();
    }
}
