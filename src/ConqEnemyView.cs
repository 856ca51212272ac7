/*
 * Links an enemy's view to its model and to the level: it mirrors the model's HP, fires whenDie
 * once the model reports death, and registers or removes the enemy with levelRootView as the
 * object is enabled or disabled. Behaviour is driven by camera visibility. The first time a
 * non-dummy enemy comes on screen it enters battle mode, plays its first-contact event and spawn
 * sound, and holds off auto-targeting for firstContactActionTime seconds. Once in battle mode,
 * leaving the screen sends it back toward the camera. SetMeActiveAI has to clear isDummy before
 * any of this reacts; SetMeDummy and SetMeDead stop it again.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UniRx;
using DG.Tweening;

public class ConqEnemyView : ConqEnemyViewViewBase
{
		/// <summary>
		/// Local copy of the model's HP, set in Awake and then kept in step by the HPProperty
		/// subscription.
		/// </summary>
		public int HP;
		public UnityEvent whenFirstContact;
		public UnityEvent whenDie;
        public float firstContactActionTime;
        public AudioClip spawnSfx;
        /// <summary>
        /// Set true on the first on-screen contact. OnEnable and OnDisable reset it, so a
        /// re-enabled enemy plays its first-contact sequence again.
        /// </summary>
        public bool isOnBattleMode;
        /// <summary>
        /// Set by Start, so OnDisable only removes the enemy from the level once Start has run.
        /// </summary>
        bool isStarted;
		
		public override void Awake ()
		{
			ConqEnemy.Tag = "Enemy";
	 		base.Awake ();

            HP = ConqEnemy.HP;
			ConqEnemy.HPProperty.Subscribe(hp => HP = hp)
				.DisposeWith(gameObject);

			// Only true values pass the filter, so whenDie fires on each change to dead and never
			// on revival.
			ConqEnemy.IsDeadProperty
				.Where(isDead => isDead == true)
				.Subscribe(_ => whenDie.Invoke())
				.DisposeWith(gameObject);
		}


        public override void OnEnable ()
        {
            base.OnEnable();

            SetMeToLevelRoot();

            isOnBattleMode = false;
            ConqEnemy.IsOnScreen = false;
        }

        public override void Start ()
        {
            base.Start ();

            isStarted = true;
        }

        public override void OnDisable ()
        {
            base.OnDisable ();
            if (isStarted)
            {
                SetMeDeadToLevelRoot();
                isOnBattleMode = false;
            }
                isOnBattleMode = false;
        }

        /// <summary>
        /// Starts true, so OnScreen and MoveToOnScreen do nothing until SetMeActiveAI is called.
        /// </summary>
        public bool isDummy = true;

        public override void OnScreen (bool isOnScreen)
        {
            // Dummies and dead characters ignore visibility changes completely, including the push
            // back toward the camera.
            if(isDummy || ConqCharacter.IsDead){ return; }

            if (isOnScreen == true)
            {
                ConqEnemy.IsOnScreen = true;
                ResetTargetting();

                if(isOnBattleMode == false)
                {
                    isOnBattleMode = true;
                    ConqCharacter.AutoTargettingOn = false;
                    whenFirstContact.Invoke();
                    if( spawnSfx != null) { GetComponent<AudioSource>().PlayOneShot(spawnSfx); }
                    // Auto-targeting was turned off just above and stays off until
                    // FirstContactDone runs after firstContactActionTime seconds. With a value of
                    // 0 it comes back on the next frame.
                    Invoke("FirstContactDone", firstContactActionTime); 
                }
                else
                {
                    // On later on-screen events the enemy is already in battle mode, so
                    // auto-targeting is restored at once.
                    ConqCharacter.AutoTargettingOn = true;
                }
            } 
            else
            {
                ConqEnemy.IsOnScreen = false;
                // Only enemies that have already made contact are pulled back toward the camera.
                // Unseen enemies may leave the view freely.
                if(isOnBattleMode == true)
                {
                    MoveToOnScreen();
                }
            }
        }
        void FirstContactDone()
        {
            ConqCharacter.AutoTargettingOn = true;
        }

        public override void NearScreen (bool isNearScreen)
        {
            base.NearScreen (isNearScreen);
            if (isNearScreen == true)
            {
                ConqEnemy.IsNearScreen = true;
            }
            else
            {
                ConqEnemy.IsNearScreen = false;
            }
        }

        public void SetMeDummy()
        {
            if (gameObject.activeSelf == false) { return; }
            ConqCharacter.Victim = null;
            ConqCharacter.AutoTargettingOn = false;
            animator.SetFloat("Speed", 0.0f);
            animator.Play("Idle", 0);
            isDummy = true;
        }

		public void SetMeDead()
		{
            // Calls on an inactive object are ignored. Unlike SetMeDummy, this leaves isDummy
            // unchanged.
            if (gameObject.activeSelf == false) { return; }
            ConqCharacter.Victim = null;
			ConqCharacter.AutoTargettingOn = false;
			animator.SetFloat("Speed", 0.0f);
			ConqCharacter.IsDead = true;
		}

        public void SetMeActiveAI()
        {
            if (gameObject.activeSelf == false) { return; }
            isDummy = false;
        }

        void SetMeToLevelRoot()
        {
            levelRootView.ExecuteAddEnemy(ConqEnemy);
        }

        void SetMeDeadToLevelRoot()
        {
            levelRootView.RemoveEnemy(ConqEnemy);
        }

        public void MoveToOnScreen()
        {
            // Auto-targeting is switched off and the current victim dropped before moving, so the
            // forced move is not overridden by chasing.
            if(isDummy) { return; }
            if(Camera.main == null) { return; }

            ConqEnemy.AutoTargettingOn = false;
            ExecuteVictimLost();
            // The target keeps the enemy's y and z and sits 0.4 camera widths from the camera's x.
            // With the camera at x 100 and cameraWidth 20, the target is x 92 when IsLeftBy is
            // true, otherwise x 108.
            if(IsLeftBy(Camera.main.transform.position))
            {
                myConqCharacterBehavior.ForceMoveTo(new Vector3(Camera.main.transform.position.x - cameraWidth * 0.4f, transform.position.y, transform.position.z));
            }
            else
            {
                myConqCharacterBehavior.ForceMoveTo(new Vector3(Camera.main.transform.position.x + cameraWidth * 0.4f, transform.position.y, transform.position.z));
            }
        }

        public void MoveToX(float x)
        {
            myConqCharacterBehavior.ForceMoveTo(new Vector3(x, transform.position.y, transform.position.z));
        }
}
