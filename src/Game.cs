/*
 * Holds global static game state: the current phase and mode, gun unlock flags, per-level ranks,
 * the unlocked level count, high score, current player and XP. LoadGameSettings and
 * SaveGameSettings move these values between the statics and PlayerPrefs, and pass IAP data
 * through IAPList. Reset wipes every pref, restores defaults with only the first gun unlocked, and
 * saves them. Small helpers check whether every gun is unlocked, check network reachability and
 * wrap text into lines.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class Game : MonoBehaviour
{
	public static bool isReadyForAppStore = false;
	public static bool isHualeEnabled = true;
	public enum GameState
	{
		None = 0,
		Start,
		Playing,
		Pause,
		GameOver,
		Finish
	}

	public enum GameType
	{
		Normal =0,
		Tournament
	}

	
	public static GameState gameState;
	public static GameType gameType = GameType.Normal;
	public static  GunItemScript gunItemScript = null;
	public static bool camPosition=false;
	public static bool isStarting = true;

	public static bool isTournamentFound = false;

	public static int totalNoOfGuns = 6;
	public static int currentGunIndexForUnlock = 0;
	public static int currentPlayerIndex = 0;
	public static int highScore = 0;

	/// <summary>
	/// One flag per gun, where 1 means unlocked; slot 0 is set to 1 on both load and reset.
	/// </summary>
	public static int[] playerUnlockedStatus =  new int[totalNoOfGuns];
	
	public static int numberOfLevelsUnlocked = 1;
	public static int selectedPlayerIndex = 5;
	public static int spinCount = 0;
	public static int totalXpPoint = 0;
	public static int[] playerRankInLevel = new int[100];
	
	public static int totalLevel = 50;

	public static void Reset ()
	{
		// DeleteAll clears every PlayerPrefs key, including the audio and IAP keys written by
		// other scripts, before the defaults are saved back.
		PlayerPrefs.DeleteAll ();
		playerUnlockedStatus = new int[totalNoOfGuns];
		playerRankInLevel = new int[100];
		playerUnlockedStatus[0] = 1;
		numberOfLevelsUnlocked = 1;
		currentPlayerIndex = 0;
		highScore = 0;
		totalXpPoint = 0;
		spinCount = 0;
		IAPList.Reset ();
		SaveGameSettings ();
		
	}

	internal static void LoadGameSettings()
	{
		IAPList.LoadIAPs ();
		playerUnlockedStatus =PlayerPrefsX.GetIntArray("Player Unlocked Status",0,totalNoOfGuns);
		playerRankInLevel = PlayerPrefsX.GetIntArray("Player Rank in Level",0,totalLevel);
		// Gun 0 is unlocked whatever was stored.
		playerUnlockedStatus[0] = 1;
		numberOfLevelsUnlocked = PlayerPrefs.GetInt ("No Of Levels Unlocked",numberOfLevelsUnlocked);
		highScore = PlayerPrefs.GetInt("High Score",highScore);
		currentPlayerIndex = PlayerPrefs.GetInt("Current Player Index",currentPlayerIndex);

		totalXpPoint = PlayerPrefs.GetInt("Xp Point",totalXpPoint);
	}	
	
	

	internal static void SaveGameSettings()
	{
		IAPList.SaveIAPs ();
		PlayerPrefs.SetInt("High Score",highScore);
		PlayerPrefs.SetInt ("No Of Levels Unlocked",numberOfLevelsUnlocked);
		PlayerPrefsX.SetIntArray("Player Unlocked Status",playerUnlockedStatus);
		PlayerPrefsX.SetIntArray("Player Rank in Level",playerRankInLevel);
		PlayerPrefs.SetInt("Current Player Index",currentPlayerIndex);
		PlayerPrefs.SetInt("Xp Point",totalXpPoint);
	}

	internal static bool IsAllGunsUnlocked()
	{
		for (int i = 0; i< playerUnlockedStatus.Length; i++) 
		{
			if(playerUnlockedStatus[i] == 0)
				return false;
		}
		return true;
	}
	
	internal static bool isAndroid()
	{
		return true;
	}
	internal static bool isIOS()
	{
		return false;
	}

	internal static bool IsNetworkAvailable ()
	{
		// Only NotReachable returns false; both reachable kinds, and any other value, return true.
		if (Application.internetReachability == NetworkReachability.NotReachable) 
		{
			return false;
		}
		else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			return true;
		}
		
		return true;
	}
	
	/// <summary>
	/// Greedy word wrap. letterCount adds up the word lengths on the current line, without counting
	/// spaces, and a word that pushes it past the limit starts a new line. Example with limit 8 and
	/// "kill ten zombies now": the counts are 4, then 7, then 14 (a break, so the count resets to
	/// 7), then 10 (another break). The result is "kill ten", "zombies", "now".
	/// </summary>
	internal static string GetFormattedString (string missionText,int maxLetterInOneLine)
	{	
		string formattedString = string.Empty;
		int letterCount = 0;
		string[] subStringArray = missionText.Split (new char[]{' '});
		for (int i = 0; i < subStringArray.Length; i++) 
		{
			letterCount += subStringArray[i].Length;
			if(letterCount > maxLetterInOneLine)
			{
				formattedString += "\n";
				letterCount = subStringArray[i].Length;
			}
			else 
			{
				if(i != 0)
				{
					formattedString += " ";
				}
			}
			
			
			formattedString += subStringArray[i];
		}		
		return formattedString;
	}
}
