/*
 * Drives a blood overlay panel: an attack fades it in and fades it out 0.2 seconds later, and
 * losing all health makes it blink.
 */
using UnityEngine;

public class GameEffectScript : MonoBehaviour 
{

	public static GameEffectScript instance;
	public UIPanel bloodSprite;
		// Use this for initialization
	void Awake ()
	{
		instance = this;
		bloodSprite.gameObject.SetActive(true);
	}
	internal void OnAttack ()
	{
		bloodSprite.StartTransition(UIPanelManager.SHOW_MODE.FADE_IN);
		// Cancelling first means repeated hits push the fade-out back instead of stacking several
		// fade-outs.
		CancelInvoke("RemoveEffect");
		Invoke("RemoveEffect",0.2f);

	}

	void RemoveEffect()
	{
		bloodSprite.StartTransition(UIPanelManager.SHOW_MODE.FADE_OUT);
		
	}

	internal void PlayerHealthGone ()
	{
		bloodSprite.StartTransition(UIPanelManager.SHOW_MODE.BLINK);
	}

	
}
