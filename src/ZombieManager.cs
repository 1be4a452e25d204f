/*
 * Pauses and resumes the sprite animation of every Zombie-tagged object, hiding the pointer
 * meanwhile. Resume walks the array stored by the last pause, so it needs a pause first. Zombies
 * spawned in between are left alone.
 */
using UnityEngine;

public class ZombieManager : MonoBehaviour {

	public static ZombieManager instance;
	
	GameObject[] zombieInScene;

	internal int noOfZombieKilled; 
	internal int waveCount;
	
	void Awake()
	{
		instance = this;
	}

	internal void PauseZombieAnim()
	{
		PointerScript.instance.gameObject.SetActive(false);
		
		
		zombieInScene = GameObject.FindGameObjectsWithTag("Zombie");
		for (int i = 0; i < zombieInScene.Length; i++)
		{
			zombieInScene[i].transform.FindChild("Image").GetComponent<PackedSprite>().PauseAnim();
		}
	}
	
	internal void ResumeZombieAnim()
	{
		PointerScript.instance.gameObject.SetActive(true);
		for (int i = 0; i < zombieInScene.Length; i++)
		{
			zombieInScene[i].transform.FindChild("Image").GetComponent<PackedSprite>().UnpauseAnim();
		}
	}
}
