/*
 * Sways a living zombie side to side at 2 units per second while it approaches, turning back past
 * x = ±1 and clamping x to ±5. It stops at z above -2, on death or at game over.
 */
using UnityEngine;

public class ZombieRandomMovement : MonoBehaviour {

	int dir = 1;
	
	Transform myTransform;
	
	ZombieModalScript zombieScriptInstance;
	
	Vector3 tempPos;
	
	// Use this for initialization
	void Start () {
		
		myTransform = transform;
		
		tempPos = Vector3.zero;
		
		zombieScriptInstance = GetComponent<ZombieModalScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Game.gameState == Game.GameState.GameOver)
		  return;
		
		if (transform.position.z > - 2)
		{
			return;
		}
		if (zombieScriptInstance.ZombieDead)
		  return;
		
		myTransform.Translate(Vector3.right * dir * Time.deltaTime * 2);
		
		// Only x is clamped; y and z are copied back unchanged.
		tempPos.x = Mathf.Clamp(myTransform.position.x,-5,5);
		
		tempPos.y = myTransform.position.y;
		tempPos.z = myTransform.position.z;
		
		myTransform.position = tempPos;
		
		if (myTransform.position.x > 1)
		{
		    dir = -1;
		}
		else if (myTransform.position.x < -1)
		{
			dir = 1;
		}
	}
}
