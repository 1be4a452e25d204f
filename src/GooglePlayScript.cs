/*
 * Wraps Unity's Social API for one leaderboard: scores are sent only when the static authenticated
 * flag is set, and the result callback ignores success or failure.
 */
using UnityEngine;

using GooglePlayGames;
using UnityEngine.SocialPlatforms;
public class GooglePlayScript : MonoBehaviour 
{
	public static GooglePlayScript instance;
	static bool isPlayerAuthenticated = false;
	static string leaderBoardId = "YOUR_LEADERBOARD_ID";
	// Use this for initialization
	void Awake ()
	{
		instance = this;
	}
	void Start ()
	{

	}
	internal static void SubmitScore (int score)
	{

		if(!isPlayerAuthenticated)
			return;
		
		Social.ReportScore(score, leaderBoardId, (bool success)=>
		{
		});
		
	}
	
	
	internal static void ShowLeaderBoard ()
	{
		Social.ShowLeaderboardUI();
	}
}
