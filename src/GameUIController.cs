/*
 * Controls the in-game pause flow and the end-of-game popups. Pausing saves the current time
 * scale, stops time, pauses zombie animation, brings the fader forward and spawns the pause popup.
 * Continuing reverses those steps and destroys that popup. Restart and main-menu actions load
 * scenes, and the game-over and finish popups are instantiated on request.
 */
using UnityEngine;

public class GameUIController : MonoBehaviour
{
	internal static GameUIController instance;
	public GameObject gameFinishPopupPrefab;
	public GameObject gameOverPopupPrefab;
	public GameObject pauseScreenPopupPrefab;
	public GameObject wheelScreenPrefab;
	float previousTimeScale = 1;
	internal bool isGoingToMainMenu;
	GameObject pausePopup;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start()
	{
		// Find returns null when no active object has that name, so the destroy is skipped then;
		// the lookup is done twice.
		if(GameObject.Find("P31CoroutineSurrogate") != null)
		{
			Destroy(GameObject.Find("P31CoroutineSurrogate"));
		}
	}

	internal void ContinueButtonClicked()
	{
		Time.timeScale = previousTimeScale;
		FaderScript.instance.BringItBack();
		Time.timeScale = 1;
		Game.gameState = Game.GameState.Playing;
		ZombieManager.instance.ResumeZombieAnim();
		Destroy(pausePopup);
	}

	internal void RestartButtonClicked()
	{
		// The delay lets the button feedback play before the scene reloads; it runs on game time,
		// which a pause has stopped.
		Time.timeScale = previousTimeScale;
		Invoke("RestartClicked", 0.25f);

	}

	void RestartClicked()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
		
	internal void MainMenuButtonClicked()
	{
		Application.LoadLevel("Main Menu");
	}

	void MainMenuClicked()
	{
		Application.LoadLevel("Main Menu");
	}
	internal void PauseButtonClicked()
	{
		// Only the Playing or Start state may pause, so a second tap while paused cannot overwrite
		// previousTimeScale with 0.
		if(Game.gameState != Game.GameState.Playing && Game.gameState != Game.GameState.Start)
			return;
		
		previousTimeScale = Time.timeScale;
		Time.timeScale = 0;
		Game.gameState = Game.GameState.Pause;
		ZombieManager.instance.PauseZombieAnim();
		FaderScript.instance.BringItForward();
		pausePopup = (GameObject)Instantiate(pauseScreenPopupPrefab, Vector3.zero, Quaternion.identity);
	}

	internal void ShowGameFinishedPopup()
	{
		Instantiate(gameFinishPopupPrefab, Vector3.zero, Quaternion.identity);
	}

	internal void ShowGameOverPopup()
	{
		Instantiate(gameOverPopupPrefab, Vector3.zero, Quaternion.identity);
	}

}
