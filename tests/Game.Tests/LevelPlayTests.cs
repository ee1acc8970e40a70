/*
 * Plays the salad bar gameplay scene step by step and checks its clock, customers, payments, level
 * end and menu buttons. Each test starts a level, then advances simulated time or sends messages
 * with Run, and reads on-screen labels, object states and saved PlayerPrefs. Several tests set
 * static fields on the game scripts or on manager directly to force a state such as time out or
 * all customers done, instead of playing up to it. The cash checks count up from a Total_Cash of
 * 1000.
 */
using System.Linq;
using Billing;
using UnityEngine;
using Xunit;

public class LevelPlayTests : Device
{
	[Fact]
	public void Level_start_shows_the_hud_and_the_clock_runs_out()
	{
		StartLevel(2);
		// Level 2 opens with six customers to serve, no cash and one minute on the clock.
		Assert.Equal("6", Text("remaingCustomer"));
		Assert.Equal("0", Text("current_cash"));
		Assert.Equal("01", Text("mint"));
		Assert.Equal(150, manager.levelMaximumMoney);
		// The target of 75 is half the level's maximum of 150.
		Assert.Equal(75, manager.levelTarget);
		Assert.True(On("BarFill/star1"));
		Assert.False(On("prompt_level4"));
		// Just over one second moves the clock from 01:00 to 00:59. Sixty more seconds run it to
		// zero with no cash earned, so the failed window opens with the level's number and its
		// target.
		Run("wait 1.05");
		Assert.Equal("00", Text("mint"));
		Assert.Equal("59", Text("sec"));
		Run("wait 60");
		Assert.Equal("00", Text("sec"));
		Assert.True(On("Window-Failed"));
		Assert.Equal("Level 2", Text("Window-Failed/prompt/level_no"));
		Assert.Equal("75", Text("Window-Failed/prompt/TargetValue"));
		Assert.False(On("level_1"));
	}

	[Fact]
	public void Clock_holds_while_the_store_or_the_tutorial_holds_it()
	{
		StartLevel(1, tutorial: true);
		Run("wait 3");
		// With the tutorial flag set, three seconds of waiting leave the clock at 04:59.
		Assert.Equal("04", Text("mint"));
		Assert.Equal("59", Text("sec"));
		// An open store holds the clock even after the tutorial flag is cleared. Three more
		// seconds leave it at 59, and two seconds after the store closes it shows 57.
		loadLevels_saladBar.isStoreOpenInGamePlay = true;
		PlayerPrefsX.SetBool("isTutorialActive", false);
		Run("wait 3");
		Assert.Equal("59", Text("sec"));
		loadLevels_saladBar.isStoreOpenInGamePlay = false;
		Run("wait 2");
		Assert.Equal("57", Text("sec"));
	}

	[Fact]
	public void Levels_add_bought_time_and_plan_every_customer_an_order()
	{
		PlayerPrefs.SetInt("AddTimer", 60);
		StartLevel(54);
		DataEntry_saladBar data = Script<DataEntry_saladBar>("levelLoader");
		// The 60 bought seconds are added to level 54's clock, which then shows six minutes.
		Assert.Equal("06", Text("mint"));
		Assert.Equal(58, manager.levelTimeSec);
		Assert.Equal(35, data.custOrderNO.Count);
		// Each custOrderNO entry is one less than that customer's item count, so adding one per
		// entry gives the total items planned. That is 104 for the 35 customers here, matching
		// itemsArray, and 52 for level 26.
		Assert.Equal(104, data.custOrderNO.Sum(n => n + 1));
		Assert.Equal(104, data.itemsArray.Count);
		StartLevel(26);
		data = Script<DataEntry_saladBar>("levelLoader");
		Assert.Equal(52, data.custOrderNO.Sum(n => n + 1));
		Assert.Equal(52, data.itemsArray.Count);
	}

	[Fact]
	public void Customers_take_the_seats_the_level_allows_and_order_from_its_queue()
	{
		StartLevel(6);
		Run("wait 21");
		// After 21 seconds level 6 has seated three customers and no fourth, and ten are still to
		// come.
		Assert.NotNull(Obj("customer_3"));
		Assert.Null(Obj("customer_4"));
		foreach (string c in new[] { "customer_1", "customer_2", "customer_3" })
		{
			// Counts the children of the customer's order object that are tagged order, which are
			// the items still to serve.
			int items = Obj(c + "/order").transform.Cast<Transform>().Count(t => t.tag == "order");
			Assert.InRange(items, 1, 3);
		}
		Assert.Equal("10", Text("remaingCustomer"));
	}

	[Fact]
	public void Two_seats_filled_in_one_frame_both_get_a_customer()
	{
		StartLevel(46);
		customer_generator_saladBar generator = Script<customer_generator_saladBar>("customers_generate");
		// The regular generator coroutine is stopped so only the two seat coroutines below add
		// customers. They start two seconds apart, and 5.1 seconds after the second one both seats
		// must hold a customer.
		generator.StopCoroutine("generate_customer");
		customer_generator_saladBar.characterImgNo = 10;
		generator.StartCoroutine("generate_customer3");
		Run("wait 2");
		generator.StartCoroutine("generate_customer4");
		Run("wait 5.1");
		Assert.NotNull(Obj("customer_3"));
		Assert.NotNull(Obj("customer_4"));
	}

	[Fact]
	public void Patience_runs_out_with_sadder_faces_and_voices_and_the_customer_leaves_unpaid()
	{
		StartLevel(2);
		GameObject c = FirstCustomer();
		// The face moves from happy to normal after 15 seconds and to sad after 29. Over that time
		// the customer's audio source plays hello, waiting and angry in that order.
		Assert.True(On("customer_1/body/customerImg_happy"));
		Run("wait 15");
		Assert.True(On("customer_1/body/customerImg_normal"));
		Run("wait 14");
		Assert.True(On("customer_1/body/customerImg_sad"));
		Assert.Equal(new[] { "hello", "waiting", "angry" }, c.GetComponent<AudioSource>().played.Select(a => a.name));
		Run("wait 2");
		// Two seconds after the sad face the customer gives up: the seat tag returns to empty and
		// the left count rises to one.
		Assert.Equal("empty", Obj("level_1/customer1").tag);
		Assert.Equal(1, PlayerPrefs.GetInt("customer_leftCount"));
		Run("wait 2");
		// Unity's overloaded == reports a destroyed object as null. No coin named 1 is left,
		// because nothing was paid.
		Assert.True(c == null);
		Assert.Null(Obj("1"));
	}

	[Fact]
	public void Served_customer_pays_at_the_band_of_its_patience()
	{
		PlayerPrefs.SetInt("rotiUpgradeNo_saladBar", 2);
		StartLevel(2);
		GameObject c = FirstCustomer();
		// A patience of 70 is expected to fall in band 1, so each served item pays its band 1
		// price plus 15.
		c.GetComponent<customers_saladBar>().currentTym = 70;
		int amount = ServeAll(c);
		Assert.Equal(c.transform.Find("order").Cast<Transform>().Where(t => t.tag == "ordered")
			.Sum(t => 15 + Script<itemPrices_saladBar>("levelLoader").itemPRICES(t.name, 1)), amount);
		// A served seat stays tagged customerDone until its coin is taken.
		Assert.Equal("customerDone", Obj("level_1/customer1").tag);
		// With the roti upgrade level saved as 2, itemPRICES for roti at band 1 is expected to be
		// 10 + 2 - 2, that is 10.
		Assert.Equal(10 + 2 - 2, Script<itemPrices_saladBar>("levelLoader").itemPRICES("roti", 1));
	}

	[Fact]
	public void Tapping_the_coin_adds_it_to_the_level_and_frees_the_seat()
	{
		StartLevel(2);
		GameObject c = FirstCustomer();
		int amount = ServeAll(c);
		// Object 1 is the coin left at seat 1. One tap adds it to the level cash and to
		// Total_Cash, and frees the seat.
		Run("click 1", "wait 1");
		Assert.Equal(amount.ToString(), Text("current_cash"));
		Assert.Equal(1000 + amount, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("empty", Obj("level_1/customer1").tag);
		// The bar fill is cash over the level maximum of 150, compared to two decimal places; for
		// example, 30 coins give 0.2.
		Assert.Equal((float)amount / 150, Script<UI2DSprite>("BarFill").fillAmount, 2);
	}

	[Fact]
	public void Coins_left_at_time_out_are_collected_once()
	{
		StartLevel(2);
		GameObject c = FirstCustomer();
		int amount = ServeAll(c);
		// 58 seconds carry level 2 past time out with the coin still untaken. The coin is
		// collected then and is counted once in both totals.
		Run("wait 58");
		Assert.Equal(amount, onCashClick_saladBar.currentCashAmount);
		Assert.Equal(1000 + amount, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void A_customer_partly_served_is_paid_at_time_out()
	{
		StartLevel(20);
		GameObject c = FirstCustomer();
		Transform[] order = c.transform.Find("order").Cast<Transform>().Where(t => t.tag == "order").ToArray();
		Assert.True(order.Length > 1);
		// Marking one of several items as ordered and then forcing time out pays for that item
		// alone, at its band 0 price plus 15.
		order[0].tag = "ordered";
		manager.isTimeOut = true;
		Run("wait 2");
		Assert.Equal(15 + Script<itemPrices_saladBar>("levelLoader").itemPRICES(order[0].name, 0), onCashClick_saladBar.currentCashAmount);
	}

	[Fact]
	public void A_customer_still_walking_in_at_time_out_is_not_counted_served()
	{
		StartLevel(2);
		while (Obj("customer_1") == null) Run("wait 0.05");
		Assert.False(On("customer_1/order"));
		int served = customers_saladBar.customerServed;
		manager.isTimeOut = true;
		Run("wait 0.1");
		// Time out must not add this customer to the served count.
		Assert.Equal(served, customers_saladBar.customerServed);
	}

	[Fact]
	public void A_coin_tapped_just_before_time_out_is_paid_once()
	{
		StartLevel(2);
		GameObject c = FirstCustomer();
		int amount = ServeAll(c);
		// With the bar empty and the maximum equal to this coin, the one tap fills the bar. A
		// second cash-tagged object named 2 exists when time out is forced, and both totals must
		// still hold the tapped amount only once.
		Script<UI2DSprite>("BarFill").fillAmount = 0;
		manager.levelMaximumMoney = amount;
		Run("click 1");
		GameObject otherCoin = new GameObject("2") { tag = "cash" };
		manager.isTimeOut = true;
		Run("wait 2");
		Assert.Equal(amount, onCashClick_saladBar.currentCashAmount);
		Assert.Equal(1000 + amount, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void Reaching_the_target_completes_the_level_with_stars_bonuses_and_a_save()
	{
		PlayerPrefs.SetInt("AddMultiplier", 2);
		StartLevel(2);
		// Cash of 120 is set directly rather than by taps, so Total_Cash has not risen before the
		// level completes.
		onCashClick_saladBar.currentCashAmount = 120;
		Script<UI2DSprite>("BarFill").fillAmount = 0.8f;
		customer_generator_saladBar.allCustomersDone = true;
		Run("wait 2");
		Assert.True(On("Window-Completed"));
		Assert.Equal("2", Text("Window-Completed/prompt/level_no"));
		// The score of 240 is 120 times the bought multiplier of 2. Total_Cash rises by 120, the
		// score less the cash already set, and the leaderboard gets the unmultiplied 120.
		Assert.Equal("240", Text("Window-Completed/prompt/YourscoreValue"));
		Assert.True(On("Window-Completed/prompt/star2") && !On("Window-Completed/prompt/star3"));
		// Star array index 1 holds level 2's two stars, and level_no index 2 marks level 3 as
		// open.
		Assert.Equal(2, PlayerPrefsX.GetIntArray("Level_star_arraySaladBar")[1]);
		Assert.Equal(1, PlayerPrefsX.GetIntArray("Level_no_arraySaladBar")[2]);
		Assert.Equal(1120, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(120, GooglePlay.scores.Single().Value);
		// Completing the level also saves the game under BreakfastTest.
		Assert.True(GooglePlay.savedGames.ContainsKey("BreakfastTest"));
	}

	[Fact]
	public void Pack_four_bought_today_quadruples_the_shown_score()
	{
		PlayerPrefsX.SetBool("isPack4Bought", true);
		PlayerPrefs.SetString("Pack4BuyingTime", System.DateTime.Now.ToBinary().ToString());
		StartLevel(2);
		onCashClick_saladBar.currentCashAmount = 100;
		customer_generator_saladBar.allCustomersDone = true;
		Run("wait 2");
		// A pack 4 bought today makes 100 show as 400. Total_Cash rises by 300, the score less the
		// 100 already set.
		Assert.Equal("400", Text("Window-Completed/prompt/YourscoreValue"));
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void Next_reload_and_home_buttons_leave_the_level()
	{
		StartLevel(3);
		onCashClick_saladBar.currentCashAmount = 150;
		customer_generator_saladBar.allCustomersDone = true;
		// Level 3 is completed with full cash. Next is blocked by the level 4 prompt until
		// isSalad_Bought_saladBar is set; after that it selects level 4, and reload keeps that
		// selection.
		Run("wait 2", "send levelLoader nextBtn", "wait 0.1");
		Assert.True(On("prompt_level4"));
		PlayerPrefsX.SetBool("isSalad_Bought_saladBar", true);
		Run("send levelLoader nextBtn", "wait 0.1");
		Assert.Equal(4, level_saladBar.selected_level);
		Run("send levelLoader reloadBtn", "wait 0.6");
		Assert.Equal(4, level_saladBar.selected_level);
		Assert.True(On("levelLoader"));
		Run("send levelLoader homeBtn", "wait 0.5");
		Assert.Equal("levelScreen_saladbar", Application.loadedLevelName);
	}

	[Fact]
	public void Pause_stops_time_and_resume_restarts_it()
	{
		StartLevel(2);
		Run("send pause_btn OnBtnClick", "wait 0.05");
		// The pressed pause button grows to 1.04 and is back at 1 by 0.2 seconds.
		Assert.Equal(1.04f, Obj("pause_btn").transform.localScale.y, 3);
		Run("wait 0.15");
		Assert.Equal(1f, Obj("pause_btn").transform.localScale.y, 3);
		Run("send levelLoader pause_btn", "wait 0.6");
		Assert.True(On("Window-Paused"));
		Assert.Equal("Level 2", Text("Window-Paused/prompt/level_no"));
		// With timeScale at 0, the clock label does not change over two seconds.
		Assert.Equal(0f, Time.timeScale);
		string sec = Text("sec");
		Run("wait 2");
		Assert.Equal(sec, Text("sec"));
		Run("send levelLoader resume_btn", "wait 0.2");
		Assert.False(On("Window-Paused"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void In_game_coin_packs_are_unpaid_and_bought_coins_land_once()
	{
		StartLevel(2);
		// In-game coin packs are recorded as unpaid unless PayNextPurchase comes first. The paid
		// pack 1 leaves Total_Cash at 2000 and ActualCash back at 0.
		Run("send levelLoader inAppCoinBuy3");
		Assert.Equal("coins_3 unpaid", BillingService.purchases.Single());
		BillingService.PayNextPurchase();
		Run("send levelLoader inAppCoinBuy1", "wait 0.2");
		Assert.Equal(2000, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("ActualCash"));
		Run("send levelLoader store_btn", "wait 0.1");
		Assert.Equal("store_saladBar", Application.loadedLevelName);
	}
}
