/*
 * Drives the forth restaurant mode through Device's session. Each test opens the level screen or
 * starts a level, then sends commands, waits simulated seconds and checks PlayerPrefs, labels and
 * object tags. Store tests load levelScreen_forth before editing prefs so that its first-run
 * defaults are already written and do not replace the edited values. The tests cover the store,
 * the in-level candy shop, customers paying, the kitchen and the level clock, and Device's Dispose
 * fails any test that logged an error.
 */
using System.Linq;
using Billing;
using UnityEngine;
using Xunit;

public class ForthTests : Device
{
	/// <summary>
	/// Hierarchy path prefixes for the upgrade page and the item page of the store's scroll views,
	/// resolved by Obj through Host.Find.
	/// </summary>
	const string Up = "Panel_Upgrades/Scroll View/Container/";
	const string Items = "Panel_items/Scroll View/Container/";

	/// <summary>
	/// Loads the level screen first so its default level array exists, marks the 1-based level open
	/// (level 6 writes index 5), presses that level's button and asserts that gameplay loaded.
	/// </summary>
	void StartForth(int level)
	{
		Run("scene levelScreen_forth");
		int[] open = PlayerPrefsX.GetIntArray("Level_no_array_forth");
		open[level - 1] = 1;
		PlayerPrefsX.SetIntArray("Level_no_array_forth", open);
		Run("send levels level_btn level_" + level, "wait 0.1");
		Assert.Equal("forth_gameplay", Application.loadedLevelName);
	}

	/// <summary>
	/// A pot count saved before the first visit stays at 3, while missing keys get defaults: one
	/// tea machine, one plate and sixty zero stars. Level 2 is still locked, so its button leaves
	/// the scene unchanged, and level 1 starts and becomes the selected level.
	/// </summary>
	[Fact]
	public void Level_screen_writes_the_first_run_defaults_and_starts_only_open_levels()
	{
		PlayerPrefs.SetInt("potCount_forth", 3);
		Run("scene levelScreen_forth");
		Assert.Equal(3, PlayerPrefs.GetInt("potCount_forth"));
		Assert.Equal(1, PlayerPrefs.GetInt("tea_count_forth"));
		Assert.Equal(1, PlayerPrefs.GetInt("plateCount_forth"));
		Assert.Equal(new int[60], PlayerPrefsX.GetIntArray("Level_star_array_forth"));
		Run("send levels level_btn level_2");
		Assert.Equal("levelScreen_forth", Application.loadedLevelName);
		Run("send levels level_btn level_1");
		Assert.Equal("forth_gameplay", Application.loadedLevelName);
		Assert.Equal(1, level_forth.selected_level);
	}

	/// <summary>
	/// Five open levels and stars of 3 and 2 make the star label 5 (3+2). The food2 item shows no
	/// lock while the pizza machine still does. Tab C shows GooglePrice by index, so the third and
	/// sixth coin packs read entries 2 and 5.
	/// </summary>
	[Fact]
	public void Store_shows_coins_stars_and_level_locks_and_tabs_switch()
	{
		Run("scene levelScreen_forth");
		PlayerPrefsX.SetIntArray("Level_no_array_forth", Enumerable.Repeat(1, 5).Concat(new int[55]).ToArray());
		PlayerPrefsX.SetIntArray("Level_star_array_forth", new[] { 3, 2 }.Concat(new int[58]).ToArray());
		PlayerPrefs.SetInt("Total_Cash", 777);
		Run("scene store_forth");
		Assert.Equal("777", Text("Total_cash"));
		Assert.Equal("5", Text("Total_stars"));
		Assert.False(Obj(Items + "Page_2/buy food2/lock").activeSelf);
		Assert.True(Obj(Items + "Page_1/buy pizzaMachine/lock").activeSelf);
		Run("send store ToggleWidgetB");
		Assert.True(On("Panel_items") && !On("Panel_Upgrades"));
		Run("send store ToggleWidgetC");
		Assert.Equal(StoreManagerScript.GooglePrice[2], Text("inApp_coinbuy3/PriceTag/Price"));
		Assert.Equal(StoreManagerScript.GooglePrice[5], Text("inApp_coinbuy6/PriceTag/Price"));
	}

	/// <summary>
	/// With no coins, the first upgrade only raises the no-coin prompt, which is closed before cash
	/// is raised. Six presses then stop at upgrade 4 and mark the page-2 sprite upgraded. The cash
	/// check only requires that something was spent.
	/// </summary>
	[Fact]
	public void Store_upgrades_up_to_four_and_refuses_without_coins()
	{
		Run("scene levelScreen_forth");
		PlayerPrefs.SetInt("Total_Cash", 0);
		Run("scene store_forth", "send store upgrade_mainFood1");
		Assert.True(On("nocoin_prompt"));
		Run("send store nocoin_cancelBtn");
		PlayerPrefs.SetInt("Total_Cash", 1000000);
		for (int i = 0; i < 6; i++) Run("send store upgrade_mainFood1");
		Assert.Equal(4, PlayerPrefs.GetInt("food1UpgradeNo_forth"));
		Assert.True(On(Up + "Page_2/Sprite1/upgraded"));
		Assert.True(PlayerPrefs.GetInt("Total_Cash") < 1000000);
	}

	/// <summary>
	/// Each machine is tried five times, yet the counts stop at 3 pots, 4 plates, 2 tea machines
	/// and 3 pizza machines. Food2 and topping 1 become one-time flags. Cash is read just before
	/// two candy-1 buys, which add nine each (18) and cost 1250 together.
	/// </summary>
	[Fact]
	public void Store_sells_machines_by_count_toppings_once_and_candies_by_stock()
	{
		Run("scene levelScreen_forth");
		PlayerPrefs.SetInt("Total_Cash", 100000);
		Run("scene store_forth", "send store ToggleWidgetB");
		for (int i = 0; i < 5; i++) Run("send store buy_boiler", "send store buy_plate_new", "send store buy_drinkMachine", "send store buy_pizzaMachine");
		Assert.Equal(3, PlayerPrefs.GetInt("potCount_forth"));
		Assert.Equal(4, PlayerPrefs.GetInt("plateCount_forth"));
		Assert.Equal(2, PlayerPrefs.GetInt("tea_count_forth"));
		Assert.Equal(3, PlayerPrefs.GetInt("pizza_count_forth"));
		Run("send store buy_food2", "send store buy_mainTop1");
		Assert.True(PlayerPrefsX.GetBool("isfood2Bought_forth") && PlayerPrefsX.GetBool("isTopping1Bought_forth"));
		int cash = PlayerPrefs.GetInt("Total_Cash");
		Run("send store buy_rs1", "send store buy_rs1");
		Assert.Equal(18, PlayerPrefs.GetInt("isCandy1_count_forth"));
		Assert.Equal(cash - 1000 - 250, PlayerPrefs.GetInt("Total_Cash"));
	}

	/// <summary>
	/// The pack prompt opens from its button and closes with newclosePrompt. Each purchase is
	/// preceded by BillingService.PayNextPurchase, and its reward is checked after a 0.1 s wait.
	/// Pack 1 sets three pots, pack 2 sets 1000 of candy 2, and coin product 1 gives 2500 starting
	/// from 0. Escape returns to the level screen.
	/// </summary>
	[Fact]
	public void Store_combo_prompts_purchases_and_back()
	{
		Run("scene levelScreen_forth");
		PlayerPrefs.SetInt("Total_Cash", 0);
		Run("scene store_forth", "send store showPack_prompts combo_buttons/pack1");
		Assert.True(On("comboPrompts/pack1"));
		Run("send store newclosePrompt");
		Assert.False(On("comboPrompts/pack1"));
		BillingService.PayNextPurchase();
		Run("send Engine inAppPackBuy1_seaFood");
		Run("wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt("potCount_forth"));
		BillingService.PayNextPurchase();
		Run("send Engine inAppPackBuy2_seaFood");
		Run("wait 0.1");
		Assert.Equal(1000, PlayerPrefs.GetInt("isCandy2_count_forth"));
		BillingService.PayNextPurchase();
		StoreManagerScript.buyProduct(1);
		Run("wait 0.1");
		Assert.Equal(2500, PlayerPrefs.GetInt("Total_Cash"));
		Run("key escape", "wait 0.1");
		Assert.Equal("levelScreen_forth", Application.loadedLevelName);
	}

	/// <summary>
	/// Exactly 250 coins buy one candy-1 pack of nine and leave 0, so equal cash is accepted. Candy
	/// 2 is then refused, and its warning is gone after 0.5 s while timeScale is still 0. Closing
	/// the shop restores timeScale to 1.
	/// </summary>
	[Fact]
	public void Candy_shop_sells_at_exactly_its_price_and_the_warning_hides_while_open()
	{
		PlayerPrefs.SetInt("Total_Cash", 250);
		StartForth(1);
		Run("send candyShop openPuddingPrompt");
		Assert.Equal(0f, Time.timeScale);
		Run("send candyShop buyCandy1");
		Assert.Equal(0, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(9, PlayerPrefs.GetInt("isCandy1_count_forth"));
		Run("send candyShop buyCandy2");
		Assert.True(On("buy candy2/No_coinAnim"));
		Run("wait 0.5");
		Assert.False(On("buy candy2/No_coinAnim"));
		Run("send candyShop cross_btn");
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Level 6 starts with the manager's customer count, zero cash, the minute with a leading "0"
	/// (3 shows as "03") and the 1000 first-run coins. Only star2 is on. After 8 s the first
	/// customer has 1 to 3 items tagged order, and seat customer3_1 is tagged filled.
	/// </summary>
	[Fact]
	public void Level_starts_with_its_labels_and_customers_arrive_with_orders()
	{
		StartForth(6);
		Assert.Equal(manager.totalCustomers.ToString(), Text("remaingCustomer"));
		Assert.Equal("0", Text("current_cash"));
		Assert.Equal("0" + manager.levelTimeMint, Text("mint"));
		Assert.Equal("1000", Text("cash_img_total/total_cash"));
		Assert.True(On("BarFill/star2") && !On("BarFill/star1") && !On("BarFill/star3"));
		Run("wait 8");
		Assert.NotNull(Obj("customer_1"));
		Assert.InRange(Obj("customer_1/order").transform.Cast<Transform>().Count(t => t.tag == "order"), 1, 3);
		Assert.Equal("filled", Obj("level_1/customer3_1").tag);
	}

	/// <summary>
	/// The coin equals the sum of itemPRICES(name, 0) over the served items. Setting
	/// levelMaximumMoney to that amount lets one coin light the third-star marker. Clicking the
	/// coin tags the seat empty, and 4 s later both the level cash and Total_Cash (1000 + amount)
	/// include it.
	/// </summary>
	[Fact]
	public void Served_customer_pays_and_its_coin_adds_to_the_level_and_lights_stars()
	{
		StartForth(1);
		Run("wait 8");
		GameObject c = Obj("customer_1");
		int amount = ServeAll(c);
		Assert.Equal(c.transform.Find("order").Cast<Transform>().Where(t => t.tag == "ordered")
			.Sum(t => Script<itemPrices_forth>("levelLoader").itemPRICES(t.name, 0)), amount);
		manager.levelMaximumMoney = amount;
		Run("click 1");
		Assert.Equal("empty", Obj("level_1/customer3_1").tag);
		Run("wait 4");
		Assert.Equal(amount.ToString(), Text("current_cash"));
		Assert.Equal(1000 + amount, PlayerPrefs.GetInt("Total_Cash"));
		Assert.True(On("BarFill/star1/str3/str3"));
	}

	/// <summary>
	/// A second cash-tagged object named 2 exists when time runs out, yet the level cash is still
	/// just the tapped coin's amount, paid once.
	/// </summary>
	[Fact]
	public void A_forth_coin_tapped_just_before_time_out_is_paid_once()
	{
		StartForth(1);
		Run("wait 8");
		GameObject c = Obj("customer_1");
		int amount = ServeAll(c);
		manager.levelMaximumMoney = amount;
		Run("click 1");
		GameObject otherCoin = new GameObject("2") { tag = "cash" };
		manager.isTimeOut = true;
		Run("wait 2");
		Assert.Equal(amount, onCashClick_forth.currentCashAmount);
	}

	/// <summary>
	/// The level data is edited before customers load, so the first customer orders one item,
	/// itemsArray[0] = 21, found as order/candy1. Only that candy is served, patience is set to 60
	/// and time-out is forced. 30 s later the level cash is 8.
	/// </summary>
	[Fact]
	public void A_forth_customer_served_only_a_candy_pays_for_it_once_at_time_out()
	{
		StartForth(1);
		DataEntry_forth data = Script<DataEntry_forth>("levelLoader");
		data.custOrderNO[0] = 1;
		data.itemsArray[0] = 21;
		Run("wait 8");
		GameObject c = Obj("customer_1");
		c.transform.Find("order/candy1").tag = "ordered";
		c.GetComponent<customers_forth>().currentTym = 60;
		manager.isTimeOut = true;
		Run("wait 30");
		Assert.Equal(8, onCashClick_forth.currentCashAmount);
	}

	/// <summary>
	/// Each station is clicked twice, but only pot1, plate1 and juice1 appear, and food2 stays off.
	/// The candy indicator shows candy_none because no candy was bought.
	/// </summary>
	[Fact]
	public void Kitchen_fills_the_owned_pots_plates_and_machines()
	{
		StartForth(1);
		Run("click foods/food1", "click foods/food1", "click plateStack", "click plateStack", "click tea_place1", "click tea_place2");
		Assert.Equal("filled", Obj("boilingPot/pot1").tag);
		Assert.Equal("empty", Obj("boilingPot/pot2").tag);
		Assert.Equal("filled", Obj("Plates_Parent/plate1").tag);
		Assert.Equal("empty", Obj("Plates_Parent/plate2").tag);
		Assert.NotNull(Obj("level_1/juice1"));
		Assert.Null(Obj("level_1/juice2"));
		Assert.True(On("level_1/foods/food1") && !On("level_1/foods/food2"));
		Assert.Equal("candy_none", Script<SpriteRenderer>("candyStatus").sprite.name);
	}

	/// <summary>
	/// After 40 s with no serving the seconds label reads 00 and loadLevels_forth counts the level
	/// as complete.
	/// </summary>
	[Fact]
	public void The_clock_runs_out_and_ends_the_level()
	{
		StartForth(1);
		Run("wait 40");
		Assert.Equal("00", Text("sec"));
		Assert.True(loadLevels_forth.isLevelComplete);
	}
}
