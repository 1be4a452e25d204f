/*
 * Keeps two saved on/off flags, one for sound effects and one for music, stored in PlayerPrefs as
 * 1 for on and 0 for off. Start loads both flags and collects the AudioSources on objects tagged
 * Music. It then mutes every audio source that has a clip by the sound flag, and after that mutes
 * the music sources by the music flag. The toggle handlers flip a flag, reapply the mutes, save
 * the flag and refresh the button states and labels. The buttons use state 1 for off and 0 for on.
 */
using UnityEngine;

public class AudioSettings : MonoBehaviour 
{
	public static AudioSettings instance;

	internal static int soundStatus = 1;
	internal static int musicStatus = 1;
	AudioSource[] musics;

	public UIStateToggleBtn soundButton;
	public UIStateToggleBtn musicButton;

	public TextMesh soundText;
	public TextMesh musicText;
	void Awake()
	{
		instance = this;

	}
	
	void Start () 
	{
		soundStatus =PlayerPrefs.GetInt("Sound Status",soundStatus);
		musicStatus = PlayerPrefs.GetInt("Music Status",musicStatus);
		GameObject[] musicObjects = GameObject.FindGameObjectsWithTag("Music");
		musics = new AudioSource[musicObjects.Length];
		for(int i =0;i <musicObjects.Length;i++)
		{
			musics[i] = musicObjects[i].GetComponent<AudioSource>();	
			// Music starts muted so it stays silent until SetInitialSoundSettings applies the
			// saved music flag.
			musics[i].mute = true;
		}

		SetInitialSoundSettings();
		Invoke ("SetButtonStates", 0.01f);
	}

	void SetButtonTexts ()
	{
		if (soundText == null || musicText == null) 
			return;

		if(soundStatus == 0)
		{
			soundText.text = "Sound Off";
		}
		else
		{
			soundText.text = "Sound On";
		}
		
		if(musicStatus == 0)
		{
			musicText.text = "Music Off";
		}
		else
		{
			musicText.text = "Music On";
		}

	}

	void SetButtonStates()
	{
		SetButtonTexts ();
		if (soundButton == null || musicButton== null) 
			return;

		if(soundStatus == 0)
		{
			soundButton.SetState(1);
		}
		else
		{
			soundButton.SetState(0);
		}
		
		if(musicStatus == 0)
		{
			musicButton.SetState(1);
		}
		else
		{
			musicButton.SetState(0);
		}
	}
	
	void SetInitialSoundSettings()
	{
		// SetSoundSettings also changes music sources that have a clip, so the loop after it
		// overrides their mute with the music flag; reversing the order would let the sound flag
		// decide whether music plays.
		SetSoundSettings ();

		for(int i =0;i <musics.Length;i++)
		{
			if(musicStatus == 0)
			{
				musics[i].mute = true;
			}
			else
			{
				musics[i].mute = false;
			}
		}
	}

	internal void MusicONOFFButtonClicked()
	{
		
		if(musicStatus == 1)
		{
			musicStatus = 0;
		}
		else
		{
			musicStatus = 1;
		}
		for(int i =0;i <musics.Length;i++)
		{
			if(musicStatus == 0)
			{
				musics[i].mute = true;
			}
			else
			{
				musics[i].mute = false;
			}
		}
		SetButtonStates();
		PlayerPrefs.SetInt("Music Status",musicStatus);
	}
	

	internal void SoundONOFFButtonClicked()
	{
		if(soundStatus == 1)
		{
			soundStatus = 0;
		}
		else
		{
			soundStatus = 1;
		}
		SetSoundSettings();
		
		// Restores the music mutes, because SetSoundSettings just set them from the sound flag.
		for(int i =0;i <musics.Length;i++)
		{
			if(musicStatus == 0)
			{
				musics[i].mute = true;
			}
			else
			{
				musics[i].mute = false;
			}
		}
		PlayerPrefs.SetInt("Sound Status",soundStatus);
		SetButtonStates();
	
	}

	void SoundButtonClicked()
	{
		SoundONOFFButtonClicked();
		MusicONOFFButtonClicked();
	}
	
	internal static void SetSoundSettings()
	{
		AudioSource[] audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		for(int i =0; i < audioSources.Length;i++)
		{
			if(audioSources[i].clip)
			{
				if(soundStatus == 0)
				{
					audioSources[i].mute = true;
				}
				else
				{
					audioSources[i].mute = false;
				}
			}
		}
	}

}
