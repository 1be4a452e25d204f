/*
 * Fills in the game-over popup when it appears: each stat text is reset to 0 and scrolled up to
 * its final value at staggered start delays, the fader is brought forward, and the popup slides
 * down into place. Start also rolls a random XP bonus and shows the tournament score only in
 * tournament games. It posts the score, shows ads when enabled, and updates the high score and the
 * gameplay XP total. The button handlers open tournaments, restart, or load the main menu.
 */
using UnityEngine;

public class GameOverPopupScript : MonoBehaviour {
	public static GameOverPopupScript instance;
	public TextMesh headShot, totalShot, totalHit;
	public TextMesh xpPointText;
	public TextMesh tournamentScoretxt;
	public TextMesh tournamentScoreLabeltxt;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start()
	{
		xpPointText.text = "0";
		totalHit.text = "0";
		totalShot.text = "0";
		headShot.text = "0";

		ScrollTextScript.Scroll(headShot, 0, (int)GameOperationScript.instance.headShot, 1, 1);
		ScrollTextScript.Scroll(totalShot, 0, (int)GameOperationScript.instance.totalshot, 1, 2.1f);
		ScrollTextScript.Scroll(totalHit, 0, GameManager.noOfZombieKilled, 1, 3.1f);
		// Integer Random.Range excludes its upper bound, so the bonus is 10 to 14.
		GameManager.currentXpPoint = Random.Range(10, 15);
		int totalXp = Game.totalXpPoint + GameManager.currentXpPoint;
		ScrollTextScript.Scroll(xpPointText, 0, GameManager.currentXpPoint, 1, 4.1f);
		FaderScript.instance.BringItForward();

		transform.position = new Vector3(0, 40.5f, 3);

		
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		iTween.MoveFrom(gameObject, transform.position + new Vector3(0, 5, 0), 0.5f);
		if (Game.gameType == Game.GameType.Tournament) {
			tournamentScoreLabeltxt.gameObject.SetActive (true);
			tournamentScoretxt.gameObject.SetActive (true);
			// int.Parse throws if tournamentScore is not a whole-number string.
			ScrollTextScript.Scroll (tournamentScoretxt, 0, int.Parse(GameManager.tournamentScore), 1, 5.1f);
		} else {
			tournamentScoretxt.gameObject.SetActive (false);
			tournamentScoreLabeltxt.gameObject.SetActive (false);
		}
		Appprix.AppprixBinding.PostScore(GameManager.tournamentScore);

		transform.position = new Vector3(0, 40.05f, 3);
		if(Game.isHualeEnabled)
		{
			HualeFacade.Instance.ShowAd(AD_MODE.INTERSTITIAL,AD_POS.INTERSTITIAL);
			HualeFacade.Instance.ShowAd(AD_MODE.BANNER,AD_POS.BANNER_BOTTOM);
		}

		Game.highScore = Mathf.Max(Game.highScore, GameManager.instance.currentScore);
		GamePlayGUI.instance.UpdateGamePoint(totalXp);
		GamePlayGUI.instance.DestroyTutorialObject();
	}

	void ShowGameOverHud()
	{

	}

	void LeaderBoardButtonClicked()
	{
		Appprix.AppprixBinding.ShowTournaments();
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
