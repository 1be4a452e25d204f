/*
 * Runs the main menu. On start it places the menu camera from static Game flags, fills in the best
 * score and point text, shows or hides the tournament button, and takes a one-time boot-up ad
 * path. Button handlers hand work to other singletons. Play sets normal mode, blocks input, then
 * after a short delay moves the camera to gun selection or game type selection, depending on
 * whether a tournament is live. The tournament event handler keeps the button and
 * Game.isTournamentFound in step.
 */
using UnityEngine;

public class UIController : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so other scripts in the scene can reach the menu through it from their own
	/// Start.
	/// </summary>
	public static UIController instance;
	public enum CameraPosition {None, MainScreen, LevelScreen, FriendsScreen, ShopScreenCoin}
	
	public GameObject 									playButton;
	public TextMesh 									gamePoint;
	public GameObject 									showTournamentButton;
	public TextMesh 									bestScoreText;
	public static CameraPosition 						mainMenuCameraPosition;
	private Vector3 									tempCamPos = new Vector3(-100,0,10);
	
	void Awake(){	//First thing to be called
		instance = this;
	}
	
	/// <summary>
	/// Static, so it stays false after ResetButtonClicked reloads the scene, and the boot-up ad
	/// branch runs once per run of the app.
	/// </summary>
	static bool											isStarting = true;
	
	void Start () {			//After Awake is called
		
		Appprix.AppprixManager.tournamentStatusChanged += IsTournamentThere;
		
		// Normal games bring the camera back to tempCamPos. Other game types bring it back to the
		// level screen at x = -40.
		if(Game.camPosition && Game.gameType == Game.GameType.Normal){
			MainMenuCameraMovement.instance.transform.position = tempCamPos;
		}else if(Game.camPosition){
			MainMenuCameraMovement.instance.transform.position = new Vector3(-40,0,10);	//level screen position
		}
		
		bestScoreText.text = "Best: " + Game.highScore;
		gamePoint.text = Game.totalXpPoint.ToString();
		
		if(Game.isTournamentFound){
			showTournamentButton.SetActive(true);
		}else{
			showTournamentButton.SetActive(false);
		}
		
		if(Game.isHualeEnabled){
			HualeFacade.Instance.HideAd(AD_MODE.BANNER);
			
			if(isStarting){
				isStarting = false;
				HualeFacade.Instance.ShowAd(AD_MODE.MOREGAMES , AD_POS.BOTTOM);
			}
		}else{
			
			if(isStarting){
				isStarting = false;
				Invoke("ShowAddOnBootUp", 0.5f);
			}				
			
		}
		
	}
	
	void ShowAddOnBootUp(){
	}
	
	internal void PlayButtonClicked(){	//Play button from main menu
		Game.gameType = Game.GameType.Normal;
		MainMenuGunFireScript.instance.onMainScreen = true;
		UIManager.instance.blockInput = true;
		Invoke("_PlayButtonClicked", 0.2f);
	}
	
    /// <summary>
    /// Input blocked in PlayButtonClicked is cleared here only in the no-tournament branch.
    /// </summary>
    void _PlayButtonClicked(){
		if(!Game.isTournamentFound){
			iTween.PunchScale(playButton, new Vector3(0.2f, 0.2f, 0.2f), 1f);
			UIManager.instance.blockInput = false;
			MainMenuCameraMovement.instance.MoveCameraTo("Gun Selection Screen");
		}else{
			MainMenuCameraMovement.instance.MoveCameraTo("Game Type Selection");
		}
    }
	
	void PlayTournamentButtonClicked(){
		Appprix.AppprixBinding.ShowTournaments();
	}
	
	void SettingsButtonClicked(){
		SettingScreenScript.instance.BringItForward();
	}
	
	/// <summary>
	/// Call after totalXpPoint changes so all four point displays show the same value.
	/// </summary>
	internal void UpdateMainMenuGui(){
		gamePoint.text = Game.totalXpPoint.ToString();
		ScrollGunSelectionScript.instance.UpdateGamepoint();
		LevelSelectionScreen.instance.UpdateGamepoint();
		GunTypeSelection.instance.UpdateGamepoint();
		
	}
	
	void ResetButtonClicked(){
		Game.Reset();
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void LeaderboardButtonClicked(){
		GooglePlayScript.ShowLeaderBoard();
	}
	
	void RateButtonClicked(){
		Application.OpenURL(Variables.appStoreLink);
	}
	
	void OnApplicationPause(bool pauseStatus){
		Appprix.AppprixBinding.Pause(pauseStatus);
	}
	
	/// <summary>
	/// Handler for tournamentStatusChanged. The stored flag later decides which screen Play moves
	/// to.
	/// </summary>
	void IsTournamentThere(bool isLive){
		
		if(!isLive){
			showTournamentButton.SetActive(false);
		}else{
			showTournamentButton.SetActive(true);
		}
		
		Game.isTournamentFound = isLive;
	
	}
}
