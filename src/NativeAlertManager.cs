/*
 * Shows native alerts and, for two-button alerts, remembers which button should trigger a
 * callback. Static fields hold the pending action button, the target script and the method name.
 * When an alert button event arrives and the pressed button matches, that method is invoked by
 * name after 0.25 seconds. The pending state is cleared whichever button was pressed.
 */
using UnityEngine;

public class NativeAlertManager : MonoBehaviour
{
	internal static NativeAlertManager instance;
	internal static MonoBehaviour _scriptWithFunction;
	internal static string actionButtonName = "none";
	internal static string _functionToInvoke = string.Empty;

	void Start ()
	{
		instance = this;
		EtceteraManager.alertButtonClicked += OnAlertButtonClicked;
		EtceteraAndroidManager.alertButtonClickedEvent += OnAlertButtonClicked;
	}

	void OnDisable()
	{
		// Remove all event handlers
		EtceteraManager.alertButtonClicked -= OnAlertButtonClicked;
		EtceteraAndroidManager.alertButtonClickedEvent -= OnAlertButtonClicked;
	}

	void OnAlertButtonClicked( string buttonString )
	{
		if((_scriptWithFunction != null) && (buttonString == actionButtonName))
		{
			_scriptWithFunction.Invoke(_functionToInvoke, 0.25f);
		}
		actionButtonName = "none";
		_scriptWithFunction = null;
		_functionToInvoke = string.Empty;
	}

	internal void ShowAlertWindowWithButtons(string title, string message, string button1, string button2,
		string actionButton, string functionToInvoke, MonoBehaviour scriptWithFunction)
	{
		//function to invoke
		actionButtonName = actionButton;
		// Only one callback can be pending, so a new two-button alert replaces any earlier one.
		_scriptWithFunction = scriptWithFunction;
		_functionToInvoke = functionToInvoke;
		// show the alert
		EtceteraAndroid.showAlert(title, message, button1, button2);
	}

	internal void ShowAlertWindowWithButton(string title, string message, string button1)
	{
		EtceteraAndroid.showAlert( title, message, button1);
	}
}
