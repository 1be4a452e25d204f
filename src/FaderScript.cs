/*
 * Runs a full-screen fade panel that other scripts bring forward or send back through a static
 * instance. Awake loads game settings and resets the time scale to 1. Start fixes every camera's
 * aspect at 1.5, unblocks input, and sets the fade-out duration, then sends the panel back after
 * 0.1 seconds.
 */
using UnityEngine;

public class FaderScript : MonoBehaviour {
	public static FaderScript instance;
	internal UIPanel faderPanel;
	public Camera[] cameras;
	public float fadeOutTime = 0.5f;

	void Awake()
	{
		instance = this;
		faderPanel = GetComponent<UIPanel>();
		Game.LoadGameSettings();
		Time.timeScale = 1;
	}

	// Use this for initialization
	void Start()
	{
		Input.multiTouchEnabled = true;
		for (int i = 0; i < cameras.Length; i++) {
			cameras[i].aspect = 1.5f;
		}
		UIManager.instance.blockInput = false;
		EtceteraBinding.hideActivityView();
		faderPanel.transitions.list[1].animParams[0].duration = fadeOutTime;
		faderPanel.renderer.enabled = true;
		// The delay runs on game time, which Awake has just reset to 1.
		Invoke("SendFaderBack", 0.1f);
	}

	void SendFaderBack()
	{
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
	}

	internal void DismissForward()
	{
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
	}

	internal void BringItForward()
	{
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
	}

	internal void BringItBack()
	{
		faderPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
	}
}
