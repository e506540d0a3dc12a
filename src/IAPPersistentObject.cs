/*
 * Sets up in-app billing for whichever store the "appstore" PlayerPrefs value names and keeps the
 * object across scene loads. Google billing is initialized at once, while the Amazon item data
 * request is delayed by five seconds. Handlers for the static events of both store managers are
 * attached in OnEnable and removed in OnDisable. Purchases start in TryToConsumeProduct. The
 * success handlers of either store end in DoPurchaseSuccessfulImplementation. That method saves
 * the "playerMadeAPurchase" flag, which AmazonAdsPersistentObject reads to skip its banner, then
 * removes the banners and credits coins by product ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class IAPPersistentObject : MonoBehaviour
{
	/// <summary>
	/// Passed to GoogleIAB.init only when the store is "google".
	/// </summary>
	public string googleBase64Key = string.Empty;
	/// <summary>
	/// Queried by billingSupportedEvent once Google reports that billing works.
	/// </summary>
	public string[] googleIABProductIDs;
	public string[] iTunesProductIDs;
	/// <summary>
	/// Sent to AmazonIAP.initiateItemDataRequest from GetListOfSKUsFromAmazonServer.
	/// </summary>
	public string[] amazonProductIDs;
	
	/// <summary>
	/// Set to true or false by the two Google billing events.
	/// </summary>
	private bool billingIsSupported;
	
	
	void Start()
	{
		// Called before the store check, so the object and its event subscriptions persist
		// whichever store is set.
		DontDestroyOnLoad(gameObject);

		// Any other value, including the empty string PlayerPrefs returns for a missing key,
		// starts no billing at all.
		if(PlayerPrefs.GetString("appstore") == "google")
			GoogleIAB.init(googleBase64Key);
		else if(PlayerPrefs.GetString("appstore") == "amazon")
			Invoke("GetListOfSKUsFromAmazonServer",5f);


	}
	
	#region Android Google IAB
	
	/// <summary>
	/// Unity runs OnEnable before Start, so the handlers are in place before any init call can
	/// raise an event.
	/// </summary>
	void OnEnable()
	{

		// Listen to all events for illustration purposes

		// Google
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		
		// Amazon IAP
		AmazonIAPManager.itemDataRequestFailedEvent += itemDataRequestFailedEvent;
		AmazonIAPManager.itemDataRequestFinishedEvent += itemDataRequestFinishedEvent;
		AmazonIAPManager.purchaseFailedEvent += purchaseFailedEvent_amazon;
		AmazonIAPManager.purchaseSuccessfulEvent += purchaseSuccessfulEvent;
		AmazonIAPManager.purchaseUpdatesRequestFailedEvent += purchaseUpdatesRequestFailedEvent;
		AmazonIAPManager.purchaseUpdatesRequestSuccessfulEvent += purchaseUpdatesRequestSuccessfulEvent;
		AmazonIAPManager.onSdkAvailableEvent += onSdkAvailableEvent;
		AmazonIAPManager.onGetUserIdResponseEvent += onGetUserIdResponseEvent;
	}
	
	
	/// <summary>
	/// Removes exactly the set added in OnEnable, so the static events hold no reference to this
	/// object once it is disabled or destroyed.
	/// </summary>
	void OnDisable()
	{
		// Remove all event handlers
		
		//Google
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		
		//Amazon
		AmazonIAPManager.itemDataRequestFailedEvent -= itemDataRequestFailedEvent;
		AmazonIAPManager.itemDataRequestFinishedEvent -= itemDataRequestFinishedEvent;
		AmazonIAPManager.purchaseFailedEvent -= purchaseFailedEvent_amazon;
		AmazonIAPManager.purchaseSuccessfulEvent -= purchaseSuccessfulEvent;
		AmazonIAPManager.purchaseUpdatesRequestFailedEvent -= purchaseUpdatesRequestFailedEvent;
		AmazonIAPManager.purchaseUpdatesRequestSuccessfulEvent -= purchaseUpdatesRequestSuccessfulEvent;
		AmazonIAPManager.onSdkAvailableEvent -= onSdkAvailableEvent;
		AmazonIAPManager.onGetUserIdResponseEvent -= onGetUserIdResponseEvent;
	}
	
	#endregion

	#region Cade API calls

	/// <summary>
	/// For Amazon this only starts the purchase, and the reward comes later through
	/// purchaseSuccessfulEvent. For Google, purchaseProduct and consumeProduct are issued back to
	/// back with the same ID.
	/// </summary>
	void TryToConsumeProduct(string productIDIN)
	{
		Debug.Log("############"+productIDIN);

		if(PlayerPrefs.GetString("appstore") == "amazon")
		{
			Debug.Log("Amazon purchase");
			AmazonIAP.initiatePurchaseRequest( productIDIN );
		}
		else if(PlayerPrefs.GetString("appstore") == "google")
		{
			Debug.Log("Google purchase");
			GoogleIAB.purchaseProduct( productIDIN );
			GoogleIAB.consumeProduct( productIDIN );
		}

	}

	/// <summary>
	/// Only logs a message.
	/// </summary>
	void TryToRestorePurchases()
	{
		Debug.Log("TryToRestorePurchases() called");
	}

	#endregion

	#region Google:  Example listener methods for illustration purposes
	
	/// <summary>
	/// Links init to inventory: GoogleIAB.init leads to this event, which then queries the
	/// configured Google product IDs.
	/// </summary>
	void billingSupportedEvent()
	{
		Debug.Log("######################### billingSupportedEvent");
		billingIsSupported = true;
		
		//Setup Item Data For Buying Later
		GoogleIAB.queryInventory( googleIABProductIDs );
	}
	
	
	void billingNotSupportedEvent( string error )
	{
		Debug.Log("######################## billingNotSupportedEvent: " + error);
		billingIsSupported = false;
	}
	
	
	/// <summary>
	/// Only logs the counts and contents. Nothing from the inventory is stored or credited here.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log(string.Format("################# queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		Prime31.Utils.logObject(purchases);
		Prime31.Utils.logObject(skus);
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log("queryInventoryFailedEvent: " + error);
	}
	
	
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log("purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
	}

	/// <summary>
	/// Passes purchase.productId to the reward method, so Google product IDs must match the strings
	/// checked there.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log("########################## purchaseSucceededEvent: " + purchase);
		DoPurchaseSuccessfulImplementation(purchase.productId);
		
	}
	
	
	void purchaseFailedEvent( string error, int response )
	{
		Debug.Log("purchaseFailedEvent: " + error + response);

	}
	
	
	/// <summary>
	/// Also passes the product ID to the reward method, as purchaseSucceededEvent does.
	/// </summary>
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{

		Debug.Log("consumePurchaseSucceededEvent: " + purchase);
		DoPurchaseSuccessfulImplementation(purchase.productId);
	}
	
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log("consumePurchaseFailedEvent: " + error);
	}
	
	#endregion
	
	#region Amazon:  Example listener methods for illustration purposes
	
	/// <summary>
	/// Runs five seconds after Start through Invoke when the store is "amazon".
	/// </summary>
	void GetListOfSKUsFromAmazonServer()
	{
		//Call the amazon server to ask the bundles that we have. Use the ITEM ID NOT the SKU. 
		AmazonIAP.initiateItemDataRequest( amazonProductIDs );
	}
	
	
	void itemDataRequestFailedEvent()
	{
		Debug.Log("############# itemDataRequestFailedEvent() called");
		AmazonIAP.Log( "itemDataRequestFailedEvent" );

	}
	
	
	/// <summary>
	/// Logs the counts only. The available items are not kept.
	/// </summary>
	void itemDataRequestFinishedEvent( List<string> unavailableSkus, List<AmazonItem> availableItems )
	{
		Debug.Log("############# itemDataRequestFinishedEvent() called");
		AmazonIAP.Log( "itemDataRequestFinishedEvent. unavailable skus: " + unavailableSkus.Count + ", avaiable items: " + availableItems.Count );
	}
	
	
	/// <summary>
	/// Sends failures and cancellations to the empty hook DoThingsWhenIAPUnsuccessfulOrCancelled.
	/// </summary>
	void purchaseFailedEvent_amazon( string reason )
	{
		AmazonIAP.Log( "purchaseFailedEvent: " + reason );

		DoThingsWhenIAPUnsuccessfulOrCancelled();	
	}
	

	/// <summary>
	/// Uses receipt.sku as the product ID, so Amazon SKUs must equal the strings matched in
	/// DoPurchaseSuccessfulImplementation.
	/// </summary>
	void purchaseSuccessfulEvent( AmazonReceipt receipt )
	{

		AmazonIAP.Log( "purchaseSuccessfulEvent: " + receipt );

		DoPurchaseSuccessfulImplementation( receipt.sku );

	}


	void purchaseUpdatesRequestFailedEvent()
	{

		AmazonIAP.Log( "purchaseUpdatesRequestFailedEvent" );
	}
	
	
	/// <summary>
	/// Receipts from a purchase updates request are only logged and are never credited.
	/// </summary>
	void purchaseUpdatesRequestSuccessfulEvent( List<string> revokedSkus, List<AmazonReceipt> receipts )
	{
		AmazonIAP.Log( "purchaseUpdatesRequestSuccessfulEvent. revoked skus: " + revokedSkus.Count );

		foreach( var receipt in receipts )
		{
			AmazonIAP.Log( receipt.ToString() );
		}
	}
	
	
	void onSdkAvailableEvent( bool isTestMode )
	{
		AmazonIAP.Log( "################### onSdkAvailableEvent. isTestMode: " + isTestMode );
	}
	
	
	void onGetUserIdResponseEvent( string userId )
	{
		AmazonIAP.Log( "onGetUserIdResponseEvent: " + userId );
	}
	
	#endregion
	


	/// <summary>
	/// The purchase flag is saved and both banners are removed for any product ID, even an unknown
	/// one, before coins are matched. For example, with totalCoins at 250, "300cadecoins" leaves
	/// 550. A missing "totalCoins" key reads as 0. An unmatched ID credits nothing but still
	/// removes ads.
	/// </summary>
	void DoPurchaseSuccessfulImplementation(string productIDIN)
	{
	PlayerPrefs.SetInt ("playerMadeAPurchase",1);
	EasyAmazonAdsManager.HideBanner(); 
	AdMobAndroid.destroyBanner();


	
		if(productIDIN=="100cadecoins")
		{
			PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins")+100);
		}
		else if(productIDIN=="300cadecoins")
		{
			PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins")+300);
		}
		else if(productIDIN=="1000cadecoins")
		{
			PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins")+1000);
		}
		else if(productIDIN=="3000cadecoins")
		{
			PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins")+3000);
		}
		else if(productIDIN=="10000cadecoins")
		{
			PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins")+10000);
		}
	}

	/// <summary>
	/// An empty hook called from purchaseFailedEvent_amazon.
	/// </summary>
	void DoThingsWhenIAPUnsuccessfulOrCancelled()
	{
	}
}
