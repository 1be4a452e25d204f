/*
 * Coordinates in-app purchases. PurchaseProduct allows one purchase at a time: in testing mode it
 * shows a busy view and fakes success after three seconds, otherwise it hands the request to the
 * Android billing controller. On success it unlocks the pending gun or every gun, depending on the
 * product ID, records that a purchase happened and saves. A failure shows an alert instead. Both
 * paths clear the busy flag and hide the activity view. StoreKit events are subscribed in Start
 * and removed in OnDisable, and restore results are reported through alerts.
 */
using UnityEngine;

public class InAppController : MonoBehaviour 
{
	internal static InAppController instance;
	public static int hasDoneIap = 0;
	/// <summary>
	/// Starts true and is turned off in Awake only when the game is marked ready for the store.
	/// </summary>
	internal bool isTesting =true;
	
	float dummyTestingTime = 3f;
	string currentDummyIdentifier = string.Empty;
	/// <summary>
	/// Blocks overlapping purchases; only the success and failure handlers clear it.
	/// </summary>
	private bool purchaseUnderProcess = false;
	public static string coinPack1 = "com.obtazo.as.coinpack1";
	
	
	public static string unlockAllGuns = "com.obtazo.as.allbirds";
	public static string unlockagun = "com.obtazo.hzs.unlockgun";
	
	private bool isRestoreShown = false;
	

	void Awake()
	{
		instance = this;
		if (Game.isReadyForAppStore) 
		{
			isTesting = false;
		}
	}

	void Start () 
	{
		hasDoneIap = PlayerPrefs.GetInt("Has Done IAP",hasDoneIap);
		StoreKitManager.purchaseSuccessful += OnPurchaseSuccessful;
		StoreKitManager.purchaseCancelled += OnPurchaseFailed;
		StoreKitManager.purchaseFailed += OnPurchaseFailed;			
		StoreKitManager.restoreTransactionsFailed += restoreTransactionsFailed;		
		StoreKitManager.restoreTransactionsFinished += restoreTransactionsFinished;	
	}

	void OnDisable()
	{
		StoreKitManager.purchaseSuccessful -= OnPurchaseSuccessful;
		StoreKitManager.purchaseCancelled -= OnPurchaseFailed;
		StoreKitManager.purchaseFailed -= OnPurchaseFailed;			
		StoreKitManager.restoreTransactionsFailed -= restoreTransactionsFailed;		
		StoreKitManager.restoreTransactionsFinished -= restoreTransactionsFinished;	
	}

	internal void OnPurchaseSuccessful( string productIdentifier, string receipt, int quantity ) 
	{
		if (productIdentifier == unlockagun) 
		{
			// Unlocks the gun index chosen before the purchase began, then refreshes that gun's
			// list item and the selected gun image.
			Game.playerUnlockedStatus[Game.currentGunIndexForUnlock] = 1;
			ScrollGunSelectionScript.instance.gunItems[Game.currentGunIndexForUnlock].ApplySettings(Game.currentGunIndexForUnlock);
			SelectedGunScript.instance.SetGunImage();
		}
		if (productIdentifier == unlockAllGuns) 
		{
			for(int i=0; i< Game.playerUnlockedStatus.Length;i++)
				Game.playerUnlockedStatus[i] = 1;

		}


		// Any product that succeeds sets this saved flag, including products that match neither ID
		// above.
		hasDoneIap = 1;
		PlayerPrefs.SetInt("Has Done IAP",hasDoneIap);
		Game.SaveGameSettings();
		EtceteraBinding.hideActivityView();
		purchaseUnderProcess = false;
		if (isTesting) 
		{
			print("Dummy Purchase : " + currentDummyIdentifier + " Successful");
		}
	}

	

	internal void OnPurchaseFailed(string error) 
	{
		
		EtceteraBinding.showAlertWithTitleMessageAndButton("Failed !!", error, "Close");
		Debug.Log("purchase failed with error: " + error);
		purchaseUnderProcess = false;
		EtceteraBinding.hideActivityView();
		
	}


	/// <summary>
	/// Called by Invoke from PurchaseProduct in testing mode, using the identifier stored at that
	/// time.
	/// </summary>
	void DummyPurchase()
	{
		OnPurchaseSuccessful(currentDummyIdentifier,string.Empty,1);
	}

	public void PurchaseProduct(string productIdentifier)
	{
		if (purchaseUnderProcess) 
		{
			return;
		}


				print("productid :"+productIdentifier);
		purchaseUnderProcess = true;
		if (isTesting) 
		{
			EtceteraBinding.showBezelActivityViewWithLabel("Test Purchase");
			currentDummyIdentifier = productIdentifier;
			Invoke ("DummyPurchase", dummyTestingTime);
		}
		else
		{
			InAppControllerAndroid.instance.PurchaseProduct(productIdentifier);
		}
	}

	void RemoveActivityView()
	{
		EtceteraBinding.hideActivityView();
		
	}

	 internal void InitiateRestoreProduct ()
	 {

		// Reset here so only the first restore failure of this attempt shows an alert.
		isRestoreShown = false;
		EtceteraBinding.showActivityView();
		StoreKitBinding.restoreCompletedTransactions ();

	 }



	void restoreTransactionsFailed( string error )
	{
		Debug.Log( "restoreTransactionsFailed: " + error );
		EtceteraBinding.hideActivityView ();
		if (!isRestoreShown) 
		{
			EtceteraBinding.showAlertWithTitleMessageAndButton("Restore Failed","Please try again later !!! ","OK");
			isRestoreShown = true;
		}
		
	}


	void restoreTransactionsFinished()
	{
		Debug.Log( "restoreTransactionsFinished"  );
		EtceteraBinding.hideActivityView ();
		EtceteraBinding.showAlertWithTitleMessageAndButton("Restore Successful",string.Empty,"OK");
	}
}
