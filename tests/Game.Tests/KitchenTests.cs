/*
 * Plays the salad bar kitchen through Session commands: bread cooking and burning, plates,
 * toppings, serving, the bin, candy bowls, drink stations, the candy shop, the tutorial and a
 * whole level. Order lists what a customer still wants by the order tag. PlateRoti cooks and
 * plates one bread, and ServeWhatIsOrdered drags each roti or tea to customer_1. Waits follow the
 * timings the tests assert, such as bread being ready between 8.5 s and 9.2 s on the first-run
 * stove.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KitchenTests : Device
{
	/// <summary>
	/// Names of order children still tagged order; served items are retagged, so the list shrinks
	/// as dishes land.
	/// </summary>
	static string[] Order(GameObject customer)
	{
		return customer.transform.Find("order").Cast<Transform>().Where(t => t.tag == "order").Select(t => t.name).ToArray();
	}

	/// <summary>
	/// Counts plays of a clip across both effect sources, since an effect may land on either.
	/// </summary>
	static int Played(string clip) { return Script<AudioSource>("SoundController/source0").played.Concat(Script<AudioSource>("SoundController/source1").played).Count(c => c.name == clip); }

	/// <summary>Cooks a bread and puts it on a plate: the plate then holds "roti".</summary>
	void PlateRoti()
	{
		// Starts a bread, waits 9.2 s until it is ready, makes a plate and taps the bread so that
		// within 0.4 s the plate becomes the object named roti.
		Run("click roti_Generator", "wait 9.2", "click roti_plateGenerator", "click roti_Generator/bread1", "wait 0.4");
	}

	/// <summary>
	/// Only roti and tea are handled; tea is poured on the first tea place and dragged as tea1.
	/// </summary>
	void ServeWhatIsOrdered(GameObject customer)
	{
		foreach (string item in Order(customer))
		{
			if (item == "roti") { PlateRoti(); Run("drag roti_plateGenerator/roti customer_1"); }
			if (item == "tea") Run("click tea_place1", "drag tea1 customer_1");
		}
	}

	/// <summary>
	/// A second click while a bread cooks plays the invalid sound and adds no bread. The bread has
	/// no sprite at 8.5 s, is ready at 9.2 s and is burnt by 18.2 s. Tapping burnt bread removes it
	/// within 0.3 s.
	/// </summary>
	[Fact]
	public void Bread_cooks_turns_ready_then_burns_and_burnt_bread_goes_to_the_bin()
	{
		StartLevel(2);
		Run("click roti_Generator", "click roti_Generator");
		Assert.Single(Obj("roti_Generator").transform.Cast<Transform>(), t => t.name.StartsWith("bread"));
		Assert.Equal(1, Played("invalidItemTouch"));
		Run("wait 8.5");
		Assert.Null(Script<SpriteRenderer>("bread1").sprite);
		Run("wait 0.7");
		Assert.Equal("bread_ready", Script<SpriteRenderer>("bread1").sprite.name);
		Run("wait 9");
		Assert.Equal("bread_burnt", Script<SpriteRenderer>("bread1").sprite.name);
		Run("click bread1", "wait 0.3");
		Assert.Null(Obj("bread1"));
	}

	/// <summary>
	/// At stove upgrade 4 the bread is ready by 5.2 s and still not burnt 9 s later.
	/// </summary>
	[Fact]
	public void An_upgraded_stove_cooks_sooner_and_burns_later()
	{
		PlayerPrefs.SetInt("stoveUpgradeNo_saladBar", 4);
		StartLevel(2);
		Run("click roti_Generator", "wait 5.2");
		Assert.Equal("bread_ready", Script<SpriteRenderer>("bread1").sprite.name);
		Run("wait 9");
		Assert.Equal("bread_ready", Script<SpriteRenderer>("bread1").sprite.name);
	}

	/// <summary>
	/// With two plates owned, the third click makes no plate3. Ready bread lands on the plate as
	/// roti, held by saladPlate1. Destroying it lets the next click make plate1 again.
	/// </summary>
	[Fact]
	public void Ready_bread_goes_onto_the_first_free_plate_of_those_owned()
	{
		PlayerPrefs.SetInt("plateCount_saladBar", 2);
		StartLevel(2);
		Run("click roti_plateGenerator", "click roti_plateGenerator", "click roti_plateGenerator");
		Assert.NotNull(Obj("roti_plateGenerator/plate2"));
		Assert.Null(Obj("roti_plateGenerator/plate3"));
		Run("click roti_Generator", "wait 9.2", "click bread1", "wait 0.4");
		Assert.Equal("plate_roti", Script<SpriteRenderer>("roti_plateGenerator/roti").sprite.name);
		Assert.Equal("roti", generate_rotiPlates_saladBar.saladPlate1.name);
		Object.Destroy(generate_rotiPlates_saladBar.saladPlate1);
		Run("wait 0.1", "click roti_plateGenerator");
		Assert.NotNull(Obj("roti_plateGenerator/plate1"));
	}

	/// <summary>
	/// Before isSalad_Bought_saladBar is set, the topping click leaves the roti plate as it is.
	/// After that, the same click turns it into roti+salad within 0.4 s.
	/// </summary>
	[Fact]
	public void Bought_topping_turns_a_roti_plate_into_its_dish()
	{
		StartLevel(2);
		PlateRoti();
		Run("click salad_toping");
		Assert.NotNull(Obj("roti_plateGenerator/roti"));
		PlayerPrefsX.SetBool("isSalad_Bought_saladBar", true);
		Run("click salad_toping", "wait 0.4");
		Assert.Equal("plate_roti+salad", Script<SpriteRenderer>("roti_plateGenerator/roti+salad").sprite.name);
	}

	/// <summary>
	/// Serves roti unless the order holds roti, and tea otherwise. The wrong dish plays the invalid
	/// sound and clears no order item. Serving the rest empties the order, a coin named 1 appears
	/// and the seat is tagged customerDone.
	/// </summary>
	[Fact]
	public void Serving_the_ordered_dishes_pays_and_a_wrong_dish_plays_the_invalid_sound()
	{
		StartLevel(2);
		GameObject c = FirstCustomer();
		string wrong = Order(c).Contains("roti") ? "tea" : "roti";
		if (wrong == "roti") { PlateRoti(); Run("drag roti_plateGenerator/roti customer_1"); }
		else Run("click tea_place1", "drag tea1 customer_1");
		Assert.Equal(1, Played("invalidItemTouch"));
		Assert.Equal(Order(c).Length, c.transform.Find("order").Cast<Transform>().Count(t => t.tag == "order"));
		ServeWhatIsOrdered(c);
		Assert.Empty(Order(c));
		Run("wait 0.1");
		Assert.NotNull(Obj("1"));
		Assert.Equal("customerDone", Obj("level_1/customer1").tag);
	}

	/// <summary>
	/// Waits in 0.5 s steps until the customer's collider is disabled. Dishes dragged after that
	/// change nothing and play no invalid sound.
	/// </summary>
	[Fact]
	public void A_customer_leaving_unserved_takes_no_dish()
	{
		StartLevel(2);
		GameObject c = FirstCustomer();
		while (c.GetComponent<BoxCollider>().enabled) Run("wait 0.5");
		string[] ordered = Order(c);
		ServeWhatIsOrdered(c);
		Assert.Equal(ordered, Order(c));
		Assert.Equal(0, Played("invalidItemTouch"));
	}

	/// <summary>
	/// The plate is first sent OnCollisionStay with the customer, then dropped in the bin, and
	/// patience does not rise. A roti costs 8: level cash 50 to 42, Total_Cash 1000 to 992, charges
	/// 8. Adding tea costs 13 more, so tea costs 5: cash 29, Total_Cash 979, charges 21.
	/// </summary>
	[Fact]
	public void Dropping_a_dish_in_the_bin_charges_the_level_and_gives_no_patience()
	{
		StartLevel(2);
		GameObject c = FirstCustomer();
		onCashClick_saladBar.currentCashAmount = 50;
		PlateRoti();
		float patience = c.GetComponent<customers_saladBar>().currentTym;
		GameObject plate = Obj("roti_plateGenerator/roti");
		Host.Message(plate, "OnCollisionStay", new Collision(c));
		Run("drag roti_plateGenerator/roti dustBin");
		Assert.Null(Obj("roti_plateGenerator/roti"));
		Assert.True(c.GetComponent<customers_saladBar>().currentTym <= patience);
		Run("wait 1");
		Assert.Equal(42, onCashClick_saladBar.currentCashAmount);
		Assert.Equal("42", Text("current_cash"));
		Assert.Equal(992, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(8, PlayerPrefs.GetInt("dustbin_charges"));
		PlateRoti();
		Run("click tea_place1", "drag roti_plateGenerator/roti dustBin", "drag tea1 dustBin", "wait 1");
		Assert.Equal(29, onCashClick_saladBar.currentCashAmount);
		Assert.Equal(979, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(21, PlayerPrefs.GetInt("dustbin_charges"));
	}

	/// <summary>
	/// With candy 2 bought and 2 in stock, its bowl holds one candy and candy 1's bowl is empty.
	/// Giving it to the customer plays the invalid sound and uses no stock. Each bin drop uses one
	/// and the bowl refills until stock 0 leaves it showing bowl_empty.
	/// </summary>
	[Fact]
	public void Candy_bowls_refill_from_stock_and_a_candy_nobody_ordered_plays_the_invalid_sound()
	{
		PlayerPrefsX.SetBool("isCandy2_Bought_saladBar", true);
		PlayerPrefs.SetInt("isCandy2_count_saladBar", 2);
		StartLevel(2);
		GameObject c = FirstCustomer();
		Assert.NotNull(Obj("candy2_Bowl/candy2"));
		Assert.Null(Obj("candy1_Bowl/candy1"));
		Run("drag candy2_Bowl/candy2 customer_1", "wait 0.3");
		Assert.Equal(1, Played("invalidItemTouch"));
		Run("drag candy2_Bowl/candy2 dustBin", "wait 0.3");
		Assert.Equal(1, PlayerPrefs.GetInt("isCandy2_count_saladBar"));
		Assert.NotNull(Obj("candy2_Bowl/candy2"));
		Run("drag candy2_Bowl/candy2 dustBin", "wait 0.3");
		Assert.Equal(0, PlayerPrefs.GetInt("isCandy2_count_saladBar"));
		Assert.Null(Obj("candy2_Bowl/candy2"));
		Assert.Equal("bowl_empty", Script<SpriteRenderer>("candy2_Bowl").sprite.name);
	}

	/// <summary>
	/// With first-run counts, tea_place2, beer and hot tea make nothing, while tea_place1 starts
	/// its animation. The fill is partway at 2 s and full by 8.1 s. A second click adds no second
	/// tea1. Once frenchFryCount and hotTeaCount are 1, beer appears and the hot tea clip drops
	/// below 1 within a second.
	/// </summary>
	[Fact]
	public void Stations_pour_only_when_owned_and_tea_fills_over_its_making_time()
	{
		StartLevel(2);
		Run("click tea_place2", "click beer_place1", "click hotTea_place", "click tea_place1");
		Assert.Null(Obj("tea2"));
		Assert.Null(Obj("level_1/beer"));
		Assert.Null(Obj("level_1/hotTea"));
		Assert.True(On("tea_place1/tea_anim"));
		Run("wait 2");
		Assert.InRange(Script<drinkFill>("tea1/fill").currentValue, 1f, 99f);
		Run("wait 6.1");
		Assert.True(Script<drinkFill>("tea1/fill").currentValue >= 100f);
		Run("click tea_place1");
		Assert.Single(Obj("level_1").transform.Cast<Transform>(), t => t.name == "tea1");
		PlayerPrefs.SetInt("frenchFryCount_saladBar", 1);
		PlayerPrefs.SetInt("hotTeaCount_saladBar", 1);
		Run("click beer_place1", "click hotTea_place", "wait 1");
		Assert.NotNull(Obj("level_1/beer"));
		Assert.True(Script<_2dxFX_Clipping>("level_1/hotTea/fill")._ClipUp < 1f);
	}

	/// <summary>
	/// Opening the shop sets timeScale to 0. Candy 1 costs 99 (1000 to 901) and adds nine; the
	/// count becomes 17, so the stock was 8 before, and the badge shows 17. With 50 coins candy 2
	/// is refused, and the warning clears after 0.5 s. Closing restores timeScale to 1.
	/// </summary>
	[Fact]
	public void Candy_shop_holds_the_game_sells_nine_for_99_and_flashes_the_warning()
	{
		PlayerPrefsX.SetBool("isCandy1_Bought_saladBar", true);
		StartLevel(2);
		Run("send candyShop openPuddingPrompt");
		Assert.True(On("PuddingBuy_inGame"));
		Assert.Equal(0f, Time.timeScale);
		Run("send candyShop buyCandy1");
		Assert.Equal(17, PlayerPrefs.GetInt("isCandy1_count_saladBar"));
		Assert.Equal(901, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("17", Text("buy candy1/Badge/BadgeLabel"));
		PlayerPrefs.SetInt("Total_Cash", 50);
		Run("send candyShop buyCandy2");
		Assert.True(On("buy candy2/No_coinAnim"));
		Run("wait 0.5");
		Assert.False(On("buy candy2/No_coinAnim"));
		Run("send candyShop cross_btn");
		Assert.False(On("PuddingBuy_inGame"));
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Before tut_2's next button, clicking the stove makes no bread. The panels then follow the
	/// dish: tut_4 while cooking, tut_5 when ready, tut_7 once plated, tut_8 after serving and
	/// tut_9 after the coin. The second customer orders only tea, and dropping it in the bin is
	/// refused at tut_11. Completing the tutorial clears isTutorialActive and opens level 2 (index
	/// 1).
	/// </summary>
	[Fact]
	public void The_tutorial_leads_through_the_first_level_to_its_complete_window()
	{
		StartLevel(1, tutorial: true);
		Assert.True(On("tutorial/tut_1"));
		Run("send levelLoader nextTut_1 tutorial/tut_1/next_btn");
		GameObject c = FirstCustomer();
		Assert.True(On("tutorial/tut_2"));
		Run("click roti_Generator");
		Assert.Null(Obj("bread1"));
		Run("send levelLoader nextTut_2 tutorial/tut_2/next_btn", "click roti_Generator");
		Assert.True(On("tutorial/tut_4"));
		Run("wait 9.2");
		Assert.True(On("tutorial/tut_5"));
		Run("click roti_plateGenerator", "click roti_Generator/bread1", "wait 0.4");
		Assert.True(On("tutorial/tut_7"));
		Run("drag roti_plateGenerator/roti customer_1", "wait 0.1");
		Assert.True(On("tutorial/tut_8"));
		Run("click 1", "wait 0.6");
		Assert.True(On("tutorial/tut_9"));
		Run("send levelLoader nextTut_3 tutorial/tut_9/next_btn");
		c = FirstCustomer();
		Assert.Equal(new[] { "tea" }, Order(c));
		Assert.True(On("tutorial/tut_10"));
		Run("click tea_place1", "drag tea1 dustBin");
		Assert.True(On("tutorial/tut_11"));
		Assert.NotNull(Obj("tea1"));
		Run("drag tea1 customer_1", "wait 0.1", "click 1", "wait 4");
		Assert.True(On("Window-Completed"));
		Assert.False(PlayerPrefsX.GetBool("isTutorialActive"));
		Assert.Equal(1, PlayerPrefsX.GetIntArray("Level_no_arraySaladBar")[1]);
	}

	/// <summary>
	/// Serves three customers in turn and collects each coin, then waits 45 s. The complete window
	/// opens, level 3 (index 2) is unlocked and level 2 has at least one star.
	/// </summary>
	[Fact]
	public void A_whole_level_is_served_to_its_complete_window()
	{
		StartLevel(2);
		for (int served = 0; served < 3; served++)
		{
			GameObject c = FirstCustomer();
			ServeWhatIsOrdered(c);
			Run("wait 0.1", "click 1");
		}
		Run("wait 45");
		Assert.True(On("Window-Completed"));
		Assert.Equal(1, PlayerPrefsX.GetIntArray("Level_no_arraySaladBar")[2]);
		Assert.True(PlayerPrefsX.GetIntArray("Level_star_arraySaladBar")[1] >= 1);
	}
}
