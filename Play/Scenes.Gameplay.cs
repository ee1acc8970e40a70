/*
 * Builds the salad bar's gameplay scene along with helpers both modes use. SaladBarGameplay lays
 * out the HUD, the result and pause windows, twelve tutorial steps and the candy shop. Kitchen
 * then builds the counter, and the level loader's scripts come last, handed the tutorial, candy
 * shop and candy button made earlier. CashBar, CandyCards, CustomerPrefab, Child and Voices also
 * serve the second mode's builder. Prefabs are made through Host.Prefab callbacks, with Dish
 * giving each dish its sprite, collider and script.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>saladBar_gameplay: one salad bar level, its HUD and windows, the counter and the kitchen.</summary>
	static void SaladBarGameplay()
	{
		Engine();
		SoundAndCamera();
		// The level_buy_panel prompts are added here as well as on the level screen.
		LevelPrompts();

		// The HUD, found by name at the level's start.
		Node("UI Root/InGamePanel");
		CashBar();
		Node("UI Root/InGamePanel/pause_btn").Add<scale_in>();
		Label("UI Root/InGamePanel/remaingCustomer");
		Label("UI Root/InGamePanel/mint");
		Label("UI Root/InGamePanel/sec");
		Label("UI Root/InGamePanel/current_cash");
		Label("UI Root/InGamePanel/cash_img_total/total_cash");
		Node("UI Root/InGamePanel/coinAnimationPlace");
		Node("UI Root/InGamePanel/dollar");
		GameObject puddingBtn = Node("UI Root/InGamePanel/PuddingBtn");

		foreach (string w in new[] { "Window-Completed", "Window-Failed", "Window-Paused" })
		{
			Label("UI Root/" + w + "/prompt/level_no");
			// Each of the three windows gets its level number and target labels.
			Label("UI Root/" + w + "/prompt/TargetValue");
		}
		Label("UI Root/Window-Completed/prompt/YourscoreValue");
		// Colliders let these buttons be clicked; without one Click prints "takes no touch".
		foreach (string b in new[] { "replay", "home", "next" }) Node("UI Root/Window-Completed/prompt/" + b).Add<BoxCollider>();
		for (int s = 1; s <= 3; s++) Node("UI Root/Window-Completed/prompt/star" + s);
		foreach (string l in new[] { "coins", "server_customer", "lost_customer" }) Label("UI Root/Window-Completed/prompt/" + l);
		Label("UI Root/Window-Failed/prompt/coins_fail");
		Label("UI Root/Window-Failed/prompt/lost_customer_fail");
		Node("UI Root/Window-Paused/black");

		// The tutorial steps: child i is named tut_(i+1), each with the button that leads on.
		GameObject tutorial = Node("UI Root/tutorial");
		// All twelve steps are made with false first, then a next_btn under each.
		for (int i = 0; i < 12; i++) Node("UI Root/tutorial/tut_" + (i + 1), false);
		for (int i = 0; i < 12; i++) Node("UI Root/tutorial/tut_" + (i + 1) + "/next_btn");

		// The in-game candy shop.
		InGamePudding_saladbar shop = Node("UI Root/candyShop").Add<InGamePudding_saladbar>();
		shop.pausePrompt = Node("UI Root/Window-Paused");
		shop.black_bg = Node("UI Root/candyShop/shop_bg", false);
		// The returned PuddingBuy_inGame root is handed to the level loader below.
		GameObject puddingBuy = CandyCards(3);

		// The counter comes before the level loader, so its customers see a time-out first.
		Kitchen();

		GameObject loader = Node("levelLoader");
		DataEntry_saladBar data = loader.Add<DataEntry_saladBar>();
		data.OrderMode_saladBar = OrderItems();
		loader.Add<itemPrices_saladBar>();
		loadLevels_saladBar level = loader.Add<loadLevels_saladBar>();
		level.blk_bg = Node("UI Root/blk_bg");
		level.shutter = Node("UI Root/shutter");
		level.shutter.Add<Animator>();
		level.tutorial_panel = tutorial;
		level.PuddingBuy_inGame = puddingBuy;
		level.PuddingBtn = puddingBtn;
	}

	/// <summary>The level's cash bar, its fills and the star markers of the three bands.</summary>
	static void CashBar()
	{
		// All three fills start empty, at 0.
		Node("UI Root/InGamePanel/cash_img_current/BarFill").Add<UI2DSprite>().fillAmount = 0;
		Node("UI Root/InGamePanel/cash_img_current/BarFill/yellow_bar").Add<UI2DSprite>().fillAmount = 0;
		Node("UI Root/InGamePanel/cash_img_current/BarFill/green_bar").Add<UI2DSprite>().fillAmount = 0;
		for (int s = 1; s <= 3; s++)
		{
			// Only star1 is made with true. Each star holds str1 to str3, each nested under a
			// parent of the same name and made with false, as in ".../star2/str3/str3".
			Node("UI Root/InGamePanel/cash_img_current/BarFill/star" + s, s == 1);
			for (int t = 1; t <= 3; t++) Node("UI Root/InGamePanel/cash_img_current/BarFill/star" + s + "/str" + t + "/str" + t, false);
		}
	}

	/// <summary>PuddingBuy_inGame, the candy shop's cards.</summary>
	static GameObject CandyCards(int candies)
	{
		for (int c = 1; c <= candies; c++)
		{
			// Cards run "buy candy1" to "buy candyN", each with a bar, a badge made with false
			// holding a label, and a No_coinAnim made with false.
			string card = "UI Root/PuddingBuy_inGame/prompt2/Page_2/buy candy" + c;
			Node(card + "/Bar");
			Node(card + "/Badge", false);
			Label(card + "/Badge/BadgeLabel");
			Node(card + "/No_coinAnim", false);
		}
		return Node("UI Root/PuddingBuy_inGame");
	}

	/// <summary>The order icons by item code, named as the kitchen names what it serves.</summary>
	static GameObject OrderItems()
	{
		return Host.Prefab("OrderMode_saladBar", root => {
			foreach (string item in new[] { "roti", "roti+salad", "roti+nodle", "roti+nacho", "candy1", "candy2", "candy3", "beer", "tea", "hotTea" })
			{
				// Each of the ten icons goes under the prefab root, tagged "order", with a
				// SpriteRenderer.
				GameObject icon = new GameObject(item) { tag = "order" };
				icon.transform.SetParent(root.transform);
				icon.Add<SpriteRenderer>();
			}
		});
	}

	static GameObject Customer(int n)
	{
		return CustomerPrefab<customerOrder_saladBar, onCashClick_saladBar, customer_animation_saladBar>("customer" + n, c => {
			c.tag = "customer";
			c.Add<customers_saladBar>();
			c.Add<customerSound_saladBar>().custSounds = Voices();
		});
	}

	/// <summary>
	/// Each call returns a fresh array, ordered hello, waiting, angry, thanks.
	/// </summary>
	static AudioClip[] Voices() { return new[] { Clip("hello"), Clip("waiting"), Clip("angry"), Clip("thanks") }; }

	/// <summary>A customer: its scripts, the order bubble, the coin it pays with and the body with its faces.</summary>
	static GameObject CustomerPrefab<TOrder, TCash, TFace>(string name, System.Action<GameObject> scripts)
		where TOrder : Component, new() where TCash : Component, new() where TFace : Component, new()
	{
		return Host.Prefab(name, c => {
			// The mode's own scripts go on first, before the shared parts.
			scripts(c);
			c.Add<AudioSource>();
			c.Add<BoxCollider>();
			GameObject order = Child(c, "order");
			order.Add<TOrder>();
			// The three order slots sit at local x -1, 0 and 1, height 1.5.
			for (int i = 1; i <= 3; i++) Child(order, "order" + i).transform.localPosition = new Vector3(i - 2, 1.5f, 0);
			GameObject pay = Child(c, "customerPayment");
			// The coin is tagged "cash" and has its own collider, so it is clicked apart from the
			// customer.
			pay.tag = "cash";
			pay.Add<TCash>();
			pay.Add<GUIText>();
			pay.Add<SpriteRenderer>();
			pay.Add<BoxCollider>();
			Child(Child(pay, "partical", false), "partical", false);
			Child(pay, "tip").Add<GUIText>();
			GameObject body = Child(c, "body");
			body.Add<TFace>();
			body.Add<Animator>();
			body.Add<SpriteRenderer>();
			foreach (string face in new[] { "customerImg_happy", "customerImg_normal", "customerImg_sad" }) Child(body, face).Add<SpriteRenderer>();
		});
	}

	/// <summary>
	/// Creates a named object under the parent, active unless false is passed.
	/// </summary>
	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	static T Dish<T>(string name, GameObject go) where T : Component, new()
	{
		go.Add<SpriteRenderer>();
		go.Add<BoxCollider>();
		return go.Add<T>();
	}

	/// <summary>level_1: the counter with its seats, the kitchen and the dustbin.</summary>
	static void Kitchen()
	{
		// The same two dustbin sprites go to every plate, bread, candy and drink prefab.
		Sprite open = Art("dustbin_open"), close = Art("dustbin_close");
		// These three prefabs are registered with the host under the names
		// "HealthBar/BaseHealthBar", "dp" and "dp1".
		Host.RegisterResource("HealthBar/BaseHealthBar", Host.Prefab("BaseHealthBar", b => Child(b, "fill")));
		Host.RegisterResource("dp", Host.Prefab("dp", p => p.Add<destroy_particle>()));
		Host.RegisterResource("dp1", Host.Prefab("dp1", p => p.Add<destroy_particle>()));

		Node("level_1");
		customer_generator_saladBar generator = Node("level_1/customers_generate").Add<customer_generator_saladBar>();
		generator.custPrefab = new GameObject[10];
		for (int i = 0; i < 10; i++) generator.custPrefab[i] = Customer(i + 1);
		generator.customerLeft_lbl = Host.Find("remaingCustomer", false);
		for (int s = 1; s <= 4; s++)
		{
			GameObject seat = Node("level_1/customer" + s);
			seat.tag = "empty";
			// Seat s sits at x = -4.5 + 3(s - 1), y 1, so the seats are at x -4.5, -1.5, 1.5 and
			// 4.5.
			seat.transform.position = new Vector3(-4.5f + 3 * (s - 1), 1, 0);
		}

		GameObject bin = Node("level_1/dustBin");
		bin.tag = "dustBin";
		// The bin starts with the closed sprite, and its charge label reads "0".
		bin.Add<SpriteRenderer>().sprite = close;
		bin.Add<BoxCollider>();
		Node("level_1/dustBin/dustbinCharges").Add<dusbin_charges_forth>();
		Node("level_1/dustBin/dustbinCharges/charge").Add<GUIText>().text = "0";

		generate_rotiPlates_saladBar plates = Node("level_1/roti_plateGenerator").Add<generate_rotiPlates_saladBar>();
		plates.gameObject.Add<BoxCollider>();
		// Slot i sits at x = -5 + 2i, y -3, so slots 1 to 6 run from x -3 to 7 in steps of 2.
		for (int i = 1; i <= 6; i++) Node("level_1/roti_plateGenerator/slot" + i).transform.position = new Vector3(-5 + 2 * i, -3, 0);
		plates.plate_P = Host.Prefab("plate", p => {
			rotiPlateFunctionality_saladBar plate = Dish<rotiPlateFunctionality_saladBar>("plate", p);
			plate.openDustbin = open; plate.closeDustbin = close;
		});
		// The stoves use the same generator class as the plates; this one gets bread_P where the
		// plate generator got plate_P.
		generate_rotiPlates_saladBar stoves = Node("level_1/roti_Generator").Add<generate_rotiPlates_saladBar>();
		stoves.gameObject.Add<BoxCollider>();
		// Stove i sits at x = -7 + 1.5i, y -1, so the stoves are at -5.5, -4 and -2.5.
		for (int i = 1; i <= 3; i++) Node("level_1/roti_Generator/stove" + i).transform.position = new Vector3(-7 + 1.5f * i, -1, 0);
		stoves.bread_P = Host.Prefab("bread", b => {
			rotiMakingFunctionality bread = Dish<rotiMakingFunctionality>("bread", b);
			b.Add<Animator>();
			bread.readyImg = Art("bread_ready"); bread.burnImg = Art("bread_burnt"); bread.rotiPlate = Art("plate_roti");
			bread.openDustbin = open; bread.closeDustbin = close;
			foreach (string smoke in new[] { "makingSmoke", "readysmoke", "burnSmoke" }) Child(b, smoke, false);
		});

		foreach (string t in new[] { "salad", "nodles", "nacho" })
		{
			rotiToppings_saladBar topping = Node("level_1/" + t + "_toping").Add<rotiToppings_saladBar>();
			topping.gameObject.Add<BoxCollider>();
			// Each topping station gets all three topping prefabs and all three topped-plate
			// sprites.
			topping.roti_salad = Art("plate_roti+salad"); topping.roti_nodle = Art("plate_roti+nodle"); topping.roti_nacho = Art("plate_roti+nacho");
			topping.salad_P = Host.Prefab("salad", g => g.Add<Animator>());
			topping.nodle_P = Host.Prefab("nodle", g => g.Add<Animator>());
			topping.nacho_P = Host.Prefab("nacho", g => g.Add<Animator>());
		}

		for (int c = 1; c <= 3; c++)
		{
			GameObject bowl = Node("level_1/candy" + c + "_Bowl");
			bowl.tag = "Finish";
			bowl.Add<SpriteRenderer>();
			puddingGenerator_saladBar candies = bowl.Add<puddingGenerator_saladBar>();
			// All three candy fields point to one prefab with puddingType 1, and the fill and
			// empty fields each share one sprite.
			candies.candy1_P = Candy(open, close); candies.candy2_P = candies.candy1_P; candies.candy3_P = candies.candy1_P;
			candies.candy1_fill = candies.candy2_fill = candies.candy3_fill = Art("bowl_full");
			candies.candy1_empty = candies.candy2_empty = candies.candy3_empty = Art("bowl_empty");
		}

		// One tea prefab serves every station, while hotTea and beer prefabs are made per station.
		GameObject tea = Drink("tea", open, close, true);
		foreach (string station in new[] { "tea_place1", "tea_place2", "tea_place3", "hotTea_place", "beer_place1" })
		{
			GameObject place = Node("level_1/" + station);
			place.tag = "empty";
			// A 2D collider, which the click command also counts as solid.
			place.Add<PolygonCollider2D>();
			coffee_tea_generate_saladBar pour = place.Add<coffee_tea_generate_saladBar>();
			pour.tea_P = tea;
			pour.hotTea_P = Drink("hotTea", open, close, true);
			pour.beer_P = Drink("beer", open, close, false);
			// The stream child follows the station name: tea places get tea_anim, hotTea_place
			// gets coffeeFalling and beer_place1 gets beer_anim.
			string stream = station.StartsWith("tea") ? "tea_anim" : station.StartsWith("hotTea") ? "coffeeFalling" : "beer_anim";
			Node("level_1/" + station + "/" + stream, false).Add<generateParticles>();
			Node("level_1/" + station + "/place");
			if (station.StartsWith("tea")) Node("level_1/" + station + "/teaM/handle").Add<Animator>();
		}
	}

	static GameObject Candy(Sprite open, Sprite close)
	{
		return Host.Prefab("candy", g => {
			pudding_saladBar candy = Dish<pudding_saladBar>("candy", g);
			candy.puddingType = 1;
			candy.openDustbin = open; candy.closeDustbin = close;
		});
	}

	static GameObject Drink(string name, Sprite open, Sprite close, bool fills)
	{
		return Host.Prefab(name, g => {
			drinkServe_saladBar drink = Dish<drinkServe_saladBar>(name, g);
			drink.openDustbin = open; drink.closeDustbin = close;
			// Beer is made with fills false and stops after the dish parts; tea and hotTea also
			// get a "fill" child with drinkFill and the clipping effect.
			if (!fills) return;
			GameObject fill = Child(g, "fill");
			fill.Add<drinkFill>();
			fill.Add<_2dxFX_Clipping>();
		});
	}
}
