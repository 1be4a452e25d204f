/*
 * Calls a native Android Java class through JNI. Init passes the current Unity activity with the
 * app ID and secret key, and PostScore forwards a score string. The iPhone branches are empty, and
 * other platforms match neither branch, so in both cases the calls do nothing.
 */
using UnityEngine;

public class AppprixManager 
{
    public static void Init(string appID,string secretKey)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
			Debug.Log("AppprixManager init called from Unity");
			AndroidJavaClass apcClass = new AndroidJavaClass("com.Appprix.AppprixManager");
			AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			
			// The Java side needs the Android activity, which Unity exposes as the static
			// currentActivity field.
			AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
			
			apcClass.CallStatic("initializeAppprix", activity, appID, secretKey); 

        }
    }
	

    public static void PostScore(string score)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
        }
		else if (Application.platform == RuntimePlatform.Android)
        {
       		AndroidJavaClass apcClass = new AndroidJavaClass("com.Appprix.AppprixManager");

			 apcClass.CallStatic("postScoreToAppprix",score); 

        }
    }


}
