/*
 * Menu screen for choosing the game type. Normal moves the GUI camera on to gun selection within
 * the menu, while Tournament loads Game Play directly and skips gun selection.
 */
using UnityEngine;

/// <summary>
/// Shown when a tournament is live: a normal game or the tournament.
/// </summary>
public class GunTypeSelection : MonoBehaviour
{
	public static GunTypeSelection instance;

	public TextMesh gamePoint;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		UpdateGamepoint();
	}

	internal void UpdateGamepoint()
	{
		gamePoint.text = Game.totalXpPoint.ToString();
	}

	void NormalButtonClicked()
	{
		Game.gameType = Game.GameType.Normal;
		MainMenuCameraMovement.instance.MoveCameraTo("Gun Selection Screen");
	}

	void TournamentButtonClicked()
	{
		Game.gameType = Game.GameType.Tournament;
		Application.LoadLevel("Game Play");
	}

	void BackButtonClicked()
	{
		MainMenuGunFireScript.instance.onMainScreen = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Main Screen");
	}
}
