/*
 * Shows the game-play HUD: health, kill, hit and shot counts, the tournament score and XP. Awake
 * publishes the instance; Start fills every text once, and other scripts call the update methods
 * when a value changes. Start also spawns the tutorial prefab until the "Instruction Shown Game
 * Play" pref is 1.
 */
using UnityEngine;

public class GamePlayGUI : MonoBehaviour
{
	public static GamePlayGUI instance;

	public TextMesh healthText;
	public TextMesh statsText;
	public TextMesh tournamentScoreText;
	public TextMesh gamePoint;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		PlayerRemainingHealth();
		UpdateStats();
		UpdateTournamentScore();
		// The tournament score is shown only in tournament games.
		tournamentScoreText.gameObject.SetActive(Game.gameType == Game.GameType.Tournament);
		gamePoint.text = Game.totalXpPoint.ToString();
		// The tutorial runs until it has been seen through once.
		if (PlayerPrefs.GetInt("Instruction Shown Game Play") != 1)
		{
			Instantiate(GamePrefabs.instance.tutorailPrefeb);
		}
	}

	internal void PlayerRemainingHealth()
	{
		healthText.text = "Health " + PlayerScript.instance.currentHealth;
	}

	internal void UpdateStats()
	{
		statsText.text = "Kills " + GameManager.noOfZombieKilled + "  Hits " + GameOperationScript.instance.totalHit + "  Shots " + GameOperationScript.instance.totalshot;
	}

	internal void UpdateTournamentScore()
	{
		tournamentScoreText.text = GameManager.tournamentScore;
	}

	internal void UpdateGamePoint(int totalXpPoint)
	{
		Game.totalXpPoint = totalXpPoint;
		// Each XP update saves the game settings at once.
		Game.SaveGameSettings();
		gamePoint.text = totalXpPoint.ToString();
	}

	internal void RestartGame()
	{
		// Reloading the current level rebuilds the scene, and GameManager.Awake resets the
		// counters and sets the state back to playing.
		Application.LoadLevel(Application.loadedLevel);
	}

	internal void DestroyTutorialObject()
	{
		if (TutorialScriptGamePlay.instance)
		{
			Destroy(TutorialScriptGamePlay.instance.gameObject);
		}
	}
}
