using UnityEngine;
using Billing;

/// <summary>
/// The in-app products: their ids, listed prices and what each grants. GooglePrice holds the
/// prices the store lists, by product index: 0-5 the coin packs, 6-8 and 13 extra time, 9-12 the
/// multipliers, 14 remove-ads, 15-21 the combo packs. A paid purchase leaves coins in ActualCash
/// and raises isOnceUpdateValue, or raises a combo pack's flag, for the screens to apply in
/// Update; extra time, multipliers and remove-ads are saved at once.
/// </summary>
public class StoreManagerScript {

	class Product
	{
		public string id, price, pack;
		public int coins, seconds, multiplier;
		public bool removeAds;
	}

	static readonly Product[] products = {
		new Product { id = "coins_1", price = "$0.99", coins = 1000 },
		new Product { id = "coins_2", price = "$1.99", coins = 2500 },
		new Product { id = "coins_3", price = "$4.99", coins = 7000 },
		new Product { id = "coins_4", price = "$9.99", coins = 15000 },
		new Product { id = "coins_5", price = "$19.99", coins = 35000 },
		new Product { id = "coins_6", price = "$49.99", coins = 100000 },
		new Product { id = "time_30", price = "$0.99", seconds = 30 },
		new Product { id = "time_60", price = "$1.99", seconds = 60 },
		new Product { id = "time_90", price = "$2.99", seconds = 90 },
		new Product { id = "multiplier_2", price = "$0.99", multiplier = 2 },
		new Product { id = "multiplier_3", price = "$1.99", multiplier = 3 },
		new Product { id = "multiplier_5", price = "$2.99", multiplier = 5 },
		new Product { id = "multiplier_10", price = "$4.99", multiplier = 10 },
		new Product { id = "time_120", price = "$3.99", seconds = 120 },
		new Product { id = "remove_ads", price = "$2.99", removeAds = true },
		new Product { id = "pack1_saladBar", price = "$4.99", pack = "pack1_saladBar" },
		new Product { id = "pack2_saladBar", price = "$4.99", pack = "pack2_saladBar" },
		new Product { id = "pack3_saladBar", price = "$7.99", pack = "pack3_saladBar" },
		new Product { id = "pack1_seaFood", price = "$4.99", pack = "pack1_seaFood" },
		new Product { id = "pack2_seaFood", price = "$4.99", pack = "pack2_seaFood" },
		new Product { id = "pack3_seaFood", price = "$7.99", pack = "pack3_seaFood" },
		new Product { id = "pack4", price = "$2.99", pack = "pack4" },
	};

	public static string[] GooglePrice;
	public static bool isOnceUpdateValue;
	public static bool isPack1Bought_saladBar, isPack2Bought_saladBar, isPack3Bought_saladBar;
	public static bool isPack1Bought_seaFood, isPack2Bought_seaFood, isPack3Bought_seaFood;
	public static bool isPack4Bought;

	static StoreManagerScript()
	{
		GooglePrice = new string[products.Length];
		for (int i = 0; i < products.Length; i++)
		{
			BillingService.AddProduct(products[i].id, products[i].price);
			GooglePrice[i] = BillingService.Price(products[i].id);
		}
	}

	/// <summary>
	/// Asks the store for one product by its index; only a paid purchase grants anything.
	/// </summary>
	public static void buyProduct(int index)
	{
		Product p = products[index];
		BillingService.Purchase(p.id, paid => {
			if (paid)
				grant(p);
		});
	}

	static void grant(Product p)
	{
		if (p.coins > 0)
		{
			PlayerPrefs.SetInt("ActualCash", PlayerPrefs.GetInt("ActualCash") + p.coins);
			isOnceUpdateValue = true;
		}
		if (p.seconds > 0)
			PlayerPrefs.SetInt("AddTimer", p.seconds);
		if (p.multiplier > 0)
			PlayerPrefs.SetInt("AddMultiplier", p.multiplier);
		if (p.removeAds)
		{
			PlayerPrefsX.SetBool("isRemoveAds", true);
			AdsManager.bannerhideAds();
		}
		if (p.pack != null)
		{
			// The screens look at the pack flags only while isOnceUpdateValue is raised.
			isPack1Bought_saladBar |= p.pack == "pack1_saladBar";
			isPack2Bought_saladBar |= p.pack == "pack2_saladBar";
			isPack3Bought_saladBar |= p.pack == "pack3_saladBar";
			isPack1Bought_seaFood |= p.pack == "pack1_seaFood";
			isPack2Bought_seaFood |= p.pack == "pack2_seaFood";
			isPack3Bought_seaFood |= p.pack == "pack3_seaFood";
			isPack4Bought |= p.pack == "pack4";
			isOnceUpdateValue = true;
		}
		PlayerPrefs.Save();
	}
}
