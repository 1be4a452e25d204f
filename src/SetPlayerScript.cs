using UnityEngine;

public class SetPlayerScript : MonoBehaviour {

	public GameObject[] playerPrefebs;
	
	void Awake () {
		
		// Game.selectedPlayerIndex must be a valid index into playerPrefebs.
		Instantiate(playerPrefebs[Game.selectedPlayerIndex]);
	}
		
	// Update is called once per frame
	void Update () {
	
	}
}
