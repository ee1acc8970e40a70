/*
 * Presses the offer and coin buttons against the fake BillingService and checks what each purchase
 * grants. A purchase counts as paid only when PayNextPurchase is called before it; otherwise it is
 * logged with an unpaid suffix and nothing is saved. Paid results show up in PlayerPrefs and in
 * static StoreManagerScript flags, which the tests clear again after checking them.
 */
using Billing;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class PurchaseTests : Device
{
	/// <summary>
	/// Looks up the TestleaderBoard script on Engine each time it is read.
	/// </summary>
	TestleaderBoard Buttons { get { return Script<TestleaderBoard>("Engine"); } }

	[Fact]
	public void Offers_show_their_prices_and_close()
	{
		Run("scene levelScreen_saladbar", "send offers openAddPrompt_btn");
		Assert.True(On("AddTimerPrompt") && On("offers/trans"));
		// Each 10x button shows its own GooglePrice entry: index 8 for time and index 12 for
		// multipliers.
		Assert.Equal(StoreManagerScript.GooglePrice[8], Text("AddTimerPrompt/prompt2/10x_btn/Label"));
		Run("send offers openMultiplierPrompt_btn");
		Assert.False(On("AddTimerPrompt"));
		Assert.Equal(StoreManagerScript.GooglePrice[12], Text("MultipliersPrompt/prompt2/10x_btn/Label"));
		Run("send offers crossBtn_new");
		Assert.False(On("MultipliersPrompt") || On("offers/trans"));
	}

	[Fact]
	public void Every_purchase_from_the_buttons_ends_unpaid_and_grants_nothing()
	{
		Run("scene levelScreen_saladbar");
		foreach (string b in new[] { "x2_btn", "x3_btn", "x5_btn", "x10_btn", "add_30sec", "add_60sec", "add_90sec", "add_120sec", "removeAdds_btn" })
			Run("send offers " + b);
		for (int i = 1; i <= 6; i++) Run("send Engine inAppCoinBuy" + i);
		// Nine offer buttons plus six coin packs make 15 purchases, all of them unpaid.
		Assert.Equal(15, BillingService.purchases.FindAll(p => p.EndsWith(" unpaid")).Count);
		Assert.False(StoreManagerScript.isOnceUpdateValue);
		Assert.False(PlayerPrefs.HasKey("AddMultiplier") || PlayerPrefs.HasKey("AddTimer") || PlayerPrefs.HasKey("ActualCash"));
		Assert.False(PlayerPrefsX.GetBool("isRemoveAds"));
	}

	[Fact]
	public void Paid_coin_pack_waits_in_actual_cash()
	{
		BillingService.PayNextPurchase();
		Buttons.inAppCoinBuy2();
		// The paid pack 2 puts 2500 in ActualCash.
		Assert.Equal(2500, PlayerPrefs.GetInt("ActualCash"));
		Assert.True(StoreManagerScript.isOnceUpdateValue);
		// Static flags outlive the test, so they are reset for the tests that follow.
		StoreManagerScript.isOnceUpdateValue = false;
	}

	[Fact]
	public void Paid_combo_pack_raises_its_flag()
	{
		BillingService.PayNextPurchase();
		Buttons.inAppPackBuy2_saladBar();
		Assert.True(StoreManagerScript.isPack2Bought_saladBar && StoreManagerScript.isOnceUpdateValue);
		StoreManagerScript.isPack2Bought_saladBar = StoreManagerScript.isOnceUpdateValue = false;
	}

	[Fact]
	public void Paid_multiplier_and_extra_time_are_saved()
	{
		// Each paid purchase needs its own PayNextPurchase call just before it.
		BillingService.PayNextPurchase();
		Buttons.x5_btn();
		BillingService.PayNextPurchase();
		Buttons.add_120sec();
		Assert.Equal(5, PlayerPrefs.GetInt("AddMultiplier"));
		Assert.Equal(120, PlayerPrefs.GetInt("AddTimer"));
	}

	[Fact]
	public void Paid_remove_ads_takes_the_banner_away_for_good()
	{
		Assert.NotNull(BannerView.onScreen);
		BillingService.PayNextPurchase();
		Buttons.removeAdds_btn();
		Assert.Null(BannerView.onScreen);
		// The banner stays gone after another scene loads.
		Run("scene main_home");
		Assert.Null(BannerView.onScreen);
	}
}
