using UnityEngine;

/// <summary>
/// Sale prices of the salad bar's items. Each item has a base price that rises by one with every
/// upgrade level of that item, and falls by two for each band of customer patience. On load it
/// also sets the kitchen's times from the machine upgrades.
/// </summary>
public class itemPrices_saladBar : MonoBehaviour {

	void Awake()
	{
		setTimes();
	}

	/// <summary>
	/// The kitchen's times from the machine upgrades: level 0 keeps the first-run 8, each level
	/// after it cooks faster, and an upgraded stove burns bread later.
	/// </summary>
	void setTimes()
	{
		switch (PlayerPrefs.GetInt("stoveUpgradeNo_saladBar"))
		{
			case 0: PlayerPrefs.SetInt("stoveMakingTime_saladBar", 8); PlayerPrefs.SetInt("stoveBurningTime_saladBar", 8); break;
			case 1: PlayerPrefs.SetInt("stoveMakingTime_saladBar", 7); PlayerPrefs.SetInt("stoveBurningTime_saladBar", 10); break;
			case 2: PlayerPrefs.SetInt("stoveMakingTime_saladBar", 6); PlayerPrefs.SetInt("stoveBurningTime_saladBar", 11); break;
			case 3: PlayerPrefs.SetInt("stoveMakingTime_saladBar", 5); PlayerPrefs.SetInt("stoveBurningTime_saladBar", 12); break;
			case 4: PlayerPrefs.SetInt("stoveMakingTime_saladBar", 4); PlayerPrefs.SetInt("stoveBurningTime_saladBar", 14); break;
		}

		switch (PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar"))
		{
			case 0: PlayerPrefs.SetInt("teaMakingTime_saladBar", 8); break;
			case 1: PlayerPrefs.SetInt("teaMakingTime_saladBar", 7); break;
			case 2: PlayerPrefs.SetInt("teaMakingTime_saladBar", 6); break;
			case 3: PlayerPrefs.SetInt("teaMakingTime_saladBar", 5); break;
			case 4: PlayerPrefs.SetInt("teaMakingTime_saladBar", 3); break;
		}

		switch (PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar"))
		{
			case 0: PlayerPrefs.SetInt("hotTeaMakingTime_saladBar", 8); break;
			case 1: PlayerPrefs.SetInt("hotTeaMakingTime_saladBar", 7); break;
			case 2: PlayerPrefs.SetInt("hotTeaMakingTime_saladBar", 6); break;
			case 3: PlayerPrefs.SetInt("hotTeaMakingTime_saladBar", 5); break;
			case 4: PlayerPrefs.SetInt("hotTeaMakingTime_saladBar", 3); break;
		}
	}

	/// <summary>
	/// band 0 is the happiest customer. For example "roti+salad" upgraded twice gives 14, 12 and
	/// 10 for bands 0, 1 and 2. An unknown name is worth nothing.
	/// </summary>
	public int itemPRICES(string name, int band)
	{
		int basePrice = 0;
		string upgradeKey = null;
		switch (name) {
			case "roti": basePrice = 10; upgradeKey = "rotiUpgradeNo_saladBar"; break;
			case "roti+salad": basePrice = 12; upgradeKey = "saladUpgradeNo_saladBar"; break;
			case "roti+nodle": basePrice = 13; upgradeKey = "nodleUpgradeNo_saladBar"; break;
			case "roti+nacho": basePrice = 14; upgradeKey = "nachoUpgradeNo_saladBar"; break;
			case "candy1": basePrice = 10; upgradeKey = "candy1UpgradeNo_saladBar"; break;
			case "candy2": basePrice = 11; upgradeKey = "candy2UpgradeNo_saladBar"; break;
			case "candy3": basePrice = 12; upgradeKey = "candy3UpgradeNo_saladBar"; break;
			case "beer": basePrice = 12; upgradeKey = "fryUpgradeNo_saladBar"; break;
			case "tea": basePrice = 10; upgradeKey = "teaUpgradeNo_saladBar"; break;
			case "hotTea": basePrice = 11; upgradeKey = "hotTeaUpgradeNo_saladBar"; break;
		}
		if (upgradeKey == null)
			return 0;
		return basePrice + PlayerPrefs.GetInt(upgradeKey) - 2 * band;
	}
}
