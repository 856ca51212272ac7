/*
 * Adds characters to the party when the event for a given myIndex is triggered. Half a second
 * after Start it checks the saved progress. If the event for myIndex has not yet happened, and
 * either play time is above 600 (when isPlayTime10 is set) or the main stage count equals
 * stageCleared or the chosen extra stage is cleared, OpenChars runs. OpenChars opens each listed
 * friend at its initial level, marks the event as done, shows a popup and saves both game and
 * friend data.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UniRx;

public class ConqFriendEventView : ConqFriendEventViewViewBase
{
        public int myIndex;
        public int stageCleared;
        public int extraStageCleared;
        public string[] willAddedFriendIDs;
        public bool isPlayTime10;

        public override void Start ()
        {
            base.Start ();

            Invoke("CheckEventGo", 0.5f);
        }

        void CheckEventGo()
        {
            // OpenChars sets FriendJoinEventOccured[myIndex] to true, so if the play-time path
            // fires, the second check below fails and the characters are not opened twice.
            if (isPlayTime10 == true && ConqGameCore.GameInfo.FriendJoinEventOccured[myIndex] == false)
            {
                if(GameSaveData.Instance.PlayTime > 600)
                {
                    OpenChars();
                }
            }

            // check if condition is true
            if(ConqGameCore.GameInfo.FriendJoinEventOccured[myIndex] == false && 
                (ConqGameCore.GameInfo.MainStageCleared == stageCleared || 
                    (extraStageCleared >= 0 && GameSaveData.Instance.ExtraStageCleared[extraStageCleared] == true))
            ) 
            {
                OpenChars();
            }

        }

        public void OpenChars()
        {
            foreach(var willAddedFriendID in willAddedFriendIDs)
            {
                ConqFriendViewModel willAddedFriend;
                string friendID = willAddedFriendID;
                willAddedFriend = ConqGameCore.AllFriendInfos.Where(friend => friend.ID.Equals(friendID)).FirstOrDefault();

                // Listed IDs with no matching friend are skipped silently.
                if(willAddedFriend == null) { continue; }

                willAddedFriend.IsOpened = true;
                // EXP is set to the experience needed for the character's initial level. The
                // AddExp command with 0 then pushes that value through the controller without
                // adding any more.
                willAddedFriend.EXP = ConqDataDB.Instance.GetExpByLevel(ConqDataDB.Instance.GetCharSheetRowData(willAddedFriend.ID)._initlv);
                ConqGameCore.Controller.ExecuteCommand<int>(willAddedFriend.AddExp, 0);
            }

            ConqGameCore.GameInfo.FriendJoinEventOccured[myIndex] = true;                

            GetComponent<PopUpTween>().PopUp();

            ExecuteSaveGameInfo();
            ExecuteSaveFriendInfo();
        }
}
