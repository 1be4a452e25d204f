/*
 * Connects Android billing plugin events to InAppController. The billing-supported and
 * not-supported events set a flag that PurchaseProduct checks, so requests made before support is
 * reported are dropped. Purchase results are passed to InAppController with an empty receipt and a
 * quantity of 1, and consume results are only logged. Handlers are added in OnEnable and removed
 * in OnDisable so that re-enabling the object does not subscribe them twice.
 */
using UnityEngine;

public class InAppControllerAndroid : MonoBehaviour
{
	internal static InAppControllerAndroid instance;
	string publicKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	
	internal bool isBillingSupported = false;
	string currentDummyIdentifier = string.Empty;
	
	void Awake()
	{
		instance = this;
		
	}
	
	// Use this for initialization
	void Start()
	{
		// Billing is initialised in Start, which runs after OnEnable has subscribed to the support
		// events.
		GoogleIAB.init(publicKey);
	}
	
	void OnEnable()
	{
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += OnPurchaseSuccessful;
		GoogleIABManager.purchaseFailedEvent += OnPurchaseFailed;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent -= OnPurchaseSuccessful;
		GoogleIABManager.purchaseFailedEvent -= OnPurchaseFailed;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	void billingSupportedEvent()
	{
		
		isBillingSupported = true;
	}
	
	void billingNotSupportedEvent( string error )
	{
		
		isBillingSupported = false;
	}

	void OnPurchaseSuccessful(GooglePurchase purchase)
	{
		// Converts the plugin's purchase object to the shared handler's parameters; no receipt is
		// passed on.
		InAppController.instance.OnPurchaseSuccessful(purchase.productId,string.Empty,1);
	}
	
	void OnPurchaseFailed(string error)
	{
		InAppController.instance.OnPurchaseFailed(error);
	}
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "consumePurchaseSucceededEvent: " + purchase );
	}
	
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}
	
	#region Public Function
	

	public void PurchaseProduct(string productIdentifier)
	{
		if(isBillingSupported)
		{
			GoogleIAB.purchaseProduct(productIdentifier);
		}
		
	}
	
	
	
	
	
	#endregion
	
	
}
