/*
 * Shares text through an Android ACTION_SEND intent that is built once in Start and reused on
 * every Share call. Share replaces the text argument with a message containing the high score,
 * sends it as the subject with the URL as the body, and starts the intent from Unity's current
 * activity.
 */
using UnityEngine;

public class NativeSocialScript : MonoBehaviour 
{
	internal static NativeSocialScript instance;
	private	AndroidJavaClass intentClass;
	private AndroidJavaObject intentObject;
	void Awake()
	{
		instance = this;
	}

	void Start () 
	{
		intentClass = new AndroidJavaClass("android.content.Intent");
		intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction" , intentClass.GetStatic<string>("ACTION_SEND"));
	}		
	
	
	internal void Share (string URL, string text = "Hop-Hop")
	{
		text = "I scored "+Game.highScore.ToString()+" in Swing Copter !!";
		intentObject.Call<AndroidJavaObject>("putExtra" , intentClass.GetStatic<string>("EXTRA_SUBJECT"), text);
		intentObject.Call<AndroidJavaObject>("putExtra" , intentClass.GetStatic<string>("EXTRA_TEXT") , URL);
		// The plain-text type lets any app that accepts text receive the share.
		intentObject.Call<AndroidJavaObject>("setType" , "text/plain");

		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		
	    currentActivity.Call ("startActivity",intentObject);		
	}	
}
