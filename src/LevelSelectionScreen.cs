/*
 * The arrows move levelIndex one step, clamped to 0..totalLevel-1 with locked levels included, and
 * ShowLevel redraws number, rank and lock after each move. Play hands an unlocked index to
 * LevelManager and loads Game Play.
 */
using UnityEngine;

/// <summary>
/// Picks a level with the arrows; only unlocked levels can be played.
/// </summary>
public class LevelSelectionScreen : MonoBehaviour
{
	public static LevelSelectionScreen instance;

	public TextMesh gamePoint;
	public TextMesh levelText;
	public TextMesh rankText;
	public GameObject lockImage;
	int levelIndex;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		UpdateGamepoint();
		// Starts on the last unlocked level.
		levelIndex = Game.numberOfLevelsUnlocked - 1;
		ShowLevel();
	}

	internal void UpdateGamepoint()
	{
		gamePoint.text = Game.totalXpPoint.ToString();
	}

	void ShowLevel()
	{
		levelText.text = "Level " + (levelIndex + 1);
		// This is read for locked levels too, so playerRankInLevel needs totalLevel entries.
		rankText.text = "Rank " + Game.playerRankInLevel[levelIndex];
		// Indexes from numberOfLevelsUnlocked up are locked: with 3 unlocked, indexes 0 to 2 play
		// and index 3 shows the lock.
		lockImage.SetActive(levelIndex >= Game.numberOfLevelsUnlocked);
	}

	void NextLevelClicked()
	{
		levelIndex = Mathf.Min(levelIndex + 1, Game.totalLevel - 1);
		ShowLevel();
	}

	void PreviousLevelClicked()
	{
		levelIndex = Mathf.Max(levelIndex - 1, 0);
		ShowLevel();
	}

	void PlayButtonClicked()
	{
		if (levelIndex >= Game.numberOfLevelsUnlocked)
			return;
		LevelManager.currentLevelIndex = levelIndex;
		Game.gameType = Game.GameType.Normal;
		Application.LoadLevel("Game Play");
	}

	void BackButtonClicked()
	{
		MainMenuCameraMovement.instance.MoveCameraTo("Gun Selection Screen");
	}
}
