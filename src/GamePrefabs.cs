/*
 * Gives other scripts the inspector-assigned popup, effect and tutorial prefabs through a static
 * instance that Awake sets.
 */
using UnityEngine;

public class GamePrefabs : MonoBehaviour {
	public static GamePrefabs instance;
	public GameObject bloodPrefeb;
	public GameObject pausePrefeb;
	public GameObject gameOverPrefeb;
	public GameObject levelClearPrefeb;
	public GameObject attackTextPrefeb;
	public GameObject bulletReloadTextPrefeb;
	public GameObject floorSparkPrefebPfx;
	public GameObject tutorailPrefeb;

	void Awake () {
		instance = this;
	}
}
