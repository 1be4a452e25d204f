using UnityEngine;

public class SoundFxManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so other scripts can use it from their Start.
	/// </summary>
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
		// Random.Range with int bounds excludes the max, so any index fits; an empty array throws
		// here.
		int num = Random.Range(0, this.zombieHurtSounds.Length);
		zombieHurtSounds[num].Play();
	}

	internal void PlayPlayerHurtSound()
	{
		int num = Random.Range(0, this.playerHurtSounds.Length);
		// Skip if this clip is still playing, so rapid hits don't restart the same hurt sound.
		if (!playerHurtSounds[num].isPlaying)
		{
			playerHurtSounds[num].Play();
		}
	}

	internal void PlayZombieDeathSound()
	{
		int num = Random.Range(0, this.zombieDeathSounds.Length);
		zombieDeathSounds[num].Play();
	}
}
