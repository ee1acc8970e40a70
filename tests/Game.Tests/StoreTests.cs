/*
 * Works the store scene: coin and star totals, tab switching, upgrades, machine and item
 * purchases, combo prompts, bank purchases and the way back. Open saves a coin balance before
 * loading the scene, so the store shows that balance from the start. Each purchase test reads the
 * price from the card's label before sending the handler. It then checks that Total_Cash fell by
 * exactly that price and that the saved count or level moved. Bank purchases go through the fake
 * BillingService and need PayNextPurchase first to land.
 */
using System.Linq;
using Billing;
using UnityEngine;
using Xunit;

public class StoreTests : Device
{
	/// <summary>
	/// Path prefixes of the upgrade and item card containers.
	/// </summary>
	const string Up = "Panel_Upgrades/Scroll View/Container/";
	const string Items = "Panel_items/Scroll View/Container/";

	void Open(int coins)
	{
		PlayerPrefs.SetInt("Total_Cash", coins);
		Run("scene store_saladBar");
	}

	[Fact]
	public void Opening_shows_coins_stars_and_upgrades_and_tabs_switch()
	{
		// 59 levels with one star and one level with three give the 62 stars shown.
		PlayerPrefsX.SetIntArray("Level_star_arraySaladBar", Enumerable.Repeat(1, 59).Concat(new[] { 3 }).ToArray());
		Open(1234);
		Assert.Equal("1234", Text("Total_cash"));
		Assert.Equal("62", Text("Total_stars"));
		Assert.True(On("Panel_Upgrades") && !On("Panel_items") && !On("Panel_Bank"));
		// The active tab's own button is disabled.
		Assert.False(Script<UIButton>("tab_upgrades").isEnabled);
		Run("send store ToggleWidgetB");
		Assert.True(On("Panel_items") && !On("Panel_Upgrades"));
		Run("send store ToggleWidgetC");
		Assert.True(On("Panel_Bank"));
		Assert.Equal(StoreManagerScript.GooglePrice[0], Text("inApp_coinbuy1/PriceTag/Price"));
		Run("send store ToggleWidgetA");
		Assert.True(On("right_btn_upgrade") && !On("left_btn_upgrade"));
		// Scrolling the upgrade view to 1200 swaps which arrow is shown.
		Script<UIPanel>("Panel_Upgrades/Scroll View").clipOffset = new Vector2(1200, 0);
		Run("wait 0.1");
		Assert.True(!On("right_btn_upgrade") && On("left_btn_upgrade"));
	}

	[Fact]
	public void Every_upgrade_takes_its_price_up_to_level_four()
	{
		// Each row gives a message handler, the PlayerPrefs key it raises and the card that shows
		// its price and progress.
		var rows = new[] {
			("upgrade_toaster", "stoveUpgradeNo_saladBar", "Page_1/Sprite1"), ("upgrade_HoneyTeaMachine", "teaMachineUpgradeNo_saladBar", "Page_1/Sprite2"),
			("upgrade_LemonTeaMachine", "hotTeaMachineUpgradeNo_saladBar", "Page_1/Sprite3"), ("upgrade_ColdDrinkMachine", "fryMachineUpgradeNo_saladBar", "Page_1/Sprite4"),
			("upgrade_toast", "rotiUpgradeNo_saladBar", "Page_2/Sprite1"), ("upgrade_HoneyTea", "teaUpgradeNo_saladBar", "Page_2/Sprite2"),
			("upgrade_LemonTea", "hotTeaUpgradeNo_saladBar", "Page_2/Sprite3"), ("upgrade_ColdDrink", "fryUpgradeNo_saladBar", "Page_2/Sprite4"),
			("upgrade_yellowSas", "saladUpgradeNo_saladBar", "Page_3/Sprite1"), ("upgrade_redSas", "nodleUpgradeNo_saladBar", "Page_3/Sprite2"),
			("upgrade_greenSas", "nachoUpgradeNo_saladBar", "Page_3/Sprite3"), ("upgrade_cupcake", "candy1UpgradeNo_saladBar", "Page_3/Sprite4"),
			("upgrade_gujia", "candy2UpgradeNo_saladBar", "Page_4/Sprite1"), ("upgrade_corn", "candy3UpgradeNo_saladBar", "Page_4/Sprite2") };
		Open(1000000);
		foreach (var (handler, key, card) in rows)
		{
			int price = int.Parse(Text(Up + card + "/PriceTag/Price"));
			int before = PlayerPrefs.GetInt("Total_Cash");
			Run("send store " + handler);
			Assert.Equal(before - price, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal(1, PlayerPrefs.GetInt(key));
			// One upgrade sets the progress bar to 0.4.
			Assert.Equal(0.4f, Script<UISlider>(Up + card + "/Progress Bar").value, 3);
			// Four more sends stop at level 4, so a send past the last level changes nothing. The
			// card then swaps its price tag for the upgraded mark.
			for (int i = 0; i < 4; i++) Run("send store " + handler);
			Assert.Equal(4, PlayerPrefs.GetInt(key));
			Assert.True(On(Up + card + "/upgraded") && !On(Up + card + "/PriceTag"));
		}
	}

	[Fact]
	public void Too_few_coins_open_the_no_coin_prompt_which_closes()
	{
		// 100 coins are too few for the first toaster upgrade, so the prompt opens and the level
		// stays at 0.
		Open(100);
		Assert.False(On("nocoin_prompt"));
		Run("send store upgrade_toaster");
		Assert.True(On("nocoin_prompt"));
		Assert.Equal(0, PlayerPrefs.GetInt("stoveUpgradeNo_saladBar"));
		Run("send store nocoin_cancelBtn");
		Assert.False(On("nocoin_prompt"));
	}

	[Fact]
	public void Machines_and_plates_are_bought_by_count_up_to_their_caps()
	{
		Open(100000);
		Run("send store ToggleWidgetB");
		foreach (var (handler, key, card, cap) in new[] {
			("buy_toaster", "stoveCount_saladBar", "Page_1/buy toster", 3), ("buy_honeyTeaMachine", "teaCount_saladBar", "Page_1/buy honey tea", 3),
			("buy_lemonTeaMachine", "hotTeaCount_saladBar", "Page_1/buy lemon tea", 1), ("buy_coldDrinkMachine", "frenchFryCount_saladBar", "Page_1/buy coldDrink", 3),
			("buy_plate", "plateCount_saladBar", "Page_2/buy_plate", 6) })
		{
			// Buys until the cap, reading the price from the card on each round. The extra send
			// after the loop must leave the count at its cap, with the badge showing it and the
			// upgraded mark on.
			while (PlayerPrefs.GetInt(key) < cap)
			{
				int price = int.Parse(Text(Items + card + "/PriceTag/Price"));
				int before = PlayerPrefs.GetInt("Total_Cash");
				Run("send store " + handler);
				Assert.Equal(before - price, PlayerPrefs.GetInt("Total_Cash"));
			}
			Run("send store " + handler);
			Assert.Equal(cap, PlayerPrefs.GetInt(key));
			Assert.Equal(cap.ToString(), Text(Items + card + "/Badge/BadgeLabel"));
			Assert.True(On(Items + card + "/upgraded"));
		}
	}

	[Fact]
	public void A_full_cold_drink_row_shows_its_count_after_a_pack()
	{
		Open(0);
		Run("send store ToggleWidgetB");
		Assert.Equal("0", Text(Items + "Page_1/buy coldDrink/Badge/BadgeLabel"));
		// A paid pack 1 raises the cold drink count to 3 and the stove upgrade to 4, and the badge
		// shows 3 within 0.1 seconds.
		BillingService.PayNextPurchase();
		Run("send Engine inAppPackBuy1_saladBar");
		Run("wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt("frenchFryCount_saladBar"));
		Assert.Equal("3", Text(Items + "Page_1/buy coldDrink/Badge/BadgeLabel"));
		Assert.Equal(4, PlayerPrefs.GetInt("stoveUpgradeNo_saladBar"));
	}

	[Fact]
	public void Sauces_unlock_and_candies_unlock_then_add_stock()
	{
		Open(10000);
		Run("send store ToggleWidgetB", "send store buy_yellowSas", "send store buy_redSas", "send store buy_greenSas");
		Assert.True(PlayerPrefsX.GetBool("isSalad_Bought_saladBar") && PlayerPrefsX.GetBool("isNodle_Bought_saladBar") && PlayerPrefsX.GetBool("isNacho_Bought_saladBar"));
		// Trace: 10000 - 500 - 1700 - 2500 = 5300. The first cupcake buy unlocks it for 500 with
		// 17 in stock, and the second adds 9 for 99. Gujia and corn then cost 1500 and 3000,
		// leaving 201.
		Assert.Equal(10000 - 500 - 1700 - 2500, PlayerPrefs.GetInt("Total_Cash"));
		Run("send store buy_cupCake");
		Assert.True(PlayerPrefsX.GetBool("isCandy1_Bought_saladBar"));
		Assert.Equal(17, PlayerPrefs.GetInt("isCandy1_count_saladBar"));
		Assert.Equal(5300 - 500, PlayerPrefs.GetInt("Total_Cash"));
		Run("send store buy_cupCake");
		Assert.Equal(26, PlayerPrefs.GetInt("isCandy1_count_saladBar"));
		Assert.Equal(4800 - 99, PlayerPrefs.GetInt("Total_Cash"));
		Run("send store buy_gujia", "send store buy_corn");
		Assert.True(PlayerPrefsX.GetBool("isCandy2_Bought_saladBar") && PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"));
		Assert.Equal(4701 - 1500 - 3000, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void Combo_prompts_open_and_close()
	{
		Open(0);
		// showPack_prompts takes the pressed button's path as its argument.
		Run("send store showPack_prompts combo_buttons/pack3");
		Assert.True(On("comboPrompts/pack3") && On("comboPrompts/prompt_trans"));
		Run("send store newclosePrompt");
		Assert.False(On("comboPrompts/pack3") || On("comboPrompts/prompt_trans"));
	}

	[Fact]
	public void Bought_coins_and_packs_land_once()
	{
		Open(100);
		BillingService.PayNextPurchase();
		// The paid product 0 adds 1000 coins, and after two waits both the saved total and the
		// label show 1100.
		StoreManagerScript.buyProduct(0);
		Run("wait 0.1", "wait 0.1");
		Assert.Equal(1100, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("1100", Text("Total_cash"));
		BillingService.PayNextPurchase();
		Run("send Engine inAppPackBuy2_saladBar");
		BillingService.PayNextPurchase();
		Run("send Engine inAppPackBuy4");
		Run("wait 0.1");
		// Pack 4 grants 10000 of candy 3, unlocks it, and saves its bought flag and time. The
		// static pack flags are back to false once the purchase is handled.
		Assert.Equal(10000, PlayerPrefs.GetInt("isCandy3_count_saladBar"));
		Assert.True(PlayerPrefsX.GetBool("isCandy3_Bought_saladBar"));
		Assert.True(PlayerPrefsX.GetBool("isPack4Bought") && PlayerPrefs.HasKey("Pack4BuyingTime"));
		Assert.False(StoreManagerScript.isPack4Bought || StoreManagerScript.isPack2Bought_saladBar);
	}

	[Fact]
	public void Back_and_escape_go_to_the_level_screen_and_save()
	{
		Open(0);
		// Leaving the store by the back button or by escape returns to the level screen and saves
		// under BreakfastTest both times. The saved games are cleared in between so the second
		// check starts fresh.
		Run("send store backbtn");
		Assert.Equal("levelScreen_saladbar", Application.loadedLevelName);
		Assert.True(GooglePlay.savedGames.ContainsKey("BreakfastTest"));
		GooglePlay.savedGames.Clear();
		Run("send level_buy_panel storeBtn", "wait 0.1", "key escape", "wait 0.1");
		Assert.Equal("levelScreen_saladbar", Application.loadedLevelName);
		Assert.True(GooglePlay.savedGames.ContainsKey("BreakfastTest"));
	}
}
