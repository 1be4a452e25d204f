/*
 * Drives one zombie: it spawns at a random x and depth, walks forward until its z passes -2, then
 * plays its attack clip and stands. Shots on its tagged colliders reduce health by body part, add
 * tournament points, and play hurt or death clips. At zero health it disables its colliders,
 * counts the kill, asks for a level-clear check and is destroyed after 2 seconds.
 */
using UnityEngine;

public class ZombieModalScript : MonoBehaviour {

	public static ZombieModalScript instance;
	
	public float remainingHealth;
	
	Transform myTransform;
			
	 public float speed = 2;
	 public float maxHealth = 100;
	 public int zombieAttackDamage = 10;
	
	public float initialYPos = -5;
	
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
		
		remainingHealth = maxHealth;
		
		
	     float xPos = Random.Range(-4f,4f);
	     // The int overload excludes its max, so the depth is -23, -22 or -21.
	     float zPos = Random.Range(-23,-20);
		
		
		transform.position = new Vector3(ZombieGeneration.instance.GetZombieXPosition()
			                             ,initialYPos,
			                             zPos);
		
		
		// With speed 2 and speedFactor 1.2 this gives 2.4, and 3.6 in wave 2. waveCount counts the
		// waves cleared, so it is 1 during wave 2.
		speed = speed * ZombieGeneration.instance.speedFactor;
		
		if (ZombieManager.instance.waveCount == 1)
		{
			speed *= 1.5f;
		}
		
		zombiAnim.animation.Stop();
	    zombiAnim.animation.Play(wallAnimName);
	}
		
	bool startAttack;
	
	void Update()
	{
		if (Game.gameState == Game.GameState.GameOver)
		  return;
		
		if (transform.position.z > -2)
		{
			if (!startAttack)
		    {
			  startAttack = true;
			  PlayZombieAttackAnimation();		  
		    }
			return;
		}
	    else
	    {
		   myTransform.Translate(Vector3.forward * Time.deltaTime * speed);
	    }			
	}
	
	public GameObject zombiAnim;
	
    public Collider [] zombieColliders;
	
	public int headShotDamage;
	
	bool deathOccure;
	
	public string idleAnimName;
	public string wallAnimName;
	public string attackAnimName;
	public string headShotAnimName;
	public string chestShotAnimName;
	public string abdomenShotAnimName;
	public string legsShotAnimName;
	public string deathFrontAnimName;
	public string deathBackAnimName;
	
	void PlayZombieAttackAnimation()
	{
	  zombiAnim.animation.Play(attackAnimName);	
	}
		
	internal void OnHit(string tag)
	{
		// After death every further hit is ignored, including the score and hit counters.
		if (deathOccure)
		  return;
		
		bool sparkShot = false;
		// Damage depends on the body part: head uses headShotDamage, chest half of damagePoint,
		// abdomen a third and legs a quarter. With damagePoint 60 that is 30, 20 and 15, so a
		// 100-health zombie falls to four chest shots.
		if (tag.Equals("Head"))
		{
		    sparkShot = true;
			PlayZombieAnimation(headShotAnimName,2.5f);
			GameOperationScript.instance.headShot ++;
			remainingHealth -= headShotDamage;
		    TournamentScore(100);
		}
	    else if (tag.Equals("Chest"))
		{
		    PlayZombieAnimation(chestShotAnimName,1f);
			remainingHealth -= (PlayerScript.instance.damagePoint * 0.5f);
			sparkShot = false;
		    TournamentScore(25);
		}
		else if (tag.Equals("Abdomen"))
		{
		  PlayZombieAnimation(abdomenShotAnimName,1f);
		  remainingHealth -= (PlayerScript.instance.damagePoint / 3f) ;	
			sparkShot = false;
		    TournamentScore(20);
		}
		else if (tag.Equals("Legs"))
		{
		   remainingHealth -= (PlayerScript.instance.damagePoint * 0.25f);	   
		   PlayZombieAnimation(legsShotAnimName,1f);
		   sparkShot = false;
		   TournamentScore(10);
		}
		
		// A tag not listed above still counts as a hit, with no damage.
		GameOperationScript.instance.totalHit ++;
        GamePlayGUI.instance.UpdateStats();
		
		if (remainingHealth <= 0)
		{	
			SoundFxManager.instance.PlayZombieDeathSound();
		  	deathOccure = true;
		  	GameManager.noOfZombieKilled++;
		  	// collider should be off....
		  	for (int i = 0; i < zombieColliders.Length; i++)
		  	{
				// Without colliders later rays pass through the body, so the dying zombie cannot
				// absorb shots.
				zombieColliders[i].enabled = false;
		  	}
		
		    if (Random.Range(0,2) == 1)
		  	   zombiAnim.animation.Play(deathBackAnimName);
		    else
		  	   zombiAnim.animation.Play(deathFrontAnimName);
		
		    GamePlayGUI.instance.UpdateStats();
		
		    ZombieManager.instance.noOfZombieKilled ++;
			
			GameOperationScript.instance.LevelClear();
		
		    speed = 0;	  		
		     // The delay leaves 2 seconds for the death clip to play.
		     Destroy(gameObject,2);			
		}
		else
		{
		  // Just play the hurt sound...
		  SoundFxManager.instance.PlayZombieHurtSound();
		}
	}
	
	
	public bool ZombieDead
	{
		get { return deathOccure;	}
	}
	
	
	void PlayZombieAnimation(string animation,float animSpeed)
	{
		zombiAnim.animation.Stop();
		zombiAnim.animation.Play(animation);
		zombiAnim.animation[animation].speed = animSpeed;
	}

	void TournamentScore(int currentScore)
	{
		// tournamentScore is a string that must hold an integer, as int.Parse throws otherwise.
		// The old value is kept in tournamentPreScore before the points are added.
		int score = int.Parse(GameManager.tournamentScore);
		GameManager.tournamentPreScore = score.ToString();
		score += currentScore;
		GameManager.tournamentScore = score.ToString();
		GamePlayGUI.instance.UpdateTournamentScore();
	}
}
