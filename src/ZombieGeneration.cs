/*
 * Spawns zombies on a self-rescheduling timer. In normal play, Awake fills a bag of prefabs from
 * the current level's counts. Each call draws 1–2 zombies (2–3 in the second wave) without
 * replacement until the bag is empty, and StartSecondWave refills it and restarts the timer. Other
 * game types spawn 2–3 random prefabs every 1.5 seconds without end. It also hands out spawn x
 * positions.
 */
using UnityEngine;
using System.Collections;

public class ZombieGeneration : MonoBehaviour 
{
	public static ZombieGeneration instance;
	
	public GameObject[] zombiesPrefabs;
		
	int generationGapDivider = 1;
		
	int zombieCount;
	internal int noOfZombieInLevel;
    int zombieIndex;
	
	internal float  speedFactor;
	
	void Awake()
	{
		instance = this;
		currentLevelInfo = LevelData.instance.levelInfoData[LevelManager.currentLevelIndex];
		zombiePrefabsToGenerateArrayList = new ArrayList();
		
		speedFactor = currentLevelInfo.speedFactor;
		if (Game.gameType == Game.GameType.Normal)
		{
			SetZombieToGeneratePrefabs();
			generationGap = currentLevelInfo.generationGap1;
		}
		else
		{
			Game.selectedPlayerIndex = 5;
			noOfZombieInLevel = 999999;
			generationGap = 1.5f;
		}
		Invoke("GenerateZombie",1);
	}
	
	 public LevelInfo currentLevelInfo; 	
	 public GameObject[] zombiePrefabsToGenerate;
	 public ArrayList zombiePrefabsToGenerateArrayList;
	 
	 
	 void SetZombieToGeneratePrefabs()
	 {				
	   
		for (int i = 0;i < currentLevelInfo.zombieIndicesAndCount.Length;++i)
		{
		  // Each entry's x is a prefab index and its y is a count: (0,3) and (2,1) add three of
		  // prefab 0 and one of prefab 2, for a total of 4.
		  for (int j = 0; j < currentLevelInfo.zombieIndicesAndCount[i].y; ++j)
		  {			   
		    zombiePrefabsToGenerateArrayList.Add(zombiesPrefabs[(int)currentLevelInfo.zombieIndicesAndCount[i].x]);
		  }
		}
		
		noOfZombieInLevel = zombiePrefabsToGenerateArrayList.Count;
		
		UpdatePrefabs();
	 }
	
	void UpdatePrefabs()
	{
	}
	
	float generationGap;
	
	void GenerateZombie()
	{
	  // Returning without Invoke ends the spawn chain for good.
	  if (Game.gameState == Game.GameState.GameOver)
		return;
		
	  int count = 1;
		
	  if (Game.gameType == Game.GameType.Tournament)
	  {
		  count = Random.Range(2,4);
		  for (int i = 0; i < count; ++i)
		  {
			int nextZombie = Random.Range(0,15);
			Instantiate(instance.zombiesPrefabs[nextZombie],Vector3.zero,Quaternion.identity);
		  }
		  Invoke("GenerateZombie",generationGap);
		  return;
	  }
	  	
	  if (isSecondWave)
	    count = Random.Range(2,4);
	  else
        count = Random.Range(1,3);
		
	  for (int i = 0; i < count; ++i)
	  {
		if (zombiePrefabsToGenerateArrayList.Count == 0)			 
        {
			return;
		}
		int nextZombie = Random.Range(0,zombiePrefabsToGenerateArrayList.Count);
		
	    Instantiate((GameObject)zombiePrefabsToGenerateArrayList[nextZombie],Vector3.zero,Quaternion.identity);
		
		zombiePrefabsToGenerateArrayList.RemoveAt(nextZombie);
	  }
		
      // An empty bag also ends the chain, so only StartSecondWave resumes spawning.
      if (zombiePrefabsToGenerateArrayList.Count == 0)
      {
		return;
      }
      
      Invoke("GenerateZombie",generationGap);	
	}
	
	bool isSecondWave;
	
	internal void StartSecondWave()
	{
		isSecondWave = true;
		
		generationGap = currentLevelInfo.generationGap2;
		
		SetZombieToGeneratePrefabs();
		
		Invoke("GenerateZombie",1);
	}
	
	float minXRange = -3;
	float maxXRange = 3;
	
	float preX;
	internal float GetZombieXPosition()
	{
		// ans lies between -3 and 3 and is pushed away from the centre: 1 minus a value in [-3,-1]
		// gives 2 to 4, and -1 plus a value in [1,3] gives 0 to 2.
		float ans = Random.Range(minXRange,maxXRange);
		
		preX = ans; 
		if (ans >= 0)
		{
		  if (preX >= 0)
		    ans -= Random.Range(minXRange,preX-2);	 
		}
		else
		{
		  if (preX <= 0)
		    ans += Random.Range(preX+2,maxXRange);	 
		}
		return ans; 
	}
}
