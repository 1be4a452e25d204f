/*
 * Holds the fixed level table. LevelInfo unpacks a flat list of ints into (prefab index, count)
 * pairs, LevelData keeps one shared table, and LevelManager.currentLevelIndex selects the row in
 * play.
 */
using UnityEngine;

[System.Serializable]
public class LevelInfo
{
	public float speedFactor;
	public float generationGap1;
	public float generationGap2;
	// x is the index in ZombieGeneration.zombiesPrefabs and y how many of that zombie come.
	public Vector2[] zombieIndicesAndCount;

	public LevelInfo(float speedFactor, float generationGap1, float generationGap2, params int[] indicesAndCounts)
	{
		this.speedFactor = speedFactor;
		this.generationGap1 = generationGap1;
		this.generationGap2 = generationGap2;
		// Integer division pairs the list, so (0,3, 1,2) becomes (0,3) and (1,2). An odd trailing
		// value is dropped.
		zombieIndicesAndCount = new Vector2[indicesAndCounts.Length / 2];
		for (int i = 0; i < zombieIndicesAndCount.Length; i++)
			zombieIndicesAndCount[i] = new Vector2(indicesAndCounts[i * 2], indicesAndCounts[i * 2 + 1]);
	}
}

/// <summary>
/// Only a static index; LevelClearScript shows it plus one as the level number.
/// </summary>
public class LevelManager
{
	// The level being played: an index into LevelData.instance.levelInfoData.
	public static int currentLevelIndex = 0;
}

/// <summary>
/// The table of the game's levels, one for each of Game.totalLevel: speed factor, the gaps between
/// spawns in the first and second wave, then the zombies as pairs of prefab index and count.
/// </summary>
public class LevelData
{
	/// <summary>
	/// One shared instance, created once and never replaced.
	/// </summary>
	public static readonly LevelData instance = new LevelData();

	/// <summary>
	/// Fifty rows. The speed factor rises by 0.02 per level, from 1.00 to 1.98. The first gap falls
	/// by 0.04 per level until it reaches 1.20 at speed 1.90 and then holds. The second gap is
	/// about 0.8 of the first, e.g. 3.00 gives 2.40. Prefab indices run 0 to 14, matching Scenes'
	/// fifteen zombies. Level 1 sends 3 of kind 0, and the last level sends 14 of kind 13 and 14 of
	/// kind 14.
	/// </summary>
	public LevelInfo[] levelInfoData =
	{
		new LevelInfo(1.00f, 3.00f, 2.40f, 0,3),
		new LevelInfo(1.02f, 2.96f, 2.37f, 0,4),
		new LevelInfo(1.04f, 2.92f, 2.34f, 0,4),
		new LevelInfo(1.06f, 2.88f, 2.30f, 0,3, 1,2),
		new LevelInfo(1.08f, 2.84f, 2.27f, 0,3, 1,2),
		new LevelInfo(1.10f, 2.80f, 2.24f, 0,3, 1,3),
		new LevelInfo(1.12f, 2.76f, 2.21f, 1,3, 2,3),
		new LevelInfo(1.14f, 2.72f, 2.18f, 1,4, 2,3),
		new LevelInfo(1.16f, 2.68f, 2.14f, 1,4, 2,3),
		new LevelInfo(1.18f, 2.64f, 2.11f, 2,4, 3,4),
		new LevelInfo(1.20f, 2.60f, 2.08f, 2,4, 3,4),
		new LevelInfo(1.22f, 2.56f, 2.05f, 2,5, 3,4),
		new LevelInfo(1.24f, 2.52f, 2.02f, 3,5, 4,4),
		new LevelInfo(1.26f, 2.48f, 1.98f, 3,5, 4,5),
		new LevelInfo(1.28f, 2.44f, 1.95f, 3,5, 4,5),
		new LevelInfo(1.30f, 2.40f, 1.92f, 4,6, 5,5),
		new LevelInfo(1.32f, 2.36f, 1.89f, 4,6, 5,5),
		new LevelInfo(1.34f, 2.32f, 1.86f, 4,6, 5,6),
		new LevelInfo(1.36f, 2.28f, 1.82f, 5,6, 6,6),
		new LevelInfo(1.38f, 2.24f, 1.79f, 5,7, 6,6),
		new LevelInfo(1.40f, 2.20f, 1.76f, 5,7, 6,6),
		new LevelInfo(1.42f, 2.16f, 1.73f, 6,7, 7,7),
		new LevelInfo(1.44f, 2.12f, 1.70f, 6,7, 7,7),
		new LevelInfo(1.46f, 2.08f, 1.66f, 6,8, 7,7),
		new LevelInfo(1.48f, 2.04f, 1.63f, 7,8, 8,7),
		new LevelInfo(1.50f, 2.00f, 1.60f, 7,8, 8,8),
		new LevelInfo(1.52f, 1.96f, 1.57f, 7,8, 8,8),
		new LevelInfo(1.54f, 1.92f, 1.54f, 8,9, 9,8),
		new LevelInfo(1.56f, 1.88f, 1.50f, 8,9, 9,8),
		new LevelInfo(1.58f, 1.84f, 1.47f, 8,9, 9,9),
		new LevelInfo(1.60f, 1.80f, 1.44f, 9,9, 10,9),
		new LevelInfo(1.62f, 1.76f, 1.41f, 9,10, 10,9),
		new LevelInfo(1.64f, 1.72f, 1.38f, 9,10, 10,9),
		new LevelInfo(1.66f, 1.68f, 1.34f, 10,10, 11,10),
		new LevelInfo(1.68f, 1.64f, 1.31f, 10,10, 11,10),
		new LevelInfo(1.70f, 1.60f, 1.28f, 10,11, 11,10),
		new LevelInfo(1.72f, 1.56f, 1.25f, 11,11, 12,10),
		new LevelInfo(1.74f, 1.52f, 1.22f, 11,11, 12,11),
		new LevelInfo(1.76f, 1.48f, 1.18f, 11,11, 12,11),
		new LevelInfo(1.78f, 1.44f, 1.15f, 12,12, 13,11),
		new LevelInfo(1.80f, 1.40f, 1.12f, 12,12, 13,11),
		new LevelInfo(1.82f, 1.36f, 1.09f, 12,12, 13,12),
		new LevelInfo(1.84f, 1.32f, 1.06f, 13,12, 14,12),
		new LevelInfo(1.86f, 1.28f, 1.02f, 13,13, 14,12),
		new LevelInfo(1.88f, 1.24f, 0.99f, 13,13, 14,12),
		new LevelInfo(1.90f, 1.20f, 0.96f, 13,13, 14,13),
		new LevelInfo(1.92f, 1.20f, 0.96f, 13,13, 14,13),
		new LevelInfo(1.94f, 1.20f, 0.96f, 13,14, 14,13),
		new LevelInfo(1.96f, 1.20f, 0.96f, 13,14, 14,13),
		new LevelInfo(1.98f, 1.20f, 0.96f, 13,14, 14,14),
	};
}
