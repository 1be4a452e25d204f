/*
 * Switches main menu screens by moving the GUI camera to a named object's x and y, hidden behind a
 * fader panel. Fade-ins set the UI manager's blockInput, and the fade-out and the camera move
 * clear it again. This object's transform position is stored before each move, and
 * GoToPreviousScreen moves the camera back to that point with the same fade.
 */
using UnityEngine;

public class MainMenuCameraMovement : MonoBehaviour 
{
	internal static MainMenuCameraMovement instance;
	
	internal static Transform GUICameraTransform;
	internal static UIManager uiManager; 
	internal static float fadeInTime = 0.2f;
	
	public UIPanel faderPanel;
	
	Vector3 previousCameraPos;
	Vector3 currentCameraPos;
	Vector3 targetObjectPos;
	
	void Awake ()
	{
		instance = this;
		GUICameraTransform = GameObject.Find("GUI Camera").transform;
		uiManager = GameObject.Find("UIManager").GetComponent<UIManager>();
	}
	
	void Start () 
	{
		// The fader starts visible and fades out after fadeInTime, revealing the first screen.
		faderPanel.renderer.enabled = true;
		Invoke("FadeOutFader",fadeInTime);
	}
	
	
	
	internal void SemiFadeInFader()
	{
		uiManager.blockInput = true;
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.BLINK);
	}
	internal void FadeInFader()
	{
		uiManager.blockInput = true;
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.FADE_IN);
	}
	internal void FadeInOutFader ()
	{
		uiManager.blockInput = true;
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.FADE_IN);
		Invoke("FadeOutFader",fadeInTime + 0.1f);
	}
	
	internal void FadeOutFader ()
	{
		uiManager.blockInput = false;
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.FADE_OUT);
		
	}
	internal void FadeOutFader (float delay)
	{
		Invoke("FadeOutFader",delay);
	}
	
	
	
	
	/// <summary>
	/// Moves the camera at once, with no fader transition.
	/// </summary>
	internal void MoveCameraTo(string _objectName, bool dontFade)
	{
		uiManager.blockInput = true;
		targetObjectPos = GameObject.Find(_objectName).transform.position;
		// Keeps the camera's own depth so that only x and y change.
		targetObjectPos = new Vector3(targetObjectPos.x , targetObjectPos.y , GUICameraTransform.position.z);
		_MoveCameraTo();
	}
	
	
	internal void MoveCameraTo (string _objectName)
	{
		uiManager.blockInput = true;
		targetObjectPos = GameObject.Find(_objectName).transform.position;
		targetObjectPos = new Vector3(targetObjectPos.x , targetObjectPos.y , GUICameraTransform.position.z);
		FadeInOutFader();
		// With fadeInTime 0.2: the fade-in starts now, the camera moves and input unblocks at 0.2
		// while the panel is opaque, and the fade-out starts at 0.3.
		Invoke("_MoveCameraTo",fadeInTime);		
	}
	
	internal void MoveCameraTo(string _objectName , float delay)
	{
		uiManager.blockInput = true;
		targetObjectPos = GameObject.Find(_objectName).transform.position;
		targetObjectPos = new Vector3(targetObjectPos.x , targetObjectPos.y , GUICameraTransform.position.z);
		Invoke("FadeInOutFader",delay);
		Invoke("_MoveCameraTo",fadeInTime + delay);	
	}
	
	
	
	
	void _MoveCameraTo ()
	{
		uiManager.blockInput = false;
		previousCameraPos = transform.position;
		GUICameraTransform.position = targetObjectPos;
		currentCameraPos = transform.position;
	}

	internal void GoToPreviousScreen ()
	{
		FadeInOutFader();
		Invoke("_GoToPreviousScreen",fadeInTime);
	}

	void _GoToPreviousScreen ()
	{
		Vector3 currPos = new Vector3(previousCameraPos.x, previousCameraPos.y , GUICameraTransform.position.z);
		previousCameraPos = transform.position;
		GUICameraTransform.position = currPos;
		currentCameraPos = transform.position;
	}
}
