/*
 * Runs when the level clear popup is created. Start marks the game finished, stores the player's
 * rank for this level, unlocks the next level, keeps the best score, saves the settings and fills
 * the popup texts.
 */
using UnityEngine;

public class LevelClearScript : MonoBehaviour
{
	public static LevelClearScript instance;
	public TextMesh levelText;
	public TextMesh rankText;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		Game.gameState = Game.GameState.Finish;
		int rank = (int)GameOperationScript.instance.PlayerRank();
		Game.playerRankInLevel[LevelManager.currentLevelIndex] = rank;
		// Clearing a level unlocks the one after it.
		Game.numberOfLevelsUnlocked = Mathf.Min(Mathf.Max(Game.numberOfLevelsUnlocked, LevelManager.currentLevelIndex + 2), Game.totalLevel);
		Game.highScore = Mathf.Max(Game.highScore, GameManager.instance.currentScore);
		Game.SaveGameSettings();

		levelText.text = "Level " + (LevelManager.currentLevelIndex + 1) + " Clear";
		rankText.text = "Rank " + rank;
		FaderScript.instance.BringItForward();
	}

	void RestartButtonClicked()
	{
		GamePlayGUI.instance.RestartGame();
	}

	internal void HomeButtonClicked()
	{
		Application.LoadLevel("Main Menu");
		Game.camPosition = true;
	}
}
