// Stand-in for Prime31's Google In-App Billing and Amazon In-App Purchasing plug-ins. No store is
// reached: each call answers through the manager's events from what it was given. A purchase answers
// unpaid (the failed event) unless a test's own call has set purchasesPay; then it succeeds on the
// next frame, as the store's dialog stands between. Nothing but a test sets purchasesPay.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB
{
	public static bool purchasesPay;
	internal static List<string> owned = new List<string>();

	public static void init(string publicKey)
	{
		GoogleIABManager.billingSupportedEvent?.Invoke();
	}

	/// <summary>Answers the products owned now and one sku per id asked.</summary>
	public static void queryInventory(string[] skus)
	{
		var details = new List<GoogleSkuInfo>();
		foreach (var sku in skus)
			details.Add(new GoogleSkuInfo { productId = sku });
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(owned.ConvertAll(sku => new GooglePurchase { productId = sku }), details);
	}

	public static void purchaseProduct(string sku)
	{
		if (!purchasesPay)
		{
			GoogleIABManager.purchaseFailedEvent?.Invoke("purchase not paid: " + sku, 1);
			return;
		}
		Engine.Later(() =>
		{
			owned.Add(sku);
			GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		});
	}

	/// <summary>Consumes only a product owned when it is called.</summary>
	public static void consumeProduct(string sku)
	{
		if (owned.Remove(sku))
			GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else
			GoogleIABManager.consumePurchaseFailedEvent?.Invoke("not owned: " + sku);
	}
}

public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

public class GooglePurchase
{
	public string productId;

	public override string ToString()
	{
		return "purchase " + productId;
	}
}

public class GoogleSkuInfo
{
	public string productId;

	public override string ToString()
	{
		return "sku " + productId;
	}
}

public static class AmazonIAP
{
	public static bool purchasesPay;

	/// <summary>Answers an item per id asked.</summary>
	public static void initiateItemDataRequest(string[] items)
	{
		var available = new List<AmazonItem>();
		foreach (var item in items)
			available.Add(new AmazonItem { sku = item });
		AmazonIAPManager.itemDataRequestFinishedEvent?.Invoke(new List<string>(), available);
	}

	public static void initiatePurchaseRequest(string sku)
	{
		if (!purchasesPay)
		{
			AmazonIAPManager.purchaseFailedEvent?.Invoke("purchase not paid: " + sku);
			return;
		}
		Engine.Later(() => AmazonIAPManager.purchaseSuccessfulEvent?.Invoke(new AmazonReceipt { sku = sku }));
	}

	public static void Log(string message)
	{
		Console.WriteLine(message);
	}
}

public static class AmazonIAPManager
{
	public static Action itemDataRequestFailedEvent;
	public static Action<List<string>, List<AmazonItem>> itemDataRequestFinishedEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<AmazonReceipt> purchaseSuccessfulEvent;
	public static Action purchaseUpdatesRequestFailedEvent;
	public static Action<List<string>, List<AmazonReceipt>> purchaseUpdatesRequestSuccessfulEvent;
	public static Action<bool> onSdkAvailableEvent;
	public static Action<string> onGetUserIdResponseEvent;
}

public class AmazonItem
{
	public string sku;
}

public class AmazonReceipt
{
	public string sku;

	public override string ToString()
	{
		return "receipt " + sku;
	}
}

namespace Prime31
{
	public static class Utils
	{
		/// <summary>Writes the items of a list on one line.</summary>
		public static void logObject(object obj)
		{
			var items = new List<string>();
			foreach (var item in (IEnumerable)obj)
				items.Add(item.ToString());
			Console.WriteLine("[" + string.Join(", ", items) + "]");
		}
	}
}
