using UnityEngine;

/// <summary>
/// One group of a spawner's wave: which enemies, where and how many, after how long from the
/// wave's start. MySpawner marks it done once it has spawned.
/// </summary>
[System.Serializable]
public class ConqSpawn
{
	// CustomPos1 is 9: the infinite mode picks a custom position as (SpawnPoint)(i + 9).
	public enum SpawnPoint
	{
		Front, RightCenter, RightLow, LeftUp, LeftCenter, LeftLow, Top, TopLeft, TopRight,
		CustomPos1, CustomPos2, CustomPos3, CustomPos4, CustomPos5, CustomPos6
	}

	public Transform[] enemyPrefab;
	public SpawnPoint[] spawnPoint;
	public float[] spawnNumber;
	public float spawnDelay;
	public bool isDone;
}
