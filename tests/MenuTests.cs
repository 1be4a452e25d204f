/*
 * Tests the main menu scene by driving it through Do commands from the state the Play constructor
 * resets. Each test checks on-screen TextMesh text, the screen Host.MenuScreen reports,
 * PlayerPrefs, static game fields or lines written to the captured console output. A "wait"
 * follows each screen change so the transition has finished before the screen is read. Dispose
 * then fails any test whose output contains "Exception".
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuShowsScoresTournamentButtonAdAndGun()
	{
		// These are set before Menu() so the menu reads them as it starts, giving "Best: 42" and
		// "7".
		PlayerPrefs.SetInt("High Score", 42);
		PlayerPrefs.SetInt("Xp Point", 7);
		Menu();
		Assert.Equal("Best: 42", Text("Main Screen/Best Score"));
		Assert.Equal("7", Text("Main Screen/XP Points"));
		// Null means no active TextMesh has that label. The constructor clears isTournamentFound,
		// so the label appears only between "tournament live" and "tournament over".
		Assert.Null(Text("Tournament Button/Label"));
		Do("tournament live");
		Assert.Equal("Tournament", Text("Tournament Button/Label"));
		Do("tournament over");
		Assert.Null(Text("Tournament Button/Label"));

		// Half a second into the menu the gun sound is playing. Once onMainScreen is set, it is
		// expected to be silent 1.5 seconds later.
		AudioSource shot = GameObject.Find("Gun Fire Sound").GetComponent<AudioSource>();
		Do("wait 0.5");
		Assert.True(shot.isPlaying);
		MainMenuGunFireScript.instance.onMainScreen = true;
		Do("wait 1.5");
		Assert.False(shot.isPlaying);

		// Output keeps growing from the constructor on, so the count covers both menu starts: the
		// ad is shown once across them, not once per start.
		Menu();
		Assert.Equal(1, output.ToString().Split('\n').Count(l => l.Contains("show MOREGAMES")));
	}

	[Fact]
	public void PlayGoesToGunSelectionOrGameTypeWithATournament()
	{
		Menu();
		// Without a live tournament, Play leads straight to gun selection. With one, it leads to
		// the game type choice; 0.6 seconds lets either transition finish.
		Do("click UIController PlayButtonClicked", "wait 0.6");
		Assert.Equal("Gun Selection Screen", Host.MenuScreen());
		Menu();
		Do("tournament live", "click UIController PlayButtonClicked", "wait 0.6");
		Assert.Equal("Game Type Selection", Host.MenuScreen());
	}

	[Fact]
	public void GameTypeNormalPicksAGunTournamentPlays()
	{
		Menu();
		Do("click Game Type Selection NormalButtonClicked", "wait 0.5");
		Assert.Equal("Gun Selection Screen", Host.MenuScreen());
		// No wait is needed here: the Tournament choice loads scene 1 and sets gameType during the
		// click itself.
		Do("click Game Type Selection TournamentButtonClicked");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(Game.GameType.Tournament, Game.gameType);
	}

	[Fact]
	public void GunListShowsEveryGunLockedOrNot()
	{
		// With four levels unlocked, the first two gun items show no lock label and the third
		// does. Every gun still gets a list item.
		PlayerPrefs.SetInt("No Of Levels Unlocked", 4);
		Menu();
		Assert.Equal(Game.totalNoOfGuns, ScrollGunSelectionScript.instance.scrollList.items.Count);
		Assert.Equal(new[] { null, null, "(locked)" }, new[] { Text("Gun 1/Lock"), Text("Gun 2/Lock"), Text("Gun 3/Lock") });
		Do("click Gun Selection Screen BackButtonClicked", "wait 0.5");
		Assert.Equal("Main Screen", Host.MenuScreen());
	}

	[Fact]
	public void SelectedGunShowsItsPropertiesAndOnlyAnUnlockedOneStarts()
	{
		Menu();
		Assert.Equal("Pistol", Text("Selected Gun/Gun Name"));
		Do("click Gun 2 ItemClicked");
		Assert.Equal("Revolver", Text("Selected Gun/Gun Name"));
		// Selecting the second gun sets the gun image animation to 1, a zero-based gun index.
		Assert.Equal(1, SelectedGunScript.instance.gunImage.animation);
		Assert.EndsWith(" 60", Text("Selected Gun/Damage"));
		Assert.EndsWith(" 5.56 / sec", Text("Selected Gun/Fire Rate"));
		Assert.EndsWith(" 30", Text("Selected Gun/Cartridge"));
		Assert.Equal("(locked)", Text("Selected Gun/Lock"));
		// A locked gun hides the Start button. Calling its handler anyway logs that the button is
		// hidden, and the screen ends on Main Screen.
		Assert.Null(GameObject.Find("Start Button"));
		Do("click Selected Gun StartButtonClicked", "wait 0.5");
		Assert.Contains("The Start Button is hidden", output.ToString());
		Assert.Equal("Main Screen", Host.MenuScreen());

		Do("click Gun 1 ItemClicked", "click Selected Gun StartButtonClicked", "wait 0.5");
		Assert.Equal("Level Selection Screen", Host.MenuScreen());
		// BackButtonClicked on Selected Gun, fired from the level selection screen, returns to gun
		// selection.
		Do("click Selected Gun BackButtonClicked", "wait 0.5");
		Assert.Equal("Gun Selection Screen", Host.MenuScreen());
	}

	[Fact]
	public void UnlockingAGunBuysItAndShowsItUnlocked()
	{
		Menu();
		// The 3.1 second wait lets the unlock finish. Gun 3 is index 2, saved as six comma-joined
		// flags, and both lock labels vanish while the Start button appears.
		Do("click Gun 3 ItemClicked", "click Selected Gun UnlockGunButtonClicked", "wait 3.1");
		Assert.Equal(1, Game.playerUnlockedStatus[2]);
		Assert.Equal("1,0,1,0,0,0", PlayerPrefs.GetString("Player Unlocked Status"));
		Assert.Null(Text("Gun 3/Lock"));
		Assert.Null(Text("Selected Gun/Lock"));
		Assert.NotNull(GameObject.Find("Start Button"));
	}

	[Fact]
	public void GoogleBillingAnswersUnpaidUnlessMarkedPaid()
	{
		// With isReadyForAppStore set, unlocking goes through GoogleIAB. An unpaid product gives a
		// "Failed !!" alert and leaves the gun locked. The static paidProducts list is cleared
		// again because it outlives the test, and tests run one at a time.
		Game.isReadyForAppStore = true;
		Menu();
		Do("click Gun 3 ItemClicked", "click Selected Gun UnlockGunButtonClicked");
		Assert.Equal("Failed !!", EtceteraBinding.alertTitle);
		Assert.Equal(0, Game.playerUnlockedStatus[2]);
		GoogleIAB.paidProducts.Add(InAppController.unlockagun);
		Do("alert Close", "click Selected Gun UnlockGunButtonClicked");
		GoogleIAB.paidProducts.Clear();
		Assert.Equal(1, Game.playerUnlockedStatus[2]);
	}

	[Fact]
	public void OnlyUnlockedLevelsPlay()
	{
		// With two levels unlocked, the screen opens on Level 2. Level 3 is locked, so Play leaves
		// loadedLevel at 0. Going back to Level 2 loads scene 1 with the zero-based index 1, and
		// it resets gameType from Tournament and selectedPlayerIndex from the constructor's 5.
		PlayerPrefs.SetInt("No Of Levels Unlocked", 2);
		Game.gameType = Game.GameType.Tournament;
		Menu();
		Assert.Equal("Level 2", Text("Level Selection Screen/Level"));
		Do("click Level Selection Screen NextLevelClicked", "click Level Selection Screen PlayButtonClicked");
		Assert.Equal("(locked)", Text("Level Selection Screen/Lock"));
		Assert.Equal(0, Application.loadedLevel);
		Do("click Level Selection Screen PreviousLevelClicked", "click Level Selection Screen PlayButtonClicked");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, LevelManager.currentLevelIndex);
		Assert.Equal(Game.GameType.Normal, Game.gameType);
		Assert.Equal(0, Game.selectedPlayerIndex);
	}

	[Fact]
	public void SettingsPanelTogglesSoundAndRestores()
	{
		Menu();
		Do("click UIController SettingsButtonClicked", "wait 1");
		// After a one-second wait the settings panel sits at x 0. Back moves it to -20 with no
		// wait.
		Assert.Equal(0, GameObject.Find("Settings").transform.position.x);
		Do("click Settings SoundONOFFButtonClicked");
		Assert.True(GameObject.Find("Button Tap Sound").GetComponent<AudioSource>().mute);
		Assert.Equal(1, AudioSettings.instance.soundButton.state);
		Assert.Equal("Sound Off", Text("Settings/Sound Text"));
		Do("click Settings MusicONOFFButtonClicked");
		Assert.True(GameObject.Find("Menu Music").GetComponent<AudioSource>().mute);
		// GetInt defaults to 1, so "0 0" proves both toggles were written as 0, not merely left
		// unset.
		Assert.Equal("0 0", PlayerPrefs.GetInt("Sound Status", 1) + " " + PlayerPrefs.GetInt("Music Status", 1));
		Do("click Settings RestoreAllPurchasesClicked");
		Assert.Equal("Restore Successful", EtceteraBinding.alertTitle);
		Do("click Settings BackButtonClicked");
		Assert.Equal(-20, GameObject.Find("Settings").transform.position.x);
	}

	[Fact]
	public void ResetBringsBackANewGame()
	{
		PlayerPrefs.SetInt("Xp Point", 90);
		PlayerPrefs.SetInt("No Of Levels Unlocked", 9);
		Menu();
		// The reset reloads the scene and destroys the old UIController. A destroyed
		// UnityEngine.Object compares false, which is what the next assertion checks.
		UIController before = UIController.instance;
		Do("click UIController ResetButtonClicked", "wait 0.5");
		Assert.False(before);
		Assert.Equal("0", Text("Main Screen/XP Points"));
		Assert.Equal(1, Game.numberOfLevelsUnlocked);
		Assert.Equal(1, PlayerPrefs.GetInt("No Of Levels Unlocked"));
	}

	[Fact]
	public void RateLeaderboardTournamentsAndAppPause()
	{
		Menu();
		// Each action writes its own line, and all of them are checked together afterwards.
		// "apppause on" is expected to log "pause True".
		Do("click UIController RateButtonClicked", "click UIController LeaderboardButtonClicked",
			"tournament live", "click UIController PlayTournamentButtonClicked", "apppause on");
		string said = output.ToString();
		Assert.Contains("OpenURL: " + Variables.appStoreLink, said);
		Assert.Contains("Leaderboard: nobody is signed in", said);
		Assert.Contains("Appprix: show tournaments", said);
		Assert.Contains("Appprix: pause True", said);
	}

	[Fact]
	public void StoreListsItsTabAndBuysAQueuedProductOnce()
	{
		// The IAP is queued before Menu() so the store screen handles it on start. After 4 seconds
		// all guns are unlocked, and the single "productid :" line shows it was bought once.
		StoreScreenScript.currentlyRequestedIAP = InAppController.unlockAllGuns;
		Menu();
		UIScrollList list = StoreScreenScript.instance.itemScrollList;
		Assert.Equal(new[] { "Stunt 1(Clone)" }, list.items.Select(i => i.name));
		Do("click Store Screen ThemeButtonClicked");
		// The Theme tab replaces the default tab's single item with two items.
		Assert.Equal(new[] { "Theme 1(Clone)", "Theme 2(Clone)" }, list.items.Select(i => i.name));
		Do("wait 4");
		Assert.True(Game.IsAllGunsUnlocked());
		Assert.Equal(1, output.ToString().Split('\n').Count(l => l.StartsWith("productid :")));
		Do("click Store Screen BackButtonClicked", "wait 0.5");
		Assert.Empty(list.items);
		Assert.Equal("Main Screen", Host.MenuScreen());
	}

	[Fact]
	public void ScreensMoveBehindTheFaderWithInputBlocked()
	{
		Menu();
		// There is no wait, so this checks the moment the fader starts its fade-in, with input
		// blocked.
		Do("click Gun Selection Screen BackButtonClicked");
		Assert.True(UIManager.instance.blockInput);
		Assert.Equal(UIPanelManager.SHOW_MODE.FADE_IN, MainMenuCameraMovement.instance.faderPanel.lastTransition);
		// The Play click comes while input is blocked. After 0.3 seconds the block has lifted and
		// the screen is still Main Screen.
		Do("click UIController PlayButtonClicked", "wait 0.3");
		Assert.False(UIManager.instance.blockInput);
		Assert.Equal("Main Screen", Host.MenuScreen());
	}

	[Fact]
	public void BackKeyQuitsFromTheMenuAndLeavesAGame()
	{
		// Level() starts Game Play with the tutorial marked as seen. The first escape returns to
		// scene 0, and the second quits from the menu.
		Level();
		Do("key escape");
		Assert.Equal(0, Application.loadedLevel);
		Do("key escape");
		Assert.Contains("Taltetix: quit", output.ToString());
		Assert.True(Engine.quit);
	}
}
