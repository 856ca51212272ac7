/*
 * Sets up and drives a battle stage: it sizes the camera, spawns the party, checks for defeat, and
 * moves friends and enemies between formation marches and live AI. Awake caches scene objects, and
 * Start then calls InitStage, which uses them. The formation calls hide the skill panel and slow
 * friends to formation speed; FormationGoFinish restores both. Skill panels under skillParent are
 * matched to friends by each friend's index in ConqGameCore.Friends, so the two must keep the same
 * order. The Find helpers are lazy LINQ queries over ConqGameCore, so they read the collections
 * when they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.CoreGameKit;
using GoogleFu;
using UniRx;
using UnityEngine;

public class ConqLevelRootView : ConqLevelRootViewViewBase
{
	//UIRootElements
	public ConqLevelUIRootView uiRootView;
	public string StageName;
	public GameObject fadeHalf;
	[HideInInspector]
	public Vector3 foramtionGoTargetPosx;
	[HideInInspector]
	public float orignalOrthSize;

	private Transform skillParent;
	private Transform circlePoint;
	private Transform circlePointMe;
	private float formationGoDestX = 0;

	private List<Transform> friendTransforms = new List<Transform>();
	private List<Transform> enemyTransforms = new List<Transform>();

	public override void Awake()
	{
		base.Awake();
		SetDefaultCameraOrthSize();

		if (Application.loadedLevelName.Equals("TestScene"))
		{
			return;
		}

		// In TestScene the method returns before this point, so these references stay unset there.
		uiRootView = GameObject.Find("LevelUIRoot").GetComponent<ConqLevelUIRootView>();
		// Read after SetDefaultCameraOrthSize, so this keeps the computed size, not the size the
		// scene was saved with.
		orignalOrthSize = Camera.main.orthographicSize;
		circlePoint = GameObject.FindWithTag("CirclePoint").transform;
		circlePointMe = GameObject.FindWithTag("CirclePointMe").transform;
		skillParent = GameObject.FindWithTag("SkillButtonParent").transform;
	}

	public void SetDefaultCameraOrthSize()
	{
		// The size is scaled by height/width, so the half-width seen (size times aspect) is always
		// 235 units; for 1920x1080 the size is 235 * 1080 / 1920 = 132.1875.
		Camera.main.orthographicSize = 235
		* ((float)Screen.height / (float)Screen.width);
	}

	public override void ExecuteAddEnemy(ConqEnemyViewModel conqEnemy)
	{
		base.ExecuteAddEnemy(conqEnemy);

		if (ConqDataDB.Instance.IsChallengeMode)
		{
			// The stage row names a challenge number, and the multipliers come from a second row
			// whose key is "Challenge" plus that number.
			var challengeNumber = ConqDataDB.Instance.GetStageSheetRow(StageName)._challengetype;
			var challengeRow = ConqDataDB.Instance.GetStageSheetRow("Challenge" + challengeNumber);
			conqEnemy.BuffAtk = challengeRow._atkx;
			conqEnemy.BuffDef = challengeRow._defx;
			conqEnemy.BuffHPX = challengeRow._hpx;
			conqEnemy.BuffAttackTime = challengeRow._atkspeedx;
			conqEnemy.BuffCrit = challengeRow._critx;
			conqEnemy.EXP = conqEnemy.EXP;
		}
	}

	public void InitStage()
	{
		var stageRow = ConqDataDB.Instance.GetStageSheetRow(StageName);
		var stageType = stageRow._stagetype;
		var friendIndex = 0;
		// Stage type 0 spawns the assigned party; any other type spawns only the characters whose
		// IDs contain "Hero".
		if (stageType == 0)
		{
			// The loop stops two short of the list's end, so entries 10 and 11 only spawn through
			// the branches below. Entry 11 is read once i reaches 3, so the list then needs at
			// least 12 entries.
			for (int i = 0; i < ConqGameCore.AllFriendInfos.Count - 2; i++)
			{
				// Entry 11 goes into the line before entry 3, and entry 10 before entry 9. If 0, 3
				// and 11 are assigned, they get formation slots 0, 2 and 1.
				if (i == 3)
				{
					if (ConqGameCore.AllFriendInfos[11].IsAssigned)
					{
						SpawnFriend(ConqGameCore.AllFriendInfos[11].ID, friendIndex);
						friendIndex++;
					}
				}
				if (i == 9)
				{
					if (ConqGameCore.AllFriendInfos[10].IsAssigned)
					{
						SpawnFriend(ConqGameCore.AllFriendInfos[10].ID, friendIndex);
						friendIndex++;
					}
				}
				if (ConqGameCore.AllFriendInfos[i].IsAssigned)
				{
					SpawnFriend(ConqGameCore.AllFriendInfos[i].ID, friendIndex);
					friendIndex++;
				}
				// The check runs after each pass, so the count can go past 9 when a pass spawns
				// two.
				if (friendIndex >= 9)
				{
					break;
				}
			}
		}
		else//challenge stages
		{
			foreach (var friendVM in ConqGameCore.AllFriendInfos)
			{
				if (friendVM.ID.Contains("Hero"))
				{
					// Each hero gets slot 0, so all of them spawn at the same point.
					SpawnFriend(friendVM.ID, 0);
					friendIndex++;
				}
			}
		}

		if (ConqDataDB.Instance.IsChallengeMode)
		{
			var challengeNumber = ConqDataDB.Instance.GetStageSheetRow(StageName)._challengetype;
			var challengeRow = ConqDataDB.Instance.GetStageSheetRow("Challenge" + challengeNumber);
			// Enemies already in the list get the same attack, defence, speed and crit multipliers
			// that ExecuteAddEnemy gives each one added later.
			foreach (var enemy in ConqGameCore.Enemys)
			{
				enemy.BuffAtk = challengeRow._atkx;
				enemy.BuffDef = challengeRow._defx;
				enemy.BuffAttackTime = challengeRow._atkspeedx;
				enemy.BuffCrit = challengeRow._critx;
				enemy.EXP = enemy.EXP;
			}
		}
		// Checks once a second and calls the loss once, through Take(1). The subscription ends
		// with this game object. All() is true for an empty list, so with no friends the loss
		// comes on the first check.
		Observable.Interval(TimeSpan.FromMilliseconds(1000))
		.Where(_ => ConqGameCore.Friends.All(friend => friend.IsDead))
		.Take(1)
		.Subscribe(_ =>
		{
			uiRootView.ExecuteLoseGame();
		}).DisposeWith(gameObject);
	}

    public override void Start()
    {
		base.Start();
		
		// Runs after Awake, so uiRootView and skillParent are already set when the lose check and
		// spawns use them.
		InitStage();
    }

    public void StartStage()
	{
		GameObject.Find("SceneQueue").GetComponent<LevelSceneQManager>().PlayNextSceneQ();
	}

	void SpawnPlayer(string prefabName)
	{
		// The prefab is loaded by name from Resources and spawned through the pool at the origin.
		// Its name becomes the character's ID.
		GameObject go = Resources.Load<GameObject>("prefabs/Characters/" + prefabName);
		Transform trans = PoolBoss.SpawnInPool(go.transform, new Vector3(0.0f, 0.0f, 0.0f), go.transform.localRotation);
		trans.GetComponent<ConqPlayerCharacterView>().ConqPlayerCharacter.ID = prefabName;
	}

	void SpawnFriend(string prefabName, int index)
	{
		GameObject go = Resources.Load<GameObject>("prefabs/Characters/" + prefabName);
		// Each slot moves 40 units back along x and swaps side on z: slot 0 is at (0,0,-30), slot
		// 1 at (-40,0,30), slot 2 at (-80,0,-30).
		Transform trans = PoolBoss.SpawnInPool(go.transform, new Vector3(index * -40f, 0.0f,
		(index % 2 != 0 ? 30f : -30f)), go.transform.localRotation);
		trans.GetComponent<ConqFriendView>().ConqFriend.ID = prefabName;
		// Kept so the speed and AI calls below can reach every spawned friend.
		friendTransforms.Add(trans);
	}

	public void SetActiveFadeHalf(bool needToTurnOn)
	{
		fadeHalf.SetActive(needToTurnOn);
	}

	public override void RemoveEnemyExecuted()
	{
		base.RemoveEnemyExecuted();
	}

	public void RemoveEnemy(ConqEnemyViewModel conqEnemy)
	{
		ExecuteRemoveEnemy(conqEnemy);
	}

	public void RemoveFriend(ConqFriendViewModel conqFriend)
	{
		if (conqFriend == null || skillParent == null)
		{
			return;
		}

		// The panel is picked by the friend's index in ConqGameCore.Friends, so the friend must
		// still be in that list.
		var friendSkillPanel = skillParent.GetChild(ConqGameCore.Friends.IndexOf(conqFriend));
		// Hides every child of the panel, then greys the panel and cancels its cooldown so no
		// timer runs for the removed friend.
		foreach (Transform t in friendSkillPanel)
		{
			t.gameObject.SetActive(false);
		}
		friendSkillPanel.GetComponent<UnityEngine.UI.Image>().color = Color.gray;
		friendSkillPanel.FindChild("CoolDownCover").GetComponent<CoolTimeWidgetScript>().Cancel();
		friendSkillPanel.FindChild("SkillFireButton").gameObject.SetActive(false);
	}

	public override void PlayerChanged(ConqPlayerCharacterViewModel value)
	{
		base.PlayerChanged(value);
		if (value == null)
		{
			return;
		}
	}

	protected override bool CalculateIsAnyEnemyOnScreen()
	{
		return ConqGameCore.Enemys.Any(enemy => enemy.IsOnScreen && !enemy.IsDead);
	}

	protected override bool CalculateIsAnyEnemyNearScreen()
	{
		return ConqGameCore.Enemys.Any(enemy => enemy.IsNearScreen && !enemy.IsDead);
	}

	public ConqEnemyViewModel FindCloestEnemy(Vector3 pos)
	{
		// Returns null at once when the cached on-screen flag is false.
		if (!ConqGameCore.IsAnyEnemyOnScreen)
			return null;
		// Hypnotized enemies are never picked here. The overload below skips only `me` and the
		// dead.
		return ConqGameCore.Enemys.Where(enemy => enemy.IsOnScreen && !enemy.IsDead && !enemy.IsHynotized).OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, pos)).FirstOrDefault();
	}

	public ConqEnemyViewModel FindCloestEnemy(Vector3 pos, ConqCharacterViewModel me)
	{
		if (!ConqGameCore.IsAnyEnemyOnScreen)
			return null;
		return ConqGameCore.Enemys.Where(enemy => enemy.IsOnScreen && !enemy.IsDead && !enemy.Equals(me)).OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, pos)).FirstOrDefault();
	}

	public IEnumerable<ConqEnemyViewModel> FindEnemysInRange(Vector3 pos, float distance)
	{
		// The range test is strict, so an enemy exactly `distance` away is left out. Enemies must
		// also be on screen; the player queries have no such test.
		return ConqGameCore.Enemys.Where(enemy => enemy.IsOnScreen && Vector3.Distance(enemy.AvatarPosition, pos) < distance && !enemy.IsDead);
	}

	public IEnumerable<ConqCharacterViewModel> FindPlayersInRangeByOrder(Vector3 pos, float distance)
	{
		return ConqGameCore.Players.Where(player => Vector3.Distance(player.AvatarPosition, pos) < distance && !player.IsDead).OrderBy(player => Vector3.Distance(player.AvatarPosition, pos));
	}

	public IEnumerable<ConqEnemyViewModel> FindEnemysInRangeByOrder(Vector3 pos, float distance)
	{
		return ConqGameCore.Enemys.Where(enemy => enemy.IsOnScreen && Vector3.Distance(enemy.AvatarPosition, pos) < distance && !enemy.IsDead).OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, pos));
	}

	public IEnumerable<ConqCharacterViewModel> FindAllPlayersByOrder(Vector3 pos)
	{
		return ConqGameCore.Players.Where(player => !player.IsDead).OrderBy(player => Vector3.Distance(player.AvatarPosition, pos));
	}

	public IEnumerable<ConqEnemyViewModel> FindAllEnemysByOrder(Vector3 pos)
	{
		return ConqGameCore.Enemys.Where(enemy => enemy.IsOnScreen && !enemy.IsDead).OrderBy(enemy => Vector3.Distance(enemy.AvatarPosition, pos));
	}

	public IEnumerable<ConqEnemyViewModel> FindAllEnemysOnScreen()
	{
		return ConqGameCore.Enemys.Where(enemy => enemy.IsOnScreen && !enemy.IsDead);
	}

	public IEnumerable<ConqCharacterViewModel> FindPlayersInRange(Vector3 pos, float distance)
	{
		return ConqGameCore.Players.Where(player => Vector3.Distance(player.AvatarPosition, pos) < distance && !player.IsDead);
	}

	public IEnumerable<ConqCharacterViewModel> FindPlayersInRangeX(float minX, float maxX)
	{
		// Both bounds are exclusive.
		return ConqGameCore.Players.Where(player => player.AvatarPosition.x > minX && player.AvatarPosition.x < maxX && !player.IsDead);
	}

	public ConqFriendViewModel GetFriendInTargetPosition(Vector3 pos)
	{
		// The test point is raised in z by 2.15 body-centre heights, and the radius is 6 of them:
		// with BodyCenterLocalPos.y = 10, the point is z + 21.5 and the radius 60.
		return ConqGameCore.Friends
		.Where(friend => Vector3.Distance(new Vector3(friend.AvatarPosition.x, friend.AvatarPosition.y, friend.AvatarPosition.z + friend.BodyCenterLocalPos.y * 2.15f), pos) < friend.BodyCenterLocalPos.y * 6f && !friend.IsDead)
		.OrderBy(friend => Vector3.Distance(new Vector3(friend.AvatarPosition.x, friend.AvatarPosition.y, friend.AvatarPosition.z+friend.BodyCenterLocalPos.y*2.15f), pos)).FirstOrDefault();
	}

	public ConqEnemyViewModel GetEnemeyInTargetPosition(Vector3 pos)
	{
		// Unlike the friend lookup, this uses a fixed radius of 30 around the avatar position.
		return ConqGameCore.Enemys
		.Where(enemy => Vector3.Distance(new Vector3(enemy.AvatarPosition.x, enemy.AvatarPosition.y, enemy.AvatarPosition.z), pos) < 30f && !enemy.IsDead)
		.OrderBy(enemy => Vector3.Distance(new Vector3(enemy.AvatarPosition.x, enemy.AvatarPosition.y, enemy.AvatarPosition.z), pos)).FirstOrDefault();
	}


	void MoveAllFriends(float destx)
	{
		foreach (var friend in ConqGameCore.Friends)
		{
			// Line order follows CharIndex, but the two named characters get half steps so they
			// sort between whole numbers: 2.5 falls after index 2 and before 3.
			friend.LineOrderIndex = friend.CharIndex;
			if (friend.ID.Equals("Player_EasternMaster"))
			{
				friend.LineOrderIndex = 2.5f;
			}

			if (friend.ID.Equals("Player_BotanicalWitch"))
			{
				friend.LineOrderIndex = 8.5f;
			}
		}
		int i = 0;
		foreach(var friend in ConqGameCore.Friends.OrderBy(friend => friend.LineOrderIndex))
		{
			// Slot i goes to x = destx + 40 - 40i, with z swapping between -30 and 30. For destx
			// 100: (140,0,-30), (100,0,30), (60,0,-30).
			friend.Controller.ExecuteCommand<Vector3>(friend.MoveTo, new Vector3(destx+40f - 40f*i, 0f, i % 2 != 0 ? 30f : -30f));
			i++;
		}
	}

	public void FormationReady()
	{
		// Both circle markers are moved up to y 1000 before the march.
		circlePoint.position = new Vector3(0, 1000, 0);
		circlePointMe.position = new Vector3(0, 1000, 0);
		MoveAllFriends(Camera.main.transform.position.x);
		SetAllFriendSpeedToFormationMove();
	}

	public void FormationGo(float destX)
	{
		circlePoint.position = new Vector3(0, 1000, 0);
		circlePointMe.position = new Vector3(0, 1000, 0);

		SetAllFriendSpeedToFormationMove();
		MoveAllFriends(destX);
		formationGoDestX = destX;
		// The move is sent again 0.2 and 0.4 s later. Invoke finds the method by its name, so the
		// string must match FormationGoAgain.
		Invoke("FormationGoAgain", 0.2f);
		Invoke("FormationGoAgain", 0.4f);
	}

	void FormationGoAgain()
	{
		// Reads the field, so a newer FormationGo call changes the target of moves still waiting.
		MoveAllFriends(formationGoDestX);
	}

	public void FormationGoEnd(float destX)
	{
		SetAllFriendSpeedToFormationMove();
		MoveAllFriends(destX);
	}

	public void FormationGoFinish()
	{
		foreach (Transform friendTransform in friendTransforms)
		{
			friendTransform.GetComponent<ConqFriendView>().SetSpeedToInitSpeed();
		}
		
		// Shows the skill panel that SetAllFriendSpeedToFormationMove hid.
		skillParent.gameObject.SetActive(true);
	}

	public void SetAllFriendSpeedToFormationMove()
	{
		foreach (Transform friendTransform in friendTransforms)
		{
			friendTransform.GetComponent<ConqFriendView>().SetSpeedToFormationMove();
		}
		
		skillParent.gameObject.SetActive(false);
	}

	public void AddFriendInFormation(Transform friendTransform)
	{
		// Friends added this way are also reached by the speed and AI calls.
		friendTransforms.Add(friendTransform);
	}

	public void MoveAllEnemies(Vector3 targetPosition)
	{
		// Enemies are found by tag, not through ConqGameCore. Every match is placed on the same
		// point.
		var enemys = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (var enemy in enemys)
		{
			if (enemy == null || !enemy.activeSelf)
				continue;

			enemy.transform.position = targetPosition;
		}
	}

	public void SetAllEnemiesActiveAI()
	{
		var enemys = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (var enemy in enemys)
		{
			if (enemy == null || !enemy.activeSelf)
				continue;

			enemy.GetComponent<ConqEnemyView>().SetMeActiveAI();

		}
	}

	public void SetAllEnemiesDummy()
	{
		var enemys = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (var enemy in enemys)
		{
			if (enemy == null || !enemy.activeSelf)
				continue;

			enemy.GetComponent<ConqEnemyView>().SetMeDummy();
		}
	}

	public void SetAllDummy()
	{
		SetAllEnemiesDummy();

		foreach (Transform friend in friendTransforms)
		{
			if (friend == null)
			{
				continue;
			}
			friend.GetComponent<ConqFriendView>().SetMeDummy();
		}
	}

	public void SetAllActiveAI()
	{
		var enemys = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (var enemy in enemys)
		{
			if (enemy == null || !enemy.activeSelf)
				continue;
			
			if (enemy.GetComponent<ConqEnemyView>() == null)
			{
				continue;
			}

			enemy.GetComponent<ConqEnemyView>().SetMeActiveAI();

		}

		foreach (Transform friend in friendTransforms)
		{
			if (friend == null)
			{
				continue;
			}
			friend.GetComponent<ConqFriendView>().SetMeActiveAI();
		}

		// After the AI is turned on, the skill panel is set up and the overlay enemy observer is
		// bound. SetAllActiveAINoSkillInit does the same AI work without these two steps.
		skillParent.GetComponent<SkillPanelScript>().Init(); 
		uiRootView.transform.FindChild("UIOverayCanvas").GetComponent<ConqGameCoreEnemyObserver>().BindNow();
	}

	public void SetAllActiveAINoSkillInit()
	{
		var enemys = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (var enemy in enemys)
		{
			if (enemy == null || !enemy.activeSelf)
				continue;
			
			if (enemy.GetComponent<ConqEnemyView>() == null)
			{
				continue;
			}

			enemy.GetComponent<ConqEnemyView>().SetMeActiveAI();

		}

		foreach (Transform friend in friendTransforms)
		{
			if (friend == null)
			{
				continue;
			}
			friend.GetComponent<ConqFriendView>().SetMeActiveAI();
		}
	}

	public void SetAllEnemyDead()
	{
		var enemys = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (var enemy in enemys)
		{
			// No active check here, so an inactive tagged enemy with the component is marked dead
			// too.
			if (enemy == null || enemy.GetComponent<ConqEnemyView>() == null)
			{
				continue;
			}

			// Only enemies not yet dead are changed.
			if (!enemy.GetComponent<ConqEnemyView>().ConqEnemy.IsDead)
			{
				enemy.GetComponent<ConqEnemyView>().ConqEnemy.IsDead = true;
			}
		}
	}


	public void ShowSelectedMark(ConqFriendViewModel conqFriend)
	{
		var friendSkillPanel = skillParent.GetChild(ConqGameCore.Friends.IndexOf(conqFriend));
		// Other panels keep their selected mark; HideAllMarks clears them.
		friendSkillPanel.FindChild("SelectedMark").gameObject.SetActive(true);
	}

	public void ShowTargetedMark(ConqFriendViewModel conqFriend)
	{
		// Clears the targeted mark on the first four panels, so only one shows. skillParent needs
		// at least four children.
		for (int i = 0; i < 4; i++)
		{
			skillParent.GetChild(i).Find("TargetedMark").gameObject.SetActive(false);
		}
		
		var friendSkillPanel = skillParent.GetChild(ConqGameCore.Friends.IndexOf(conqFriend));
		friendSkillPanel.FindChild("TargetedMark").gameObject.SetActive(true);
	}

	public void HideAllMarks()
	{
		for (int i = 0; i < 4; i++)
		{
			skillParent.GetChild(i).Find("SelectedMark").gameObject.SetActive(false);
			skillParent.GetChild(i).Find("TargetedMark").gameObject.SetActive(false);
		}
	}
}
