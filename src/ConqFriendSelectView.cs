/*
 * Drives the hero-selection screen, which shows one face toggle for each opened friend, in the
 * order of AllFriendInfos. Init shows the details of the first opened friend and fills the faces
 * with the audio volume at zero, so the toggles switched on for friends already assigned make no
 * sound. SelectedSlot1 to SelectedSlot12 are toggle callbacks. Each turns the toggle just switched
 * on back off when more than maxHeroNum are on. SaveAssignedFriendsData writes the toggle state
 * back to the friends' IsAssigned flags and to the saved selectedFriend slots.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UniRx;

public class ConqFriendSelectView : ConqFriendSelectViewViewBase
{
        public Transform faceGroup;
        public int maxHeroNum = 4;
        Toggle selectedFirstToggle;
        Toggle selectedSecondToggle;
        /// <summary>
        /// Holds twelve entries, filled from index 0 in order by FillFaceGroup. Slots left unused
        /// stay null.
        /// </summary>
        Toggle[] faceToggle = new Toggle[12];
        /// <summary>
        /// Taken from the first face child in Awake before any filling, and used to reset every
        /// face.
        /// </summary>
        Sprite FaceDefaultSprite;
        public ConqShowCharDetailView conqShowCharDetailView;

        public override void Awake ()
        {
            base.Awake ();
            FaceDefaultSprite = faceGroup.GetChild(0).GetComponent<Image>().sprite;
        }

        public override void Start ()
        {
            base.Start ();

            // The AudioSource is unmuted one second after Start.
            Invoke("UnMute", 1.0f);
        }

        void UnMute ()
        {
            GetComponent<AudioSource>().mute = false;    
        }

        public void Init()
        {
            // make default listing chracter explanation
            var firstValidFriend = ConqGameCore.AllFriendInfos
                    .Where(friend => friend.IsOpened == true)
                    .FirstOrDefault();
            
            if(firstValidFriend != null)
            {
                conqShowCharDetailView.ShowCharacterDetails(firstValidFriend.FriendIndex);
            }
            GetComponent<AudioSource>().volume = 0.0f;    
            FillFaceGroup();
            GetComponent<AudioSource>().volume = 1.0f;
        }

        void FillFaceGroup()
        {
            // Every face is reset and hidden first, so friends that are no longer opened leave no
            // stale face.
            foreach(Transform child in faceGroup)
            {
                child.GetComponent<Image>().sprite = FaceDefaultSprite;
                child.gameObject.SetActive(false);
            }

		        int i = 0;
            foreach(var f in ConqGameCore.AllFriendInfos)
            {
                if(f.IsOpened == false) { continue; }

                faceGroup.GetChild(i).GetComponent<Image>().sprite = Resources.Load<Sprite>("CharFace/face_" + f.ID);
                faceToggle[i] = faceGroup.GetChild(i).GetComponent<Toggle>();
                // Stores FriendIndex, which SaveAssignedFriendsData later uses as a position in
                // AllFriendInfos, so the two must match.
                faceToggle[i].GetComponent<KeepMyIndexScript>().myIndex = f.FriendIndex;
                faceToggle[i].gameObject.SetActive(true);
                // Turning the toggle on here can fire its SelectedSlot callback, which is why Init
                // sets the volume to zero around this fill.
                if(f.IsAssigned == true)
                {
                    faceToggle[i].isOn = true;
                }
                i++;
		        }
        }

        public bool IsAnyFriendSelected()
        {
            int selectCount = 0;
            foreach(Toggle t in faceToggle)
            {
                if(t != null && t.isOn == true)
                {
                    selectCount++;
                }
            }
            
            if(selectCount > 0) { return true; }
            return false;
        }

		    public void SelectedSlot(int index)
		    {
			      int selectCount = 0;
            foreach(Toggle t in faceToggle)
            {
                if(t != null && t.isOn == true)
                {
                    selectCount ++;
                }
            }
            
            // Counts include the toggle just switched on. With maxHeroNum 4, turning on a fifth
            // makes the count 5, which is greater than 4, so that toggle is switched back off.
            if(selectCount > maxHeroNum)
            {
                faceToggle[index].isOn = false;
            }
            return;
        }

        public void SaveAssignedFriendsData()
        {
            // All four saved slots are cleared to -1 first, so slots beyond the number selected
            // stay -1.
            for(int i = 0; i < 4; i++)
            {
                GameSaveData.Instance.selectedFriend[i] = -1;
            }
            int j = 0; 
            for(int i = 0; i < faceToggle.Length; i++)
            {
                // Toggles are filled with no gaps, so the first null marks the end of the shown
                // faces.
                if(faceToggle[i] == null) { return; }
                if(faceToggle[i].isOn == true)
                {
                    ConqGameCore.AllFriendInfos[faceToggle[i].GetComponent<KeepMyIndexScript>().myIndex].IsAssigned = true;
                    // Selected friends fill saved slots in toggle order. If toggles 0 and 2 are
                    // on, slots 0 and 1 get their indexes and slots 2 and 3 stay -1.
                    GameSaveData.Instance.selectedFriend[j] = ConqGameCore.AllFriendInfos[faceToggle[i].GetComponent<KeepMyIndexScript>().myIndex].FriendIndex;
                    j ++;
                }
                else
                {
                    ConqGameCore.AllFriendInfos[faceToggle[i].GetComponent<KeepMyIndexScript>().myIndex].IsAssigned = false;
                }
            }
        }

        /// <summary>
        /// These are toggle callbacks that react only to turning on. Turning a toggle off needs no
        /// limit check.
        /// </summary>
        public void SelectedSlot1(bool isSelected) { if(isSelected == true) { SelectedSlot(0); } }
        public void SelectedSlot2(bool isSelected) { if(isSelected == true) { SelectedSlot(1); } }
        public void SelectedSlot3(bool isSelected) { if(isSelected == true) { SelectedSlot(2); } }
        public void SelectedSlot4(bool isSelected) { if(isSelected == true) { SelectedSlot(3); } }
        public void SelectedSlot5(bool isSelected) { if(isSelected == true) { SelectedSlot(4); } }
        public void SelectedSlot6(bool isSelected) { if(isSelected == true) { SelectedSlot(5); } }
        public void SelectedSlot7(bool isSelected) { if(isSelected == true) { SelectedSlot(6); } }
        public void SelectedSlot8(bool isSelected) { if(isSelected == true) { SelectedSlot(7); } }
        public void SelectedSlot9(bool isSelected) { if(isSelected == true) { SelectedSlot(8); } }
        public void SelectedSlot10(bool isSelected) { if(isSelected == true) { SelectedSlot(9); } }
        public void SelectedSlot11(bool isSelected) { if(isSelected == true) { SelectedSlot(10); } }
        public void SelectedSlot12(bool isSelected) { if(isSelected == true) { SelectedSlot(11); } }

        public void ShowDefaultText()
        {
            conqShowCharDetailView.explainDescriptionField.text = ConqDataDB.Instance.GetMenuTextLocal("Selecthero_Default");
        }
}
