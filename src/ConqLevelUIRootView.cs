/*
 * Drives the battle UI of a level. On Awake it reads the stage number from the level root's stage
 * name and shows the stage title. It then reacts to the base class's win and lose callbacks, and
 * two flags make them exclusive: once one kind of end sequence has begun, the other kind returns
 * at once. The end coroutines compute gold, experience and a loot item, write them into the game
 * core, trigger saves, show a popup, then fade out and return to the main scene. It also fills up
 * to four skill buttons with friend portraits, cooldowns and live HP bars.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UniRx;
using DG.Tweening;
using UniLinq;
using System.Collections.Generic;
using DarkTonic.CoreGameKit;

public class ConqLevelUIRootView : ConqLevelUIRootViewViewBase
{
	public PopUpTween winWindow;
	public PopUpTween LoseWindow;
	public AudioClip winSound;
	public AudioClip loseSound;
	public AudioClip areanEndSound;
	public GameObject FadeIn;
	public GameObject FadeOut;
	Transform circlePoint;
	Transform circlePointMe;
	public Text stageTitle;
	public Text goldText;
	public Text lootItemText;
	public Text winPopupText;
	public Image lootItemImage;
	public MySpawner mySpawner;
	public GameObject[] skillButtons;
	
	int rewardExp = 0;
	int stageNum = 0;
	ConqLevelRootView levelRootView;
	/// <summary>
	/// Set by the lose path and checked by the win path, and the reverse for isWinSequenceStarted,
	/// so the win and lose sequences never both start.
	/// </summary>
	bool isFailSequenceStarted = false;
	bool isWinSequenceStarted = false;
	/// <summary>
	/// IDs that already have a skill button, so each friend is placed only once;
	/// skillAssignedCharNum is the index of the next free button.
	/// </summary>
	List<string> skillAssignedCharIDLists = new List<string>();
	int skillAssignedCharNum = 0;
	
	public override void Awake ()
	{
		base.Awake ();
		
		// An object named LevelRoot and objects tagged CirclePoint and CirclePointMe must be in
		// the scene, because every later step uses them.
		levelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();
		FadeIn.SetActive (true);
		circlePoint = GameObject.FindWithTag ("CirclePoint").transform;
		circlePointMe = GameObject.FindWithTag ("CirclePointMe").transform;
		// The number is the text after the split letter: "Extra3".Split('a') gives "3" and
		// "Stage15".Split('e') gives "15"; other names such as Arena leave stageNum at 0.
		if (levelRootView.StageName.StartsWith ("Extra")) {
			stageNum = int.Parse (levelRootView.StageName.Split('a')[1]);
		} 
		else if (levelRootView.StageName.StartsWith ("Stage")) {
			stageNum = int.Parse (levelRootView.StageName.Split('e')[1]);
		}

		stageTitle.text = ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._title;
		
	}
	
	/// <summary>
	/// Main stages show their raw name, challenge mode shows Challenge plus the stage number, and
	/// anything else shows the sheet title; only after that is the level root told to start.
	/// </summary>
	public void StageStart() {
		if (levelRootView.StageName.StartsWith ("Stage")) {
			stageTitle.text = levelRootView.StageName;
		} else if (ConqDataDB.Instance.IsChallengeMode) {
			stageTitle.text = "Challenge" + stageNum;
		} 
		else{
			stageTitle.text = ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._title;
		}
		levelRootView.StartStage ();
	}
	
	public override void LoseGameExecuted ()
	{
		if (isWinSequenceStarted)
			return;
		isFailSequenceStarted = true;
		// Both circle markers are parked at (0,1000,0) once the battle is decided.
		circlePoint.position = new Vector3 (0, 1000, 0);
		circlePointMe.position = new Vector3 (0, 1000, 0);
		// In the Arena a loss runs the reward sequence based on cleared waves; elsewhere a loss
		// plays a sound, shows the lose window and returns to main with no reward.
		if (levelRootView.StageName.Equals("Arena")) {
			StopHealing ();
			StartCoroutine(EndSequenceArena());
		} else {
			if (loseSound != null) {
				GetComponent<AudioSource> ().PlayOneShot (loseSound);
			}
			LoseWindow.PopUp ();
			StartCoroutine (LoseSequence ());
		}
	}
	
	/// <summary>
	/// Gold is 10 for the first cleared wave plus 2*i for each later wave i, which is 10 + n(n-1):
	/// 3 waves give 10 + 2 + 4 = 16, and 0 waves give 0.
	/// </summary>
	int GetArenaGoldReward(int clearedStage) {
		int increaseValue = 2;
		int initValue = 10;
		int sum = 0;
		if (clearedStage > 0)
			sum = initValue;
		for (int i = 1; i < clearedStage; i++) {
			sum += i * increaseValue;
		}
		return sum;
	}
	
	/// <summary>
	/// Each cleared wave after the first adds 500 + 30*i to the first 500, which is 500n +
	/// 15n(n-1): 3 waves give 500 + 530 + 560 = 1590.
	/// </summary>
	int GetArenaExpReward(int clearedStage) {
		int increaseValue = 30;
		int initValue = 500;
		int sum = 0;
		if (clearedStage > 0)
			sum = initValue;
		for (int i = 1; i < clearedStage; i++) {
			sum += initValue + i * increaseValue;
		}
		return sum;
	}
	
	/// <summary>
	/// The rewards are fixed from the cleared wave count before any wait, and then the spawner's
	/// coroutines are stopped before the enemies are cleared.
	/// </summary>
	IEnumerator EndSequenceArena ()
	{
		int resultRewardGold = 0;
		int resultRewardExp = 0;
		int resultItemTier = 0;
		string itemKindPrefix = "WP";
		
		int baseRewardGold = GetArenaGoldReward (mySpawner.GetClearedWaveNum ());
		int baseRewardExp = GetArenaExpReward (mySpawner.GetClearedWaveNum ());

		resultRewardGold = baseRewardGold;
		resultRewardExp = baseRewardExp;
		
		// With 20 or more cleared waves the item is tier 10. Its prefix stays WP below 30 waves,
		// becomes a random WP or AR from 30, and from 40 further draws can make it ACC. With fewer
		// waves the current wave row's tier is used, and tier 0 means no item.
		if (mySpawner.GetClearedWaveNum () >= 20) {
			resultItemTier = 10;
			if (mySpawner.GetClearedWaveNum () >= 30) {
				if (Random.Range (0, 2) == 1) {
					itemKindPrefix = "AR";
				} else {
					itemKindPrefix = "WP";
				} 
			}
			if (mySpawner.GetClearedWaveNum () >= 40) {
				if (Random.Range (0, 4) == 0)
					itemKindPrefix = "WP";
				if (Random.Range (0, 4) == 1)
					itemKindPrefix = "AR";
				if (Random.Range (0, 4) > 1)
					itemKindPrefix = "ACC";
			}
		} else {
			resultItemTier = mySpawner.waveRow._rewarditemtier;
		}
		
		mySpawner.StopAllCoroutines ();
		
		// The waits space out the cleanup: enemies are killed and the end sound plays, pooled
		// prefabs are despawned, the stage is re-initialised and the wave text fades, each about a
		// second apart, before any reward is shown.
		yield return new WaitForSeconds (2);
		
		levelRootView.SetAllEnemyDead ();
		GetComponent<AudioSource> ().PlayOneShot (areanEndSound);

		yield return new WaitForSeconds (1.1f);
		
		DarkTonic.CoreGameKit.PoolBoss.DespawnAllPrefabs();

		yield return new WaitForSeconds (1);

		levelRootView.InitStage ();
		
		mySpawner.waveText.DOFade (0, 1);
		yield return new WaitForSeconds (1);
		
		// This path counts every friend in the game core, dead or not, unlike the normal win path.
		List<ConqFriendViewModel> allivedFriend = levelRootView.ConqGameCore.Friends.ToList ();
		int extraMemeberCount = 0;
		// On Extra stages the divisor becomes the number of ConqFriendView components under
		// BattleStation, so extra members take a share that they don't receive. For example, 1590
		// exp with 3 friends and 4 views gives 397 each by integer division.
		if (levelRootView.StageName.StartsWith("Extra")) {
			extraMemeberCount = GameObject.Find("BattleStation").transform.GetComponentsInChildren<ConqFriendView>().Count() - allivedFriend.Count ;
		}
		for (int i = 0; i < allivedFriend.Count; i++) {
			allivedFriend [i].Controller.ExecuteCommand<int> (allivedFriend [i].AddExp, resultRewardExp/(allivedFriend.Count + extraMemeberCount));
			// The new EXP is copied into AllFriendInfos at FriendIndex, so the stored friend
			// record matches the view model.
			levelRootView.ConqGameCore.AllFriendInfos[allivedFriend[i].FriendIndex].EXP = allivedFriend[i].EXP;
		}
			
		goldText.text = resultRewardGold.ToString ();
		levelRootView.ConqGameCore.Gold += resultRewardGold;
		
		ConqItemViewModel item = null;
		// Tier 0 hides the loot slot by making the image fully transparent; tier 10 asks the DB
		// for an item with the chosen prefix, and any other tier asks for any item of that tier.
		if (resultItemTier==0) {
			lootItemText.text = string.Empty;
			lootItemImage.color = new Color(0,0,0,0);
		} else {
			if (resultItemTier == 10) {
				item = ConqDataDB.Instance.GetItemByTier (resultItemTier, itemKindPrefix);
			} 
			else {
				item = ConqDataDB.Instance.GetItemByTier (resultItemTier);
			}
			
			this.ExecuteCommand<ConqItemViewModel>(levelRootView.ConqGameCore.CharInventory.AddItem, item);
			lootItemText.text = ConqDataDB.Instance.GetItemNameLocal (ConqDataDB.Instance.GetItemSheetRowData (item.ID));
			// The sprite path is built from the first two underscore parts of the ID, so
			// WP_Staff_101 loads Image/Item/WP/Staff/WP_Staff_101; the ID must have at least two
			// such parts.
			string[] strID = item.ID.Split ('_');
			string spritePath = "Image/Item/" + strID [0] + "/" + strID [1] + "/" + item.ID;
			lootItemImage.sprite = Resources.Load<Sprite> (spritePath);
		}
		
		levelRootView.ExecuteSaveGold ();
		levelRootView.ExecuteSaveItems ();
		GameSaveData.Instance.needToSave = true;

		winPopupText.text = "Wave " + mySpawner.GetClearedWaveNum ().ToString () + " Cleared";

		winWindow.PopUp ();
		
		yield return new WaitForSeconds (5);
		
		FadeOut.SetActive (true);
		
		yield return new WaitForSeconds (1);
		
		ExecuteToMain();
	}
	
	IEnumerator LoseSequence ()
	{
		yield return new WaitForSeconds (3);
		
		FadeOut.SetActive (true);
		
		yield return new WaitForSeconds (1);
		
		ExecuteToMain();
	}
	
	public override void WinGameExecuted()
	{
		
		if (isFailSequenceStarted)
			return;
			
		isWinSequenceStarted = true;
		
		circlePoint.position = new Vector3 (0, 1000, 0);
		circlePointMe.position = new Vector3 (0, 1000, 0);
		
		StopHealing ();
		if (winSound != null) {
			GetComponent<AudioSource>().PlayOneShot(winSound);
		}
		// The ground object must be named GroundRect. Its script is disabled and the formation is
		// readied before either win coroutine runs.
		GroundScript groundScript = GameObject.Find ("GroundRect").GetComponent<GroundScript> ();
		groundScript.enabled = false;
		
		
		levelRootView.FormationReady ();
		
		if (levelRootView.StageName.Equals ("Tutorial")) {
			StartCoroutine (winSequnceTutorial ());
		} 
		else {
			StartCoroutine (winSequnce ());
		}
	}
	
	/// <summary>
	/// A tutorial win gives no reward: it shows the popup, waits 5 s, sends the formation 500 units
	/// past the first living friend's x and fades out.
	/// </summary>
	IEnumerator winSequnceTutorial ()
	{
		winWindow.PopUp ();
		yield return new WaitForSeconds (5);
		
		List<ConqFriendViewModel> allivedFriend = levelRootView.ConqGameCore.Friends.Where (friend => !friend.IsDead).ToList ();
		levelRootView.FormationGoEnd(allivedFriend[0].AvatarPosition.x+500);
		FadeOut.SetActive (true);
		
		yield return new WaitForSeconds (1);
		
		ExecuteToMain();
	}
	
	IEnumerator winSequnce ()
	{
		
		int resultRewardGold = 0;
		int resultRewardExp = 0;
		int resultItemTier = 0;
		// Gold is scaled by a random factor in [0.5, 1] and truncated, so 200 gold at 0.75 gives
		// 150; exp comes straight from the stage row.
		int baseRewardGold = (int)(Random.Range(0.5f,1f)* ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._rewardgold);
		int baseRewardExp = ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._rewardexp;
		
		// Challenge mode pays 1.5x gold. Type 5 also pays 1.5x exp and other types pay 1.3x, so
		// 150 gold and 400 exp become 225 and 600, or 225 and 520.
		if (ConqDataDB.Instance.IsChallengeMode) {
			int challengeType = ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._challengetype;
			if(challengeType == 5)
			{
				resultRewardGold = (int)(1.5f* baseRewardGold);
				resultRewardExp = (int)(baseRewardExp *1.5f);
				resultItemTier = ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._rewarditemtier+1;
			}
			else
			{
				resultRewardGold = (int)(1.5f* baseRewardGold);
				resultRewardExp = (int)(baseRewardExp *1.3f);
				resultItemTier = ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._rewarditemtier;
			}
		} else {
			resultRewardGold = baseRewardGold;
			resultRewardExp = baseRewardExp;
			// Outside challenge mode an item drops on every fifth stage and on stage 31; otherwise
			// it drops with a chance of 3 in 9, since Random.Range(0,9) returns 0 to 8.
			if(stageNum % 5 == 0 || stageNum == 31 || Random.Range(0,9) < 3)
				resultItemTier = ConqDataDB.Instance.GetStageSheetRow (levelRootView.StageName)._rewarditemtier;
			else
				resultItemTier = 0;
		}
		if (resultItemTier > 9)
			resultItemTier = 9;
		
		List<ConqFriendViewModel> allivedFriend = levelRootView.ConqGameCore.Friends.Where (friend => !friend.IsDead).ToList ();
		// Exp shrinks with fewer survivors: 3 alive keep 90%, 2 keep 70% and 1 keeps 40%, while
		// any other count keeps all of it. For example, 1000 exp with 2 alive becomes 700, which
		// is 350 each.
		if (allivedFriend.Count == 3) {
			resultRewardExp = (int)(0.9f * resultRewardExp);
		}
		if (allivedFriend.Count == 2) {
			resultRewardExp = (int)(0.7f * resultRewardExp);
		}
		if (allivedFriend.Count == 1) {
			resultRewardExp = (int)(0.4f * resultRewardExp);
		}
		
		int extraMemeberCount = 0;
		if (levelRootView.StageName.StartsWith("Extra")) {
			extraMemeberCount = GameObject.Find("BattleStation").transform.GetComponentsInChildren<ConqFriendView>().Count() - allivedFriend.Count ;
		}
		for (int i = 0; i < allivedFriend.Count; i++) {
			allivedFriend [i].Controller.ExecuteCommand<int> (allivedFriend [i].AddExp, resultRewardExp/(allivedFriend.Count + extraMemeberCount));
			levelRootView.ConqGameCore.AllFriendInfos[allivedFriend[i].FriendIndex].EXP = allivedFriend[i].EXP;
		}
			
		goldText.text = resultRewardGold.ToString ();
		levelRootView.ConqGameCore.Gold += resultRewardGold;
		
		ConqItemViewModel item = null;
		
		// Three stages grant a fixed item once per save, tracked by the SpecialReward flags; that
		// item replaces the tier roll and is given even when the tier is 0.
		if (levelRootView.StageName.Equals ("Stage15")) {
			if (GameSaveData.Instance.SpecialReward1 == false) {
				item = ConqDataDB.Instance.GetSpecialRewardItem ("ACC_Tier6_3");
				GameSaveData.Instance.SpecialReward1 = true;
			}
		}
		if (levelRootView.StageName.Equals ("Extra3")) {
			if (GameSaveData.Instance.SpecialReward2 == false) {
				item = ConqDataDB.Instance.GetSpecialRewardItem ("ACC_Tier7_101");
				GameSaveData.Instance.SpecialReward2 = true;
			}
		}
		if (levelRootView.StageName.Equals ("Extra4")) {
			if (GameSaveData.Instance.SpecialReward3 == false) {
				item = ConqDataDB.Instance.GetSpecialRewardItem ("WP_Staff_101");
				GameSaveData.Instance.SpecialReward3 = true;
			}
		}

		if (resultItemTier == 0 && item == null) {
			lootItemText.text = string.Empty;
			lootItemImage.color = new Color(0,0,0,0);
		} else {
			if (item == null) {
				// Without a special item, the loot is drawn from resultItemTier (challenge type 5:
				// one tier up, capped at 9).
				item = ConqDataDB.Instance.GetItemByTier (resultItemTier);
			}
			this.ExecuteCommand<ConqItemViewModel>(levelRootView.ConqGameCore.CharInventory.AddItem, item);
			lootItemText.text = ConqDataDB.Instance.GetItemNameLocal (ConqDataDB.Instance.GetItemSheetRowData (item.ID));
			string[] strID = item.ID.Split ('_');
			string spritePath = "Image/Item/" + strID [0] + "/" + strID [1] + "/" + item.ID;
			lootItemImage.sprite = Resources.Load<Sprite> (spritePath);

		}
		
		// A win marks the Extra stage as cleared by its number, and main-stage progress is only
		// ever raised, so replaying an earlier stage never lowers it.
		if (levelRootView.StageName.StartsWith ("Extra")) {
			stageNum = int.Parse (levelRootView.StageName.Split ('a') [1]);
			GameSaveData.Instance.ExtraStageCleared[stageNum] = true;
		} 
		else if (levelRootView.StageName.StartsWith ("Stage")) {
			stageNum = int.Parse (levelRootView.StageName.Split ('e') [1]);
			if (levelRootView.ConqGameCore.GameInfo.MainStageCleared < stageNum) {
				levelRootView.ConqGameCore.GameInfo.MainStageCleared = stageNum;
				GameSaveData.Instance.MainStageCleared = stageNum;
			}
		}
		
		levelRootView.ExecuteSaveGold ();
		levelRootView.ExecuteSaveItems ();
		// Stage progress is saved along with gold and items before the popup appears.
		levelRootView.ExecuteSaveStageCleared ();

		GameSaveData.Instance.needToSave = true;
		winPopupText.text = ConqDataDB.Instance.GetMenuTextLocal ("MissonClear");
		winWindow.PopUp ();
		
		yield return new WaitForSeconds (5);
		
		// After the 5 s popup the survivors move to 500 units past the first survivor's x, then
		// the screen fades and ExecuteToMain runs a second later.
		levelRootView.FormationGoEnd(allivedFriend[0].AvatarPosition.x+500);
		FadeOut.SetActive (true);
		
		yield return new WaitForSeconds (1);
		
		ExecuteToMain();
	}
	
	/// <summary>
	/// Finds the player with ID Player_Cleric, if there is one, and clears its current victim,
	/// previous victim and auto targeting, so it no longer picks targets.
	/// </summary>
	void StopHealing ()
	{
		ConqCharacterViewModel healer = levelRootView.ConqGameCore.Players.FirstOrDefault (player => player.ID.Equals ("Player_Cleric"));
		if (healer != null) {
			healer.Victim = null;
			healer.PrevVictim = null;
			healer.AutoTargettingOn = false;
		}
	}
	
	public void AddRewardExp (int exp)
	{
		rewardExp += exp;
	}
	
	/// <summary>
	/// Fills the next of at most four skill buttons (indices 0 to 3) for a friend not yet placed; a
	/// repeated ID or a full panel returns without any change.
	/// </summary>
	public void AddCharInSkillPanel (ConqFriendViewModel conqFriend)
	{
		if (skillAssignedCharNum > 3)
			return;
		if (skillAssignedCharNum < 0)
			return;
		
		if (skillAssignedCharIDLists.Contains (conqFriend.ID))
			return;
		skillAssignedCharIDLists.Add (conqFriend.ID);

		skillButtons [skillAssignedCharNum].SetActive (true);
		
		// The shown cooldown is the selected skill's CoolTime minus the friend's reduction,
		// floored at 0: 10 - 3 gives 7, and 10 - 12 gives 0.
		float coolTime = conqFriend.ActiveSkills [conqFriend.SelectedSkill].CoolTime - conqFriend.CoolTimeReduction;
		if (coolTime <= 0) {
			coolTime = 0;
		}

		skillButtons [skillAssignedCharNum].GetComponentInChildren<CoolTimeWidgetScript> ().coolDownTime = coolTime;
		skillButtons [skillAssignedCharNum].GetComponent<Image> ().sprite = Resources.Load<Sprite>("CharFace/face_"+conqFriend.ID);

		Slider hpSlider = skillButtons[skillAssignedCharNum].GetComponentInChildren<Slider>();
		Image fill = hpSlider.transform.FindChild("Fill Area").FindChild("Fill").GetComponent<Image>();
		// Each distinct HP value sets the slider to HP / MaxHP and turns the Fill Area/Fill image
		// red at 30% or below (30 of 100 is red) and green above that; the subscription is
		// disposed with this GameObject.
		conqFriend.HPProperty
				.DistinctUntilChanged()
				.Subscribe(hp => {
					hpSlider.value = (float)hp/conqFriend.MaxHP;
					if (hpSlider.value <= 0.3) {
						fill.color = Color.red;
					} 
					else {
						fill.color = Color.green;
					}
				})
				.DisposeWith(gameObject);
		
		// The index is raised only after the button is fully set up, so it always points at the
		// next free button.
		skillAssignedCharNum ++;
		
	}
	
}
