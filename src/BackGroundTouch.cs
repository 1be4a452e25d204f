using UnityEngine;

/// <summary>
/// On the game-play camera: a touch on the play area aims the pointer there and fires one shot.
/// </summary>
public class BackGroundTouch : MonoBehaviour
{
	// How far in front of the camera the pointer sits.
	public float pointerDistance = 1;

	void Update()
	{
		// The pointer is hidden while paused and after the game, and then no shot is fired.
		if (!Input.GetMouseButtonDown(0) || !PointerScript.instance.gameObject.activeSelf)
			return;

		PointerScript.instance.transform.position = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, pointerDistance));
		GameOperationScript.instance.totalshot++;
		GamePlayGUI.instance.UpdateStats();
		PointerScript.instance.Shoot();
	}
}
