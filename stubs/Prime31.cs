// Stand-in for the Prime31 plugins (Etcetera, StoreKit, Google IAB): not their code. Alerts and
// activity views are printed, and the host presses an alert's button: the manager of the binding
// that showed the alert raises its event. Billing answers unpaid: a restore finds nothing, and a
// purchase fails unless a test's own call puts the product in GoogleIAB.paidProducts.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EtceteraBinding
{
	internal static string alertTitle;
	static string[] alertButtons;
	static Action<string> alertAnswer;
	static bool activityView;

	internal static void ShowAlert(Action<string> answer, string title, string message, params string[] buttons)
	{
		Debug.Log("Alert: " + title + " - " + message + " [" + string.Join("] [", buttons) + "]");
		alertTitle = title;
		alertButtons = buttons;
		alertAnswer = answer;
	}

	/// <summary>The host presses a button of the alert on screen.</summary>
	public static void PressAlertButton(string button)
	{
		if (alertButtons == null || Array.IndexOf(alertButtons, button) < 0)
		{
			Debug.Log("No alert button " + button + " on screen");
			return;
		}
		alertButtons = null;
		alertTitle = null;
		alertAnswer(button);
	}

	public static void showAlertWithTitleMessageAndButton(string title, string message, string button)
	{
		ShowAlert(EtceteraManager.OnAlertButton, title, message, button);
	}

	public static void showActivityView()
	{
		showBezelActivityViewWithLabel(string.Empty);
	}

	public static void showBezelActivityViewWithLabel(string label)
	{
		Debug.Log("Activity view " + label);
		activityView = true;
	}

	public static void hideActivityView()
	{
		if (activityView)
			Debug.Log("Activity view hidden");
		activityView = false;
	}
}

public class EtceteraManager
{
	public static event Action<string> alertButtonClicked;

	internal static void OnAlertButton(string button)
	{
		if (alertButtonClicked != null)
			alertButtonClicked(button);
	}
}

public class EtceteraAndroid
{
	public static void showAlert(string title, string message, string positiveButton)
	{
		EtceteraBinding.ShowAlert(EtceteraAndroidManager.OnAlertButton, title, message, positiveButton);
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		EtceteraBinding.ShowAlert(EtceteraAndroidManager.OnAlertButton, title, message, positiveButton, negativeButton);
	}
}

public class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;

	internal static void OnAlertButton(string button)
	{
		if (alertButtonClickedEvent != null)
			alertButtonClickedEvent(button);
	}
}

public class StoreKitManager
{
	public static event Action<string, string, int> purchaseSuccessful;
	public static event Action<string> purchaseCancelled;
	public static event Action<string> purchaseFailed;
	public static event Action<string> restoreTransactionsFailed;
	public static event Action restoreTransactionsFinished;

	internal static void Restore()
	{
		if (restoreTransactionsFinished != null)
			restoreTransactionsFinished();
	}
}

public class StoreKitBinding
{
	public static void restoreCompletedTransactions()
	{
		StoreKitManager.Restore();
	}
}

public class GooglePurchase
{
	public string productId;
}

public class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void OnInit()
	{
		if (billingSupportedEvent != null)
			billingSupportedEvent();
	}

	internal static void OnPurchase(string productId, bool paid)
	{
		if (paid && purchaseSucceededEvent != null)
			purchaseSucceededEvent(new GooglePurchase { productId = productId });
		else if (!paid && purchaseFailedEvent != null)
			purchaseFailedEvent("The purchase of " + productId + " was not paid");
	}
}

public class GoogleIAB
{
	internal static readonly HashSet<string> paidProducts = new HashSet<string>();

	public static void init(string publicKey)
	{
		// The key is ignored, and billing is reported supported at once, inside init. The plug-in
		// checks the device's billing service and answers later, possibly with
		// billingNotSupportedEvent.
		GoogleIABManager.OnInit();
	}

	public static void purchaseProduct(string productId)
	{
		Debug.Log("Google billing: purchase " + productId);
		// The result event fires inside this call; a real purchase answers later, after the
		// store's dialog.
		GoogleIABManager.OnPurchase(productId, paidProducts.Contains(productId));
	}
}
