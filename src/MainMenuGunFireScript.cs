/*
 * Shows or hides a spark and plays a gunshot unless onMainScreen is true; the static instance from
 * Awake lets other screens set that flag.
 */
using UnityEngine;

public class MainMenuGunFireScript : MonoBehaviour
{
    public static MainMenuGunFireScript instance;

    public GameObject sparkGo;
    public AudioSource gunFireSound;

    internal bool onMainScreen = false;

	// Use this for initialization

	void Awake ()
    {
        instance = this;
	}

    void ShowSpark()
    {
        sparkGo.SetActive(true);
    }
    void HideSpark()
    {        
        sparkGo.SetActive(false);
    }

    void PlayGunFireSound()
    {
        if (onMainScreen)
            return;
        gunFireSound.Play();
    }

}
