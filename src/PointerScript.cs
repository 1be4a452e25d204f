/*
 * Fires a ray from the pointer along the camera-to-pointer line, up to 100 units. A hit on a
 * body-part collider damages the zombie at its root and spawns blood. A floor hit spawns sparks.
 * Shoot is reached through the static instance set in Awake.
 */
using UnityEngine;

public class PointerScript : MonoBehaviour {

	public static PointerScript instance;
	
	void Awake () {
	
		instance = this;		
	}
	
	// Use this for initialization
	void Start () 
	{
		
	}

	internal void Shoot()
	{	
		RaycastHit hit;
		Vector3 direction = transform.position - Camera.main.transform.position;
		Physics.Raycast(transform.position, direction, out hit,100);		
		if (hit.collider)
		{
			if (hit.collider.tag == "Chest" || hit.collider.tag == "Head" || hit.collider.tag == "Abdomen" || hit.collider.tag == "Legs")
			{
			  // Dead zombies disable their colliders, so they stop being hit here.
			  hit.transform.root.GetComponent<ZombieModalScript>().OnHit(hit.collider.tag);
			  Quaternion rot =  Quaternion.FromToRotation (Vector3.up,hit.normal);
			  SoundFxManager.instance.zombieBloodSound.Play();
   			  Instantiate (GamePrefabs.instance.bloodPrefeb, hit.point,rot);
			 Debug.DrawLine(transform.position,hit.point,Color.red);
			}
			else if (hit.collider.CompareTag("Floor"))
		    {
			  Instantiate(GamePrefabs.instance.floorSparkPrefebPfx,hit.point,Quaternion.identity);
			}
		}
		else
		{
			print("No Hit");
		}
	}
}
