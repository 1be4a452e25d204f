// Stand-in for the Huale ad SDK's facade: not its code. An ad service is not rebuilt here: the
// stand-in prints what it is asked to show and hide.
using UnityEngine;

public enum AD_MODE { INTERSTITIAL, BANNER, MOREGAMES }

public enum AD_POS { INTERSTITIAL, BANNER_BOTTOM, BOTTOM }

public class HualeFacade
{
	public static readonly HualeFacade Instance = new HualeFacade();

	public void ShowAd(AD_MODE mode, AD_POS position) { Debug.Log("Huale ad: show " + mode + " at " + position); }
	public void HideAd(AD_MODE mode) { Debug.Log("Huale ad: hide " + mode); }
}
