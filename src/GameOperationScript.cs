/*
 * Tracks shot statistics and turns zombie kill counts into wave and level results. LevelClear
 * moves to the next wave once the level's kill quota is met. After the second wave it saves
 * progress and shows the level-clear popup two seconds later; otherwise it spawns the attack text
 * and starts the next wave. GameOver and LevelClearHud do nothing while either result popup
 * exists.
 */
using UnityEngine;

public class GameOperationScript : MonoBehaviour 
{
	public static GameOperationScript instance;

	internal float headShot;
	internal float totalshot;
	internal float totalHit;

		// Use this for initialization
	void Awake ()
	{
		instance = this;
		headShot = 0;
		totalHit = 0;
		totalshot =0;
	}
	
	internal void LevelClear ()
	{
		if (Game.gameState == Game.GameState.GameOver) 
		{
			return;
		}
		if(ZombieManager.instance.noOfZombieKilled >= ZombieGeneration.instance.noOfZombieInLevel) 
		{
			ZombieManager.instance.waveCount ++;
			ZombieManager.instance.noOfZombieKilled =0;
			if(ZombieManager.instance.waveCount == 2)
			{
				Game.SaveGameSettings();
				Invoke("LevelClearHud", 2f);
				Camera.main.GetComponent<BackGroundTouch>().enabled = false;
			}
			else
			{
				Instantiate(GamePrefabs.instance.attackTextPrefeb);
				ZombieGeneration.instance.Invoke("StartSecondWave",1f);
			}
		}
	}

	void LevelClearHud ()
	{

		if(LevelClearScript.instance || GameOverPopupScript.instance)
		{
			return;
		}
		PointerScript.instance.gameObject.SetActive(false);
		Instantiate(GamePrefabs.instance.levelClearPrefeb);
		
	}
	
	internal void GameOver()
	{
		if(GameOverPopupScript.instance || LevelClearScript.instance || IsInvoking("GameOver"))
		{
			return;
		}
		PointerScript.instance.gameObject.SetActive(false);
		SoundFxManager.instance.themeMusic.Stop();
		SoundFxManager.instance.gameOverSound.Play();
		Instantiate(GamePrefabs.instance.gameOverPrefeb);

		
	}

	internal float PlayerRank ()
	{
		// Hit accuracy and headshot share each carry half the weight. Example: 40 hits from 50
		// shots, with 10 headshots, gives 40 + 12.5 = 52.5.
		float hitRate = totalHit/totalshot * 100/2;
		float headrate = headShot/totalHit * 100/2;
		return hitRate  + headrate;
	}
}
