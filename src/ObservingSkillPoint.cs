/*
 * Shows plusMark while the character given through SetConqChar has any skill point, polling every
 * frame. Until SetConqChar is called, nothing changes.
 */
using UnityEngine;
using UnityEngine.Events;

public class ObservingSkillPoint : MonoBehaviour {

	private ConqCharacterViewModel conqFriend;

	public GameObject plusMark;
	private void CheckSkillPoint(){
		if(conqFriend.SkillPoint>0){
			plusMark.SetActive(true);
		}else{
			plusMark.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
		if(conqFriend == null){
			return;
		}
		CheckSkillPoint();
	}

	public void SetConqChar(ConqCharacterViewModel viewModel){
		conqFriend = viewModel;
	}
}
