/*
 * Holds zombie behaviours that take no arguments: choosing the walk or attack clip by depth,
 * damaging the player, and fading the zombie on death.
 */
using UnityEngine;

public class ZombieAnimationEventScript : MonoBehaviour {

 	
	public ZombieModalScript ZombieModalScriptinstance; 
	public ZombieTextureChanger textureChangerScriptReff;	
	
	
	 void PlayZombieWalkAnim()
	{
		// Uses the same -2 depth at which ZombieModalScript stops walking and attacks.
		if (transform.parent.position.z <= -2)
		{
			animation.CrossFade(ZombieModalScriptinstance.wallAnimName);				
		}	 
		else
		{
			animation.CrossFade(ZombieModalScriptinstance.attackAnimName);	
		}
	}
	
	void AttackPlayer()
	{
		if (ZombieModalScriptinstance.ZombieDead)
		  return;
		
		PlayerScript.instance.currentHealth -= ZombieModalScriptinstance.zombieAttackDamage;
		PlayerScript.instance.currentHealth = Mathf.Max(0,PlayerScript.instance.currentHealth);
		
		GamePlayGUI.instance.PlayerRemainingHealth();
		SoundFxManager.instance.PlayPlayerHurtSound();
		
		if (PlayerScript.instance.currentHealth <= 0)
	    {
		   animation.Stop();
		   PlayerScript.instance.currentHealth = 0;
		   animation.Play(ZombieModalScriptinstance.idleAnimName);
		   // The state check means only the first zombie to finish off the player schedules
		   // GameOver.
		   if (Game.gameState != Game.GameState.GameOver)
	  	   {
			GameOperationScript.instance.Invoke("GameOver",2); 
			Game.gameState = Game.GameState.GameOver;
		   }
		   
		   Camera.main.GetComponent<BackGroundTouch>().enabled = false; 
		   return;
	     }	

	    // With a max of 100, health 50 plays the attack effect and health 40 plays the low-health
	    // one.
	    if (PlayerScript.instance.currentHealth >= PlayerScript.instance.playerMaxHealth*0.5)
	    {
			GameEffectScript.instance.OnAttack();
	    }
	    else
	    {
		   GameEffectScript.instance.PlayerHealthGone();
	    }
	}
	
	void PlayDeathAnim()
	{
	  textureChangerScriptReff.FadeZombie();
	}
}
