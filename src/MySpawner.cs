/*
 * Spawns enemy waves from the pool in one of two modes. In scripted mode, BeginSpawn starts a
 * coroutine that ticks once a second and fires each ConqSpawn group after its delay. When all
 * groups are out, it raises whenSpawningEnded and starts a watcher: on screen only, or on every
 * enemy for the last wave. In infinite mode, each BeginSpawn picks a row of the arena wave sheet
 * from waveNum, chooses enemies by tier or a boss, spawns them one at a time and advances waveNum.
 * Choosing an enemy writes the shared resultBuff fields, which SpawnOneGroup then copies onto the
 * spawned enemy, so choosing must come right before spawning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DarkTonic.CoreGameKit;
using System.Linq;
using UnityEngine.UI;
using DG.Tweening;

public class MySpawner : MonoBehaviour {

	public bool isLastWave;
	public bool isGreyTintWave;

	public bool isInfinitMode;
	public int oneTimeSpawnNumForInfiniteMode = 6;
	public Transform[] enemyPrefabForInfinitModeTier1;
	public Transform[] enemyPrefabForInfinitModeTier2;
	public Transform[] enemyPrefabForInfinitModeTier3;
	public Transform[] enemyPrefabForInfinitModeTier4;
	public Transform[] enemyPrefabForInfinitModeTier5;
	public Transform[] enemyPrefabForInfinitModeTier6;
	public Transform[] enemyPrefabForInfinitModeTierBoss;

    /// <summary>
    /// Scripted groups, each with prefabs, spawn points, counts, a delay in seconds and an isDone
    /// flag; Spawn sets the flag so a group fires once per run, and ResetSpawner clears it.
    /// </summary>
    public ConqSpawn[] conqSpawn;

    public UnityEvent whenSpawningEnded;
    public UnityEvent whenSpawnedEnemyEliminated;
    public UnityEvent whenAllEnemyOnScreenEliminated;

	public Transform customPos1;
	public Transform customPos2;
	public Transform customPos3;
	public Transform customPos4;
	public Transform customPos5;
	public Transform customPos6;

	private int enemyWindow = 3;

	protected ConqLevelRootView levelRootView;
	private Transform poolRoot;

	private float cameraWidth;
    private float cameraHeight;
    private float cameraWidth20;
    private float cameraHeight30;

    private GroundScript groundScript;

    /// <summary>
    /// Largest spawnDelay among conqSpawn, set in BeginSpawn; Spawn stops once the elapsed whole
    /// seconds pass it.
    /// </summary>
    private float lastDelayTime = 0;

    private int[] baseTier = new int[3];

    int waveHundred = 0;

    int waveBaseNum = 0;

    int baseTierMixNum;

    /// <summary>
    /// Awake copies initWaveNum into waveNum, so with the default 61 the shown wave count starts at
    /// 1 and sheet rows start at 61.
    /// </summary>
    public int initWaveNum = 61;
    public int waveNum = 1;

    [HideInInspector]
    public GoogleFu.ArenaWavesRow waveRow;
    [HideInInspector]
    public  Text waveText;

    /// <summary>
    /// Written by GetEnemyByTier and GetBoss for the enemy just chosen, and read by SpawnOneGroup
    /// in infinite mode.
    /// </summary>
    float resultBuffAtk = 0, resultBuffHPX = 0, resultBuffDef = 0;

    private void Awake()
    {
        Camera mainCam = Camera.main;
        // An orthographic size is half the view height, so the full height is twice it, and the
        // width follows from the aspect ratio.
        cameraHeight = 2 * mainCam.orthographicSize;
        cameraWidth = cameraHeight * mainCam.aspect;
        cameraWidth20 = cameraWidth * 0.2f;
        cameraHeight30 = cameraHeight * 0.3f;
        levelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();
        poolRoot = GameObject.Find("BattleStation").transform;
        groundScript = GameObject.Find("GroundRect").GetComponent<GroundScript>();
        waveText = GameObject.Find("WaveText").GetComponent<Text>();
        waveNum = initWaveNum;
    }
    public int GetClearedWaveNum()
    {
        // Trace with initWaveNum 61: while wave 1 is up, waveNum is already 62 because
        // SpawnInfinite increments after spawning, giving -0 clamped to 0; once wave 2 is spawned,
        // waveNum is 63, giving 1.
        int value = waveNum - initWaveNum - 1;
        if (value < 0)
        {
            value = 0;
        }
        return value;
    }
    public int GetRealWaveNum()
    {
        // SpawnInfinite reads this before its increment, so waveNum 61 shows as wave 1.
        return waveNum - initWaveNum + 1;
    }
    public void WaveNumAdd(int num)
    {
        waveNum += num;
        if (waveNum < 0)
        {
            waveNum = 0;
        }
    }

	public void BeginSpawn()
    {
        // Ends any Spawn or watcher coroutine from an earlier wave, so only one chain of events
        // fires.
        StopAllCoroutines();

		if (isInfinitMode)
		{
			SpawnInfinite();
		}
		else
		{ 
			// The first pass of Spawn runs inside StartCoroutine, before the loop below. With
			// timeFromBegin 0 and lastDelayTime 0, its break test 0 < 0 fails. It therefore waits
			// a second and then sees the maximum computed here.
			StartCoroutine(Spawn());
			foreach(var spawn in conqSpawn)
			{
				if (lastDelayTime < spawn.spawnDelay)
				lastDelayTime = spawn.spawnDelay;
			}
		}
	}

	IEnumerator Spawn()
    {
		int timeFromBegin = 0;
		while (true)
		{
            foreach (var spawn in conqSpawn)
			{
				// The test is strict, so a group with delay 0 fires at second 1 and one with delay
				// 2.5 fires at second 3.
				if (spawn.spawnDelay < timeFromBegin && spawn.isDone == false)
				{
					SpawnOneGroup(spawn);
					spawn.isDone = true;
				}
			}
			// This is checked after the spawn pass, so the loop ends in the same pass that fires
			// the last group: with a largest delay of 4, both the last group and the break come at
			// second 5.
			if (lastDelayTime < timeFromBegin)
			{
				break;
			}
			yield return new WaitForSeconds(1f);
			timeFromBegin += 1;
		}
		
		whenSpawningEnded.Invoke();

		// Clears isDone and lastDelayTime so the same groups can run again on the next BeginSpawn.
		ResetSpawner();

		yield return new WaitForSeconds(3f);

		if (isLastWave)
		{
			// On the last wave every remaining enemy is pushed into battle mode, and the end is
			// judged by all tagged enemies being gone, not only those near the screen.
			StartCoroutine(checkAllEnemisDead());
			foreach (var enemyGO in GameObject.FindGameObjectsWithTag("Enemy"))
			{
				if (enemyGO != null && enemyGO.GetComponent<ConqEnemyView>() != null)
				{
					if (enemyGO.GetComponent<ConqEnemyView>().isOnBattleMode == false)
					{
						// 검개 건물에 데미지를 이제와서 주려하면
						// onbattlemode Y면 실행 안되서 양쪽 붙였다가 다 초기화 되어버림.
						enemyGO.GetComponent<ConqEnemyView>().whenFirstContact.Invoke();
					}
				 
					 
					enemyGO.GetComponent<ConqEnemyView>().isOnBattleMode = true;
				}

			}
		}
		else
		{
			StartCoroutine(checkAllEnemisDeadOnScreen());
		}
    }

    // 무한 모드에서는 이 부분만 호출됨.
	void SpawnInfinite()
    {
		// Slots 1 and up keep a spawnNumber of 0, so SpawnOneGroup only spawns slot 0; each pass
		// of the loop below rewrites slot 0 and spawns one enemy.
		ConqSpawn spawn = new ConqSpawn();

		spawn.enemyPrefab = new Transform[oneTimeSpawnNumForInfiniteMode];
        spawn.spawnPoint = new ConqSpawn.SpawnPoint[oneTimeSpawnNumForInfiniteMode];
        spawn.spawnNumber = new float[oneTimeSpawnNumForInfiniteMode];
		
		// Wave 163 gives waveHundred 1 and waveBaseNum 63.
		waveHundred = waveNum / 100;
		waveBaseNum = waveNum % 100;

		// 뒷 2자리수 60이면 2행부터 (일단 10단위부터 설정해서 1더해주고 계산) . 1이면 3행.
		float decideRow = Mathf.Floor((waveBaseNum-1) / 5) * 5 + 1;

		// The row is the start of each block of five: waveBaseNum 63 gives 62 / 5 = 12 by integer
		// division, so row 61. Since C# truncates toward zero, 0 gives -1 / 5 = 0, so row 1.
		waveRow = ConqDataDB.Instance.GetArenaWaveSheet(decideRow.ToString());

		waveText.text = "Wave " + GetRealWaveNum().ToString();

		for (int i = 0; i < oneTimeSpawnNumForInfiniteMode; i++)
		{
            // Each enemy gets the next enum value from 9 upward as its spawn point.
            spawn.spawnPoint[0] = (ConqSpawn.SpawnPoint)(i + 9);
			// Choosing the enemy also sets the resultBuff fields that SpawnOneGroup applies on the
			// next line.
			spawn.enemyPrefab[0] = GetEnemyForInfinit(i);
			spawn.spawnNumber[0] = 1;
			SpawnOneGroup(spawn);
		}

		// Advanced only after spawning, so the wave text and enemy choice above use the wave being
		// spawned.
		waveNum += 1;

		// The next wave waits on whenSpawnedEnemyEliminated; a new BeginSpawn stops this watcher
		// through StopAllCoroutines.
		StartCoroutine(checkAllEnemisDead());
	}

	Transform GetEnemyForInfinit(int index)
	{
		// From wave 100 on, the sheet row is ignored. Slot 0 is a boss when the last two digits
		// are 25, 50, 75 or 00, and every other enemy comes from tier 4, 5 or 6.
		if (waveNum >= 100)
		{
			if (index == 0)
			{
				if (waveBaseNum == 25 || waveBaseNum == 50 || waveBaseNum == 75 || waveBaseNum == 0)
				{
					return GetBoss();
				}
			}
			int random1 = Random.Range(4, 7);  // 1~3 1 ~ 5 까지니까  4 ~ 6 나오면 됨.. (이건 티어보스 티어가 4~6부터라..) 랜덤으로 나옴.
			return GetEnemyByTier(random1);
		}

		// Below wave 100 the row's tier columns hold tier numbers; with a third tier present,
		// Range(1, 4) yields 1 to 3, so each tier is equally likely.
		if (waveRow._enemytier3 > 0)
		{
			int random = Random.Range(1, 4);

			if (random == 1)
			{
				return GetEnemyByTier(waveRow._enemytier1);
			}

			if (random == 2)
			{
				return GetEnemyByTier(waveRow._enemytier2);
			}

			return GetEnemyByTier(waveRow._enemytier3);
		}


		// With only two tiers, Range(1, 3) yields 1 or 2, an even split.
		if (waveRow._enemytier2 > 0)
		{
			int random = Random.Range(1, 3);

			if (random == 1)
			{
				return GetEnemyByTier(waveRow._enemytier1);
			}

			return GetEnemyByTier(waveRow._enemytier2);
		}

		// A boss is only considered when the row has no second or third tier, and only for slot 0
		// on waves ending in 80 or 00.
		if (waveRow._boss > 0)
		{
			if (index == 0)
			{
				if (waveBaseNum == 80 || waveBaseNum == 0)
				{
					return GetBoss();
				}
			}
		}
		
		return GetEnemyByTier(waveRow._enemytier1);
	}

	Transform GetEnemyByTier(int tierIndex)
	{
		// A tierIndex outside 1 to 6 matches no branch and returns null.
		Transform enemy = null;
		if (tierIndex == 1)
			enemy = enemyPrefabForInfinitModeTier1[Random.Range(0, enemyPrefabForInfinitModeTier1.Length)];

		if (tierIndex == 2)
			enemy = enemyPrefabForInfinitModeTier2[Random.Range(0, enemyPrefabForInfinitModeTier2.Length)];

		if (tierIndex == 3)
			enemy = enemyPrefabForInfinitModeTier3[Random.Range(0, enemyPrefabForInfinitModeTier3.Length)];

		if (tierIndex == 4)
			enemy = enemyPrefabForInfinitModeTier4[Random.Range(0, enemyPrefabForInfinitModeTier4.Length)];

		if (tierIndex == 5)
			enemy = enemyPrefabForInfinitModeTier5[Random.Range(0, enemyPrefabForInfinitModeTier5.Length)];

		if (tierIndex == 6)
			enemy = enemyPrefabForInfinitModeTier6[Random.Range(0, enemyPrefabForInfinitModeTier6.Length)];

		// From wave 100, HP and attack buffs grow linearly with waves past 100, more steeply for
		// lower tiers: tier 4 at wave 110 gets 0.12 × 10 + 0.20 = 1.4, and tier 3 at wave 100 gets
		// 0.5.
		if (waveNum >= 100)
        {
			// 버프 빡쎄게.
			if (tierIndex == 3)
            {
                resultBuffHPX = 0.15f * (waveNum - 100) + 0.50f;
				resultBuffAtk = 0.15f * (waveNum - 100) + 0.50f;
			}
			else if (tierIndex == 4)
			{
				resultBuffHPX = 0.12f * (waveNum - 100) + 0.20f;
				resultBuffAtk = 0.12f * (waveNum - 100) + 0.20f;
			}
			else if (tierIndex == 5)
			{
				resultBuffHPX = 0.11f * (waveNum - 100) + 0.10f;
				resultBuffAtk = 0.11f * (waveNum - 100) + 0.10f;
			}
			else if (tierIndex == 6)
			{
				resultBuffHPX = 0.10f * (waveNum - 100) + 0.05f;
				resultBuffAtk = 0.10f * (waveNum - 100) + 0.05f;
			}
		}
        else
        {
			resultBuffHPX = 0f;
			resultBuffAtk = 0f;
		}
		// Enemies chosen by tier always get a defense buff of 0.
		resultBuffDef = 0f;

		return enemy;
	}

	Transform GetBoss()
	{
		Transform boss = null;
		int index = 0;

		// Maps the last two digits to a boss slot: 25, 75 and 80 choose 1; 50 and 00 choose 2;
		// anything else chooses 0.
		if (waveBaseNum == 80)
		{
			index = 1;
		}

		if (waveBaseNum == 0)
        {
			index = 2;
		}

		if (waveBaseNum == 25)
		{
			index = 1;
		}

		if (waveBaseNum == 50)
		{
			index = 2;
		}

        if (waveBaseNum == 75)
        {
			index = 1;
		}

		boss = enemyPrefabForInfinitModeTierBoss[index];

		// Up to wave 100, bosses get fixed attack and defense buffs and no HP buff; wave 100 ends
		// in 00, so it gets slot 2 with 0.15 each.
		if (waveNum <= 100)
        {
			if(index == 0)
            {
				resultBuffAtk = 1f;
				resultBuffDef = 1f;
			}
			else if(index == 2)
            {
				resultBuffAtk = 0.15f;
				resultBuffDef = 0.15f;
			}
            else
            {
				resultBuffAtk = 0f;
				resultBuffDef = 0f;
			}
			resultBuffHPX = 0f;
		}
		else
        {
			// 버프 빡쎄게.
			if (index == 0)
            {
				resultBuffAtk = 1f + 0.20f * (waveNum - 60);
				resultBuffHPX = 1f + 0.20f * (waveNum - 60);
				resultBuffDef = 1f;
			}
			else if (index == 2)
			{
				// Slot 2 at wave 150: 0.15 + 0.115 × 70 = 8.2 for attack and HP.
				resultBuffAtk = 0.15f + 0.115f * (waveNum - 80);
				resultBuffHPX = 0.15f + 0.115f * (waveNum - 80);
				resultBuffDef = 0.15f;
			}
			else
			{
				// Slot 1 at wave 125: 0.1 × 25 = 2.5 for attack and HP, with no defense buff.
				resultBuffAtk = 0.1f * (waveNum - 100);
				resultBuffHPX = 0.1f * (waveNum - 100);
				resultBuffDef = 0f;
			}
		}

		return boss;
	}

	void ResetSpawner()
    {
        lastDelayTime = 0;

        foreach (var spawn in conqSpawn)
            spawn.isDone = false;
    }

    /// <summary>
    /// 화면 근처에 적이 하나도 없게 되면 이벤트를 호출해주는 코루틴
    /// </summary>
    IEnumerator checkAllEnemisDeadOnScreen()
	{
		while (true)
		{
			// Polled once a second; the event fires once and the coroutine ends, so enemies coming
			// back later do not fire it again.
			if(levelRootView.ConqGameCore.IsAnyEnemyNearScreen == false)
            {
				whenAllEnemyOnScreenEliminated.Invoke();
				break;
            }

			yield return new WaitForSeconds(1f);
		}
	}


    /// <summary>
    /// 지금까지 만들어진 모든 적이 제거되었는지 체크해주는 코루틴
    /// </summary>
    IEnumerator checkAllEnemisDead()
	{
		while (true)
		{
			// The first check runs inside StartCoroutine, before any wait; only active objects
			// tagged Enemy are found, so any such object keeps the wave open.
			if(GameObject.FindGameObjectsWithTag("Enemy").Count() == 0)
            {
				whenSpawnedEnemyEliminated.Invoke();
				break;
			}

			else yield return new WaitForSeconds(1f);
		}
	}
    void SpawnOneGroup(ConqSpawn spawn)
    {
        Transform GO = null;
        // spawnNumber is a float compared with the integer j, so 2.5 spawns three copies (j = 0,
        // 1, 2) and 0 spawns none.
        for (var i = 0; i < spawn.spawnNumber.Length; i++)
        {
            for (var j = 0; j < spawn.spawnNumber[i]; j++)
            {
                if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.Front)
                {

                    // Side points sit 0.6 of a view width from the camera centre, just past the
                    // edge at 0.5, with z either 20 inside the ground's upper or lower bound or 0;
                    // these enemies are then sent on screen with MoveToOnScreen.
                    GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
                                              new Vector3(Camera.main.transform.position.x + cameraWidth * 0.6f, 0, groundScript.upperBoundZ - 20),
                                              spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                    GO.GetComponent<ConqEnemyView>().MoveToOnScreen();
                }
                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.RightCenter)
                {
                    GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
                                              new Vector3(Camera.main.transform.position.x + cameraWidth * 0.6f, 0, 0),
                                              spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                    GO.GetComponent<ConqEnemyView>().MoveToOnScreen();
                }
                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.RightLow)
                {
                    GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
                                              new Vector3(Camera.main.transform.position.x + cameraWidth * 0.6f, 0, groundScript.lowerBoundZ + 20),
                                              spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                    GO.GetComponent<ConqEnemyView>().MoveToOnScreen();
                }
                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.LeftUp)
                {
                    GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
                                              new Vector3(Camera.main.transform.position.x - cameraWidth * 0.6f, 0, groundScript.upperBoundZ - 20),
                                              spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                    GO.GetComponent<ConqEnemyView>().MoveToOnScreen();
                }

                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.LeftCenter)
                {
                    GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
                                              new Vector3(Camera.main.transform.position.x - cameraWidth * 0.6f, 0, 0),
                                              spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                    GO.GetComponent<ConqEnemyView>().MoveToOnScreen();
                }

                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.LeftLow)
                {
                    GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
                                              new Vector3(Camera.main.transform.position.x - cameraWidth * 0.6f, 0, groundScript.lowerBoundZ + 20),
                                              spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                    GO.GetComponent<ConqEnemyView>().MoveToOnScreen();
                }
                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.Top)
                {
                    // Top points use a fixed z of 160 and x offsets of ±150, and get no
                    // MoveToOnScreen call.
                    GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
                                              new Vector3(Camera.main.transform.position.x, 0, 160),
                                              spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                }
                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.TopLeft)
				{
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  new Vector3(Camera.main.transform.position.x - 150, 0, 160),
											  spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                } 
                else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.TopRight)
				{
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  new Vector3(Camera.main.transform.position.x + 150, 0, 160),
											  spawn.enemyPrefab[i].rotation);
                    GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
                }

				else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.CustomPos1)
				{
					// Custom points spawn at the scene transform and are marked on screen at once
					// through OnScreen(true).
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  customPos1.position,
											  spawn.enemyPrefab[i].rotation);
					GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
					GO.GetComponent<ConqEnemyView>().OnScreen(true);
				}

				else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.CustomPos2)
				{
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  customPos2.position,
											  spawn.enemyPrefab[i].rotation);
					GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
					GO.GetComponent<ConqEnemyView>().OnScreen(true);
				}

				else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.CustomPos3)
				{
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  customPos3.position,
											  spawn.enemyPrefab[i].rotation);
					GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
					GO.GetComponent<ConqEnemyView>().OnScreen(true);
				}

				else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.CustomPos4)
				{
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  customPos4.position,
											  spawn.enemyPrefab[i].rotation);
					GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
					GO.GetComponent<ConqEnemyView>().OnScreen(true);
				}

				else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.CustomPos5)
				{
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  customPos5.position,
											  spawn.enemyPrefab[i].rotation);
					GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
					GO.GetComponent<ConqEnemyView>().OnScreen(true);
				}

				else if (spawn.spawnPoint[i] == ConqSpawn.SpawnPoint.CustomPos6)
				{
					GO = PoolBoss.SpawnInPool(spawn.enemyPrefab[i],
											  customPos6.position,
											  spawn.enemyPrefab[i].rotation);
					GO.GetComponent<ConqEnemyView>().SetMeActiveAI();
					GO.GetComponent<ConqEnemyView>().OnScreen(true);
				}

				// Copies from one slot line up along x, 30 apart: the third copy sits 60 to the
				// right of the spawn point.
				GO.position += j * new Vector3(30,0,0);

				if(isGreyTintWave)
                {
					// Grey-tint waves darken each enemy's default sprite colour to 70 percent on
					// every channel.
					GO.GetComponent<ConqEnemyView>().SetDefaultSpriteColor(new Color(0.7f, 0.7f, 0.7f));
				}

				if (isInfinitMode)
				{ 
					GO.GetComponent<ConqEnemyView>().ConqEnemy.BuffHPX = resultBuffHPX;
					GO.GetComponent<ConqEnemyView>().ConqEnemy.BuffAtk = resultBuffAtk;
					GO.GetComponent<ConqEnemyView>().ConqEnemy.BuffDef = resultBuffDef;

					// HP is assigned after the buffs, so a pooled enemy starts at the MaxHP it
					// reports once BuffHPX is set.
					GO.GetComponent<ConqEnemyView>().ConqEnemy.HP = GO.GetComponent<ConqEnemyView>().ConqEnemy.MaxHP;
				}
			}
        }
    }
}
