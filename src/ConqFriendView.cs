/*
 * Connects a party member's view to its model, the level and the controls. Enabling it initialises
 * the data, subscribes to HP, turns on auto-targeting and registers the friend with the level and
 * the skill panel unless it is an NPC or already listed. The Executed overrides respond to
 * commands: they show experience gains, show or hide the attack-range circle, force an attack on
 * the current victim, or force a move to TargetPosition. Alarm and relax events stop the character
 * and restore auto-targeting unless a forced move or attack is under way. Leaving the screen sends
 * the friend back toward the camera through the MoveTo command.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UniRx;
using DG.Tweening;

public class ConqFriendView : ConqFriendViewViewBase
{
        public bool isDummy;
        public bool isNPC;

        public int HP;
        DrawCircleUnderObject attackRangeCircleDrawer;

        public override void AddExpExecuted()
        {
            base.AddExpExecuted();

            hudScript.ShowText("+" + ConqFriend.LastExpAdded.ToString() + " Exp", Color.cyan);
            // The bar is given the value before the gain and the value after it. With EXP 150 and
            // LastExpAdded 30, it goes from 120 to 150.
            healthDisplay.UpdateExpBar(ConqFriend.EXP - ConqFriend.LastExpAdded, ConqFriend.EXP);
        }

        public override void ShowAttackRangeExecuted()
        {
            base.ShowAttackRangeExecuted();
            if(attackRangeCircleDrawer == null) { return; }
            attackRangeCircleDrawer.Show();
        }

        public override void HideAttackRangeExecuted()
        {
            base.HideAttackRangeExecuted();
            if(attackRangeCircleDrawer == null) { return; }
            attackRangeCircleDrawer.Hide();
        }

        /// <summary>
        /// Forced attack takes over from forced move, and auto-targeting is switched off so the
        /// chosen victim is not replaced.
        /// </summary>
        public override void AttackVictimNowExecuted()
        {
            base.AttackVictimNowExecuted();
            ConqCharacterBehavior.isForceAttackOn = true;
            ConqCharacterBehavior.isForceMoveOn = false;
			      ConqCharacter.AutoTargettingOn = false;
            ConqCharacterBehavior.ChaseVictim(ConqCharacter.Victim);
        }

        public override void MoveToExecuted()
        {
            base.MoveToExecuted();
            ConqCharacterBehavior.ForceMoveTo(ConqFriend.TargetPosition);
        }

        public override void OnAlarmed ()
        {
            base.OnAlarmed ();
            // A forced move or attack under way is not interrupted by the alarm. Otherwise the
            // character stops and goes back to auto-targeting.
            if (myConqCharacterBehavior.isForceMoveOn || myConqCharacterBehavior.isForceAttackOn) { return; }
            animator.SetFloat("Speed", 0.0f);
            if (myNavMeshAgent.enabled == true) { myNavMeshAgent.Stop(); }
            ConqCharacter.AutoTargettingOn = true;
        }

        public override void OnRelaxed ()
        {
            base.OnRelaxed ();
            if (myConqCharacterBehavior.isForceMoveOn || myConqCharacterBehavior.isForceAttackOn) { return; }
            animator.SetFloat("Speed", 0.0f);
            if (myNavMeshAgent.enabled == true) { myNavMeshAgent.Stop(); }
            ConqCharacter.AutoTargettingOn = true;
        }

        public override void Awake ()
        {
            // An ID of one character or less is replaced with the GameObject's name.
            if (ConqFriend.ID.Length <= 1) { ConqFriend.ID = name; }
            ConqFriend.Tag = "Player";
	      	base.Awake ();
            attackRangeCircleDrawer = GetComponent<DrawCircleUnderObject>();
            if(attackRangeCircleDrawer == null) { return; }
            // The circle radius is set once here from AttackRange.
            attackRangeCircleDrawer.SetRadius(ConqCharacter.AttackRange);
        }

        public override void OnEnable ()
        {
            base.OnEnable ();
            
            ExecuteInitData();
            
	      	ConqFriend.HPProperty.Subscribe(hp => HP = hp)
				.DisposeWith(gameObject);
            ConqCharacter.AutoTargettingOn = true;

            SetMeToLevelRoot();

            if(attackRangeCircleDrawer == null) { return; }
            attackRangeCircleDrawer.Hide();
        }

        public override void Bind ()
        {
            base.Bind ();
        }

        bool isStarted;
        public override void Start ()
        {
            base.Start ();

            isStarted = true;
        }

        public override void OnDisable ()
        {
            base.OnDisable ();

            // Runs on every disable. SetMeDeadToLevelRoot decides whether the friend is actually
            // removed.
            SetMeDeadToLevelRoot();

            // Reset so that removal on the next disable follows the not-started path until Start
            // runs again.
            isStarted = false;
        }

        public override void OnScreen (bool isOnScreen)
        {
                // Dummies keep no record of being on screen and are not pulled back.
                if(isDummy) { return; }

                if (isOnScreen == true)
                {
                        ConqCharacter.IsOnScreen = true;
                }
                else
                {
                        ConqCharacter.IsOnScreen = false;

                        MoveToOnScreen();
                }
        }

        public override void NearScreen (bool isNearScreen)
        {
                base.NearScreen (isNearScreen);
                
        }
        
        public void StopAction()
        {
            StopAllCoroutines();
            ConqCharacter.Victim = null;
			ConqCharacter.AutoTargettingOn = false;
            ExecuteVictimLost();
        }

		public void SetMeDummy()
		{
			StopAllCoroutines();
			ConqCharacter.Victim = null;
			ConqCharacter.AutoTargettingOn = false;
			animator.SetFloat("Speed", 0.0f);
			animator.Play("Idle", 0);
			isDummy = true;
		}

		public void SetMeActiveAI()
		{
			isDummy = false;
			ConqCharacter.AutoTargettingOn = true;
		}


	    public void SetMeToLevelRoot()
	    {
            if(isNPC == true) { return; }
            // A friend already in the list is not added again, so enabling it again does not
            // duplicate it in the level or the skill panel.
            if(levelRootView.ConqGameCore.Friends.Contains(ConqFriend) == true) { return; }
	        levelRootView.ExecuteAddFriend(ConqFriend);
            levelRootView.uiRootView.AddCharInSkillPanel(ConqFriend);
	    }

	    void SetMeDeadToLevelRoot()
	    {
            if(isNPC == true) { return; }
            // Before Start has run the friend is removed through the command. After Start, only a
            // dead friend is removed, and a friend disabled while alive stays registered.
            if(isStarted == false) { levelRootView.ExecuteRemoveFriend(ConqFriend); return; }
            if(ConqFriend.IsDead == false) { return; }

	        levelRootView.RemoveFriend(ConqFriend);
	    }

        void Follow(Vector3 pos)
        {
            var targetPos = new Vector3(pos.x, pos.y, pos.z + 60.0f + ConqFriend.FriendIndex * 60.0f);

        }

		void SetMeToCamera()
		{
			Camera.main.GetComponent<CameraFollowGameMain>().player = transform;
		}

        public void MoveToOnScreen()
        {
            if(isDummy) { return; }
            if(Camera.main == null) { return; }

            // Uses the same target rule as the enemy version, 0.4 camera widths beside the
            // camera's x, but issues it through ExecuteMoveTo and keeps the current target and
            // auto-targeting.
            if(IsLeftBy(Camera.main.transform.position))
            {
                ExecuteMoveTo(new Vector3(Camera.main.transform.position.x - cameraWidth * 0.4f, transform.position.y, transform.position.z));
            }
            else
            {
                ExecuteMoveTo(new Vector3(Camera.main.transform.position.x + cameraWidth * 0.4f, transform.position.y, transform.position.z));
            }
        }

        public void MoveToXInFormation(float x)
        {
            // Formation speed stays in effect until FormationMoveFinish restores the initial
            // speed, so the two calls are made as a pair.
            SetSpeedToFormationMove();
            myConqCharacterBehavior.ForceMoveTo(new Vector3(x, transform.position.y, transform.position.z));
        }

        public void FormationMoveFinish()
        {
            SetSpeedToInitSpeed();
        }
}
