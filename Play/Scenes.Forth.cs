/*
 * Builds the second mode's three scenes: a level grid of sixty entries, a store whose cards and
 * level-gated locks are made by path, and one gameplay level. The gameplay builder makes the HUD
 * labels, the candy shop, ten customer prefabs, four seats, and the food, pot, plate and tea
 * stations. It then hands the lock objects to hideItems_forth and adds the level loader last. Each
 * builder first calls Engine and SoundAndCamera, and fills the fields of the scripts it adds with
 * objects it has just made.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>levelScreen_forth: the second mode's levels.</summary>
	static void LevelScreenForth()
	{
		Engine();
		SoundAndCamera();
		Node("UI Root/levels").Add<level_forth>();
		// Entries run level_1 to level_60 under the grid.
		for (int i = 1; i <= 60; i++) Node("UI Root/levels/Grid/level_" + i);
	}

	/// <summary>store_forth: the second mode's upgrades, items and bank.</summary>
	static void StoreForth()
	{
		Engine();
		SoundAndCamera();
		Store_Manager_forth store = Node("UI Root/store").Add<Store_Manager_forth>();
		string[] cards = { "Page_1/buy boiler", "Page_1/buy drinkMachine", "Page_1/buy pizzaMachine", "Page_1/buy_plate", "Page_1/buy pizzaTop1",
			"Page_1/buy pizzaTop2", "Page_1/buy pizzaTop3", "Page_1/buy mt1", "Page_2/buy food2", "Page_2/buy food3", "Page_2/buy mt2",
			"Page_2/buy mt3", "Page_2/buy mt4", "Page_2/buy rs1", "Page_2/buy rs2" };
		// The upgrade pages hold 4, 4, 4, 4 and 3 cards, nineteen in all.
		StorePanels(new[] { 4, 4, 4, 4, 3 }, cards);
		// The cards that open with the levels, in the order of chkLock_no.
		store.lockGameobject = new[] { "Page_2/buy rs1", "Page_2/buy food2", "Page_1/buy pizzaMachine", "Page_1/buy pizzaTop1", "Page_1/buy mt1",
			"Page_1/buy pizzaTop2", "Page_2/buy mt2", "Page_2/buy mt3", "Page_1/buy pizzaTop3", "Page_2/buy rs2", "Page_1/buy drinkMachine",
			"Page_2/buy mt4", "Page_2/buy food3" }.Select(c => {
				// Each of the thirteen gated cards gets a "lock" child made with false, and the
				// card itself goes into lockGameobject in the listed order.
				Node("UI Root/Panel_items/Scroll View/Container/" + c + "/lock", false);
				return Node("UI Root/Panel_items/Scroll View/Container/" + c);
			}).ToArray();
		// This must follow StorePanels, which adds the UIWidget components that WireStore reads
		// from the panels.
		WireStore(store);
	}

	/// <summary>forth_gameplay: one level of the second mode, its HUD, counter and kitchen.</summary>
	static void ForthGameplay()
	{
		Engine();
		SoundAndCamera();
		CashBar();
		foreach (string l in new[] { "remaingCustomer", "mint", "sec", "current_cash", "cash_img_total/total_cash" }) Label("UI Root/InGamePanel/" + l);
		Node("UI Root/InGamePanel/coinAnimationPlace");

		InGamePudding_forth shop = Node("UI Root/candyShop").Add<InGamePudding_forth>();
		shop.pausePrompt = Node("UI Root/Window-Paused", false);
		shop.black_bg = Node("UI Root/candyShop/shop_bg", false);
		CandyCards(2);

		Node("level_1");
		customer_generator_forth generator = Node("level_1/customers_generate").Add<customer_generator_forth>();
		// Looked up by its bare name rather than the full path, with active false.
		generator.customerLeft_lbl = Host.Find("remaingCustomer", false);
		// Range(1, 10) yields 1 to 10, so the prefabs are customer1 to customer10.
		generator.custPrefab = Enumerable.Range(1, 10).Select(ForthCustomer).ToArray();
		string[] seats = { "customer3_1", "customer3_2", "customer3_3", "customer4" };
		for (int s = 0; s < 4; s++)
		{
			GameObject seat = Node("level_1/" + seats[s]);
			seat.tag = "empty";
			// Seat s sits at x = -6 + 6s, y 1.89, so the four seats land at x -6, 0, 6 and 12, all
			// tagged "empty".
			seat.transform.position = new Vector3(-6 + 6 * s, 1.89f, 0);
		}

		// The kitchen: the foods and pots, the plates, the drink machines.
		mainFoodtaping_forth[] foodButtons = new[] { "food1", "food2", "food3" }.Select(f => {
			GameObject button = Node("level_1/foods/" + f);
			// Without the collider the click command would refuse the button.
			button.Add<BoxCollider>();
			return button.Add<mainFoodtaping_forth>();
		}).ToArray();
		// Every button gets all three food prefabs.
		foreach (mainFoodtaping_forth f in foodButtons)
		{
			f.food1_p = Host.Prefab("food1", g => g.Add<SpriteRenderer>());
			f.food2_p = Host.Prefab("food2", g => g.Add<SpriteRenderer>());
			f.food3_p = Host.Prefab("food3", g => g.Add<SpriteRenderer>());
		}
		GameObject[] pots = Enumerable.Range(1, 3).Select(i => {
			GameObject pot = Node("level_1/boilingPot/pot" + i);
			// Pots start tagged "empty", each with a sprite "place" and four animation children
			// made with false.
			pot.tag = "empty";
			Node("level_1/boilingPot/pot" + i + "/place").Add<SpriteRenderer>();
			foreach (string a in new[] { "burn_anim", "boiling_anim", "burn_anim_low", "boiling_anim_low" }) Node("level_1/boilingPot/pot" + i + "/" + a, false);
			return pot;
		}).ToArray();

		generate_Plates_forth plates = Node("level_1/plateStack").Add<generate_Plates_forth>();
		plates.gameObject.Add<BoxCollider>();
		plates.Plate_P = Host.Prefab("plate", g => g.Add<SpriteRenderer>());
		for (int i = 1; i <= 4; i++)
		{
			GameObject slot = Node("level_1/Plates_Parent/plate" + i);
			slot.tag = "empty";
			// Slot i sits at x = -3 + 2i, y -3, so slots 1 to 4 are at x -1, 1, 3 and 5.
			slot.transform.position = new Vector3(-3 + 2 * i, -3, 0);
		}

		foreach (string place in new[] { "tea_place1", "tea_place2" })
		{
			GameObject machine = Node("level_1/" + place);
			machine.tag = "empty";
			machine.Add<BoxCollider>();
			// Each tea place gets both juice prefabs, three effect children made with false, a
			// place and an animated moving layer.
			coffee_tea_generate_forth pour = machine.Add<coffee_tea_generate_forth>();
			pour.juice1_p = Host.Prefab("juice1", g => g.Add<SpriteRenderer>());
			pour.juice2_p = Host.Prefab("juice2", g => g.Add<SpriteRenderer>());
			foreach (string c in new[] { "tea_anim", "handle_on", "handle_off" }) Node("level_1/" + place + "/" + c, false);
			Node("level_1/" + place + "/place");
			Node("level_1/" + place + "/moving_layer").Add<Animator>();
		}

		hideItems_forth hide = Node("level_1/hideItems").Add<hideItems_forth>();
		// Builds name1 to nameN under level_1 with one active flag: Locks("plateLock", 4, true)
		// gives plateLock1 to plateLock4.
		GameObject[] Locks(string name, int n, bool active) { return Enumerable.Range(1, n).Select(i => Node("level_1/" + name + i, active)).ToArray(); }
		hide.tea2Data = Node("level_1/tea_place2/tea2Data");
		hide.boilers = pots;
		hide.mainTopping = Locks("mainTopping", 4, false);
		hide.mainToppingLock = Locks("mainToppingLock", 4, true);
		// Only the food2 and food3 buttons, indexes 1 and 2.
		hide.mainFood = new[] { foodButtons[1].gameObject, foodButtons[2].gameObject };
		hide.pizzaToping = Locks("pizzaTopping", 3, false);
		hide.pizzaTopingLock = Locks("pizzaToppingLock", 3, true);
		hide.pizzalock = Node("level_1/pizzaLock");
		hide.pizzaData = Node("level_1/pizzaData", false);
		hide.pizzaBaseLock = Locks("pizzaBaseLock", 3, true);
		hide.plateLock = Locks("plateLock", 4, true);

		chkPudding_status candies = Node("level_1/candyStatus").Add<chkPudding_status>();
		candies.gameObject.Add<SpriteRenderer>();
		candies.candy1_img = Art("candy1"); candies.candy2_img = Art("candy2"); candies.candy12_img = Art("candy12"); candies.candy_notImg = Art("candy_none");

		// The level loader comes after the counter, so its customers see a time-out first.
		GameObject loader = Node("levelLoader");
		loader.Add<itemPrices_forth>();
		loader.Add<DataEntry_forth>().OrderMode_forth = Host.Prefab("OrderMode_forth", root => {
			string[] foods = { "food1", "food2", "food3" };
			// 23 names in all: the three foods, each food with topping1 to topping4 (twelve), four
			// pizza entries, two juices and two candies.
			var names = foods.Concat(foods.SelectMany(f => Enumerable.Range(1, 4).Select(t => f + "+topping" + t)))
				.Concat(new[] { "pizzaBase", "pizzaBase+topping1", "pizzaBase+topping2", "pizzaBase+topping3", "juice1", "juice2", "candy1", "candy2" });
			foreach (string item in names)
			{
				GameObject icon = Child(root, item);
				icon.tag = "order";
				icon.Add<SpriteRenderer>();
			}
		});
		loader.Add<loadLevels_forth>();
	}

	static GameObject ForthCustomer(int n)
	{
		// Adds the mode's customer script, a health-bar prefab with fill and FrontBar children,
		// the three bar sprites and the voices to the shared customer body.
		return CustomerPrefab<customerOrder_forth, onCashClick_forth, customer_animation_forth>("customer" + n, c => {
			customers_forth customer = c.Add<customers_forth>();
			customer.HealthBar_p = Host.Prefab("HealthBar", b => { Child(b, "fill").Add<SpriteRenderer>(); Child(b, "FrontBar"); });
			customer.green_img = Art("bar_green"); customer.yellow_img = Art("bar_yellow"); customer.red_img = Art("bar_red");
			c.Add<customerSound_forth>().custSounds = Voices();
		});
	}
}
