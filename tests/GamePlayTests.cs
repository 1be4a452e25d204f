/*
 * Play-mode tests that drive whole levels through the Play base class. Each test starts a level
 * with Level, then advances game time and input with Do scripts such as "wait 1.1", "tap x y",
 * "click Object Method" or "call Object Method". It then checks zombies, scores, popups, saved
 * PlayerPrefs and shown texts. The assertions read singleton instance fields and static Game and
 * GameManager state, so each check depends on the steps and waits before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : Play
{
	[Fact]
	public void LevelStartsWithTheGunAndZombiesWalkToTheLineAndSway()
	{
		// Player index 0 is set before Level so that the gun's damage point reads 50 on the next
		// lines.
		Game.selectedPlayerIndex = 0;
		Level();
		Assert.Equal(50, PlayerScript.instance.damagePoint);
		Assert.Equal(UIPanelManager.SHOW_MODE.BringInBack, FaderScript.instance.faderPanel.lastTransition);
		// The 1.1-second wait lets the first zombies spawn before the count is read.
		Do("wait 1.1");
		Assert.Equal(3, ZombieGeneration.instance.noOfZombieInLevel);
		ZombieModalScript first = Zombies()[0];
		Vector3 at = first.transform.position;
		Do("wait 0.5");
		Assert.NotEqual(at.x, first.transform.position.x);
		// In 0.5 seconds the zombie's z grows by exactly 1, to three decimals, while its x changes
		// from the sway.
		Assert.Equal(at.z + 1, first.transform.position.z, 3);
		Do("wait 20");
		Assert.Equal(3, Zombies().Length);
		// After 20 more seconds all three zombies have stopped between z -2 and -1.9 and none has
		// been removed.
		Assert.All(Zombies(), z => Assert.InRange(z.transform.position.z, -2, -1.9f));
	}

	[Fact]
	public void TutorialStepsThroughOnTapsAndIsRemembered()
	{
		Level(0, false);
		TutorialScriptGamePlay tutorial = TutorialScriptGamePlay.instance;
		Do("tap 10 600");
		Assert.Equal("Zombies are coming!", Text("Tutorial(Clone)/Info"));
		// Each tutorial step needs a wait before the next tap moves it on; the texts show which
		// step is on screen.
		Do("wait 2", "tap 10 600");
		Assert.Equal("Tap where you aim", Text("Tutorial(Clone)/Info"));
		Assert.NotNull(Text("Tutorial(Clone)/Aim Arrow"));
		Do("tap 10 600", "wait 1.1", "tap 10 600");
		Assert.Equal("Each tap fires a shot", Text("Tutorial(Clone)/Info"));
		Assert.Equal("--> shoot", Text("Tutorial(Clone)/Shoot Arrow"));
		Assert.Null(Text("Tutorial(Clone)/Aim Arrow"));
		Do("wait 1.1", "tap 10 600", "wait 1.1", "tap 10 600");
		// A destroyed Unity object compares as false, so this shows the tutorial has removed
		// itself.
		Assert.False(tutorial);
		Assert.Equal(1, PlayerPrefs.GetInt("Instruction Shown Game Play"));
	}

	[Fact]
	public void ShotsDoBodyPartDamageAndTheKillIsCountedOnce()
	{
		Game.selectedPlayerIndex = 0;
		Level();
		ShootUntil(() => Zombies().Length > 0);
		ZombieModalScript zombie = Zombies()[0];
		Shoot(zombie, "Legs");
		Shoot(zombie, "Abdomen");
		// With damage point 50, a leg hit takes 12.5 (a quarter) and an abdomen hit 50/3, about
		// 16.67, leaving about 70.83 health.
		Assert.Equal(100 - 12.5f - 50 / 3f, zombie.remainingHealth, 3);
		Shoot(zombie, "Chest");
		Shoot(zombie, "Chest");
		// After two chest hits the zombie is still alive, and the third one kills it.
		Assert.False(zombie.ZombieDead);
		Shoot(zombie, "Chest");
		Assert.True(zombie.ZombieDead);
		// A shot at the already dead zombie counts as a shot but not as a hit or a second kill.
		Shoot(zombie, "Chest");
		Do("tap 480 600", "tap 480 60");
		// Eight shots are the six Shoot calls plus two taps, and the five hits match the five
		// blood effects counted next.
		Assert.Equal("Kills 1  Hits 5  Shots 8", Text("GamePlayGUI/Stats"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "Blood(Clone)"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "Floor Spark(Clone)");
		Assert.Contains("No Hit", output.ToString());
		Do("wait 2.1");
		Assert.False(zombie);
	}

	[Fact]
	public void BothWavesClearTheLevelAndUnlockTheNext()
	{
		Level();
		ShootUntil(() => ZombieManager.instance.waveCount == 1);
		Assert.Equal("Attack!", Text("Attack Text(Clone)/Text"));
		Do("wait 2.1");
		Assert.InRange(Walking().Length, 2, 3);
		Assert.All(Walking(), z => Assert.Equal(3, z.speed));
		// A Unity object converts to bool, so the loop shoots until a level-clear popup exists.
		ShootUntil(() => LevelClearScript.instance);
		Do("wait 0.1");
		Assert.Equal(2, ZombieManager.instance.waveCount);
		Assert.Equal(2, Game.numberOfLevelsUnlocked);
		int rank = (int)GameOperationScript.instance.PlayerRank();
		Assert.Equal(rank, Game.playerRankInLevel[0]);
		// Only the first level's rank is saved; the second entry of the stored array stays 0.
		Assert.Equal(rank + ",0", string.Join(",", PlayerPrefsX.GetIntArray("Player Rank in Level", 0, 50).Take(2)));
		Assert.Equal(GameManager.instance.currentScore, PlayerPrefs.GetInt("High Score"));
		Do("click Level Clear Popup RestartButtonClicked");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(Game.GameState.Playing, Game.gameState);
	}

	[Fact]
	public void ZombiesHitAtTheLineUntilOneGameOver()
	{
		Level(20);
		Do("wait 9");
		Assert.True(PlayerScript.instance.currentHealth < 100);
		Assert.Equal("Health " + PlayerScript.instance.currentHealth, Text("GamePlayGUI/Health"));
		// The blood overlay on hit must have run one of the three listed transitions.
		Assert.Contains(GameEffectScript.instance.bloodSprite.lastTransition, new[] { UIPanelManager.SHOW_MODE.FADE_IN, UIPanelManager.SHOW_MODE.FADE_OUT, UIPanelManager.SHOW_MODE.BLINK });
		Do("wait 30");
		Assert.Equal(0, PlayerScript.instance.currentHealth);
		Assert.Single(Object.FindObjectsOfType(typeof(GameOverPopupScript)));
		Assert.False(Camera.main.GetComponent<BackGroundTouch>().enabled);
	}

	[Fact]
	public void GameOverCountsUpAddsXpAndPostsTheScore()
	{
		PlayerPrefs.SetInt("Xp Point", 100);
		Level();
		// One kill scores 100, which is the score posted, saved as high score and shown as best
		// later in this test.
		ShootUntil(() => GameManager.noOfZombieKilled == 1);
		GameManager.instance.GameIsOver();
		Do("wait 6");
		Assert.Equal("1", Text("Game Over Popup(Clone)/Kills"));
		Assert.Equal(GameOperationScript.instance.totalshot.ToString(), Text("Game Over Popup(Clone)/Shots"));
		// One kill earns between 10 and 14 XP, and the same amount is added to the 100 XP saved
		// before the level.
		Assert.InRange(GameManager.currentXpPoint, 10, 14);
		Assert.Equal(GameManager.currentXpPoint.ToString(), Text("Game Over Popup(Clone)/XP Earned"));
		Assert.Equal(100 + GameManager.currentXpPoint, PlayerPrefs.GetInt("Xp Point"));
		Assert.Null(Text("Game Over Popup(Clone)/Tournament Score"));
		Assert.Contains("Appprix: post score 100", output.ToString());
		Assert.Equal(100, PlayerPrefs.GetInt("High Score"));
		Do("click Game Over Popup LeaderBoardButtonClicked", "click Game Over Popup HomeButtonClicked", "wait 0.1");
		Assert.Contains("Appprix: show tournaments", output.ToString());
		Assert.Equal("Gun Selection Screen", Host.MenuScreen());
		Assert.Equal("Best: 100", Text("Main Screen/Best Score"));
	}

	[Fact]
	public void TournamentSpawnsEndlessBatchesAndScoresByBodyPart()
	{
		Game.gameType = Game.GameType.Tournament;
		Level();
		// A tournament level selects player index 5 whatever index was set before.
		Assert.Equal(5, Game.selectedPlayerIndex);
		Do("wait 5.1");
		Assert.InRange(Zombies().Length, 8, 12);
		ZombieModalScript zombie = Walking().OrderBy(z => z.transform.position.z).Last();
		Shoot(zombie, "Legs");
		Shoot(zombie, "Head");
		// A leg hit and then a head hit give a tournament score of 110, while the pre-score string
		// is "10".
		Assert.Equal("110", Text("GamePlayGUI/Tournament Score"));
		Assert.Equal("10", GameManager.tournamentPreScore);
		GameManager.instance.GameIsOver();
		Do("wait 6.5");
		Assert.Equal("110", Text("Game Over Popup(Clone)/Tournament Score"));
	}

	[Fact]
	public void PauseStopsTheGameUntilContinueAndRestartsFromIt()
	{
		Level();
		Do("wait 3", "click GameUIController PauseButtonClicked");
		ZombieModalScript zombie = Zombies()[0];
		Vector3 at = zombie.transform.position;
		Do("wait 2", "tap 480 320");
		// While paused, zombies keep their z, their sprite animation is paused and a tap fires no
		// shot.
		Assert.Equal(at.z, zombie.transform.position.z);
		Assert.True(zombie.transform.FindChild("Image").GetComponent<PackedSprite>().paused);
		Assert.False(PointerScript.instance.gameObject.activeSelf);
		Assert.Equal(0, GameOperationScript.instance.totalshot);
		Assert.Equal("Paused", Text("Pause Popup(Clone)/Text"));
		Do("click GameUIController ContinueButtonClicked", "wait 0.5");
		Assert.Null(Text("Pause Popup(Clone)/Text"));
		Assert.True(zombie.transform.position.z > at.z);
		Do("click GameUIController PauseButtonClicked", "click GameUIController RestartButtonClicked", "wait 0.5");
		Assert.False(zombie);
		Assert.Equal(Game.GameState.Playing, Game.gameState);
		Do("click GameUIController PauseButtonClicked", "click GameUIController MainMenuButtonClicked");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TimeBarDrainsWhilePlayingAndEndsTheGame()
	{
		Level();
		Do("call TimeManager StartUpdatingTime", "wait 2");
		// About a third of the bar left after 2 seconds fits a bar that empties in about 6
		// seconds, which the next 4-second wait reaches.
		Assert.InRange(TimeManager.instance.slider.Value, 0.3f, 0.35f);
		Do("wait 4");
		Assert.Equal(Game.GameState.GameOver, Game.gameState);
		Assert.True(GameOverPopupScript.instance);
		Do("click GameUIController PauseButtonClicked");
		// Once the game is over, the pause button leaves the time scale at 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ClearingTheLastLevelUnlocksNoFurther()
	{
		PlayerPrefs.SetInt("No Of Levels Unlocked", Game.totalLevel);
		Level(Game.totalLevel - 1);
		// The shot counts are set directly so the level-clear popup ranks this play, which gives
		// rank 50.
		GameOperationScript.instance.totalshot = 4;
		GameOperationScript.instance.totalHit = 2;
		GameOperationScript.instance.headShot = 1;
		Object.Instantiate(GamePrefabs.instance.levelClearPrefeb);
		Do("wait 0.1");
		// On the last level the unlocked count stays at the total number of levels.
		Assert.Equal(Game.totalLevel, Game.numberOfLevelsUnlocked);
		Assert.Equal(50, Game.playerRankInLevel[Game.totalLevel - 1]);
		Assert.Equal("Rank 50", Text("Level Clear Popup(Clone)/Rank"));
	}
}
