/*
 * Holds static configuration strings shared by other scripts.
 */
using UnityEngine;

public class Variables : MonoBehaviour {
    public static string flurryID = "YOUR_FLURRY_API_KEY";
	public static string appStoreLink="https://play.google.com/store/apps/details?id=com.belriro.hgz";
}
