/*
 * Keeps this object's sword sprite in step with the weapon of the friend whose ID appears in the
 * GameObject's name. Start finds that friend, subscribes to its WeaponProperty and applies the
 * current weapon. OnEnable reapplies the weapon after re-enabling, but only once Start has set
 * myIndex.
 */
using UnityEngine;
using UniRx;

public class DummyScript : MonoBehaviour {

	private ConqShopView conqShopView;
	private Animator animator;
	public Transform MySword;
	/// <summary>
	/// Stays -1 until Start, so the first OnEnable, which runs before Start, does nothing.
	/// </summary>
	private int myIndex = -1;

	void Awake() {
		animator = GetComponent<Animator> ();
		conqShopView = GameObject.Find ("Popup_Shop").GetComponent<ConqShopView> ();
	}

	void OnEnable () {
		if (myIndex >= 0) {
            WeaponChanged(conqShopView.ConqGameCore.AllFriendInfos[myIndex].Weapon);
		}
	}


	void Start () {
		for (int a = 0; a < conqShopView.ConqGameCore.AllFriendInfos.Count; a++) {
			if (name.Contains (conqShopView.ConqGameCore.AllFriendInfos [a].ID)) {
				myIndex = a;
				break;
			}
        }
        conqShopView.ConqGameCore.AllFriendInfos[myIndex].WeaponProperty.Subscribe(WeaponChanged);
        WeaponChanged(conqShopView.ConqGameCore.AllFriendInfos[myIndex].Weapon);
	}

	void WeaponChanged( ConqWeaponViewModel weapon ) {
        if(weapon == null)
        {
            MySword.GetComponent<SpriteRenderer>().sprite = null;
            return;
        }
        if (MySword == null) {
			return;
		}
        string[] splitedID = weapon.ID.Split('_');
        // For example, weapon ID "A_B_C" loads "Image/Weapon/A/B/A_B_C", which needs at least one
        // '_' in the ID.
        var path = "Image/Weapon/" + splitedID[0] + "/" + splitedID[1] + "/" + weapon.ID;
        MySword.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> (path);
	}
}
