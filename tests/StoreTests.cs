/*
 * Checks the ad calls and in-app purchases for each saved store by reading the log lines that the
 * store and ad classes write. GoogleIAB.purchasesPay and AmazonIAP.purchasesPay decide whether a
 * purchase is paid, and when they are left unset a purchase fails.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 and 11: the ads and the in-app purchases.</summary>
public class StoreTests : Play
{
	[Fact]
	public void EachMenuLoadAsksAppLovinOnceAndTheAmazonStoreShowsTheBanner()
	{
		Host.Start("amazon");
		// AppLovin is asked on every menu load, two here, while the Amazon banner appears only
		// once.
		Assert.Equal(1, Count("AppLovin: ad shown"));
		Do("click mainGame", "click mainMenu");
		Assert.Equal(2, Count("AppLovin: ad shown"));
		Assert.Equal(1, Count("Amazon ads: banner shown"));
	}

	[Fact]
	public void NoAmazonBannerForOtherStoresOrAfterAPurchase()
	{
		// Output collects across resets, so the check at the end covers all four starts: no store,
		// google, noAds, and amazon after a purchase.
		foreach (var store in new[] { null, "google", "noAds" })
		{
			Engine.Reset();
			Host.Start(store);
		}
		Engine.Reset();
		PlayerPrefs.SetInt("playerMadeAPurchase", 1);
		Host.Start("amazon");
		Assert.DoesNotContain("Amazon ads", Output);
	}

	[Fact]
	public void GoogleInitQueriesTheInventoryAndAmazonAsksItsItemsAfterFiveSeconds()
	{
		Host.Start("google");
		Assert.Contains("total purchases: 0, total skus: 5", Output);
		Assert.Contains("[sku 100cadecoins, sku 300cadecoins, sku 1000cadecoins, sku 3000cadecoins, sku 10000cadecoins]", Output);

		Engine.Reset();
		Host.Start("amazon");
		// The Amazon item request is made five seconds after start: there is nothing at 4.9 s and
		// all five items at 5 s.
		Do("wait 4.9");
		Assert.DoesNotContain("itemDataRequestFinishedEvent", Output);
		Do("wait 0.1");
		Assert.Contains("unavailable skus: 0, avaiable items: 5", Output);
	}

	[Fact]
	public void AnUnpaidPurchaseChangesNothing()
	{
		foreach (var store in new[] { "google", "amazon" })
		{
			Engine.Reset();
			Host.Start(store);
			Do("click TryToConsumeProduct 100cadecoins", "wait 1");
			Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
			Assert.Equal(0, PlayerPrefs.GetInt("playerMadeAPurchase"));
		}
		// There is one failure line per store, counted over both runs.
		Assert.Equal(2, Count("purchaseFailedEvent: purchase not paid"));
		Assert.DoesNotContain("banner hidden", Output);
	}

	[Fact]
	public void APaidPurchaseAddsItsCoinsOnceAndHidesTheBanners()
	{
		Host.Start("google");
		GoogleIAB.purchasesPay = true;
		// A paid 300cadecoins purchase adds 300 coins, marks playerMadeAPurchase and hides both
		// banners.
		Do("click TryToConsumeProduct 300cadecoins", "wait 1");
		Assert.Equal(300, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("playerMadeAPurchase"));
		Assert.Contains("Amazon ads: banner hidden", Output);
		Assert.Contains("AdMob: banner destroyed", Output);

		Engine.Reset();
		Host.Start("amazon");
		AmazonIAP.purchasesPay = true;
		Do("click TryToConsumeProduct 10000cadecoins", "wait 1");
		Assert.Equal(10000, PlayerPrefs.GetInt("totalCoins"));
	}

	[Fact]
	public void AProductIdThatIsNoneOfTheFiveAddsNoCoins()
	{
		Host.Start("google");
		GoogleIAB.purchasesPay = true;
		// An unknown product id still marks a purchase but maps to no coin amount.
		Do("click TryToConsumeProduct 50cadecoins", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("playerMadeAPurchase"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
	}

	[Fact]
	public void WithoutAStoreNoStoreIsCalled()
	{
		Host.Start(null);
		GoogleIAB.purchasesPay = AmazonIAP.purchasesPay = true;
		// Six seconds passes Amazon's five-second request, yet no event line appears without a
		// store.
		Do("click TryToConsumeProduct 100cadecoins", "wait 6");
		Assert.DoesNotContain("Event", Output);
		Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
	}
}
