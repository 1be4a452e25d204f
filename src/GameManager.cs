using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager instance;

	internal static int noOfZombieKilled;
	internal static int currentXpPoint;
	// Kept as strings of ints, as ZombieModalScript and GameOverPopupScript parse them.
	internal static string tournamentScore = "0";
	internal static string tournamentPreScore = "0";

	void Awake()
	{
		instance = this;
		noOfZombieKilled = 0;
		currentXpPoint = 0;
		tournamentScore = "0";
		tournamentPreScore = "0";
		// Each game starts playing, so a restart after a game over plays again.
		Game.gameState = Game.GameState.Playing;
	}

	internal int currentScore
	{
		get { return int.Parse(tournamentScore); }
	}

	/// <summary>
	/// Ends the game as the player's death does: no more touches, and the game over popup.
	/// </summary>
	internal void GameIsOver()
	{
		if (Game.gameState == Game.GameState.GameOver)
			return;
		Game.gameState = Game.GameState.GameOver;
		Camera.main.GetComponent<BackGroundTouch>().enabled = false;
		GameOperationScript.instance.GameOver();
	}
}
