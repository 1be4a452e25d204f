/*
 * Holds the game's audio sources behind a static instance and plays a randomly chosen clip from
 * the hurt and death arrays.
 */
using UnityEngine;

public class SoundFxManager : MonoBehaviour
{
	internal static SoundFxManager instance;
	public AudioSource buttonTapSound;
	public AudioSource screenTappedSound;
	public AudioSource gameOverSound;
	public AudioSource gameMusic;
	public AudioSource pointScored;
	public AudioSource zombieBloodSound;
	public AudioSource gunReloadSound;
	public AudioSource dryFireSound;
	public AudioSource themeMusic;
	public AudioSource instructionChageSound;
	public AudioSource[] playerHurtSounds;
	public AudioSource[] zombieHurtSounds;
	public AudioSource[] zombieDeathSounds;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
	
	}

	internal void PlayZombieHurtSound()
	{
		// Integer Random.Range excludes the maximum, so the index stays in range, but an empty
		// array still throws.
		int index = Random.Range(0, zombieHurtSounds.Length);
		zombieHurtSounds[index].Play();
	}

	internal void PlayPlayerHurtSound()
	{
		int index = Random.Range(0, playerHurtSounds.Length);
		// A source that is already playing is not restarted.
		if (!playerHurtSounds[index].isPlaying)
		{
			playerHurtSounds[index].Play();
		}
	}

	internal void PlayZombieDeathSound()
	{
		int index = Random.Range(0, zombieDeathSounds.Length);
		zombieDeathSounds[index].Play();
	}
}
