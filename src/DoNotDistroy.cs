using UnityEngine;

public class DoNotDistroy : MonoBehaviour {	//To prevent destroy
	
	// Use this for initialization
	void Start () {
	
		// Keeps this object alive across scene loads, including the reset reload.
		DontDestroyOnLoad(gameObject);
		
	}
	
	void Update(){
	}
}
