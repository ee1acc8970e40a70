/*
 * Seeds default PlayerPrefs values in Awake. Each key is written only when HasKey reports it
 * missing, so stored progress is kept. The defaults cover the tutorial and shop flags, equipment
 * counts, machine timers, candy and topping purchases, upgrade levels, and two 60-entry level
 * arrays. Because Unity runs Awake before Start, objects present at scene load find these keys in
 * place.
 */
using UnityEngine;

public class setAllKeys_saladBar : MonoBehaviour {

	void Awake ()
	{
		
		// The tutorial starts switched on the first time the game runs.
		if (!PlayerPrefs.HasKey ("isTutorialActive")) {
			
			PlayerPrefsX.SetBool ("isTutorialActive", true);
		}
		if (!PlayerPrefs.HasKey ("isSaladBarBought")) {
			
			PlayerPrefsX.SetBool ("isSaladBarBought", true);
		}

		// The game starts with one plate, one tea machine and one stove. The other machines start
		// at zero.
		if (!PlayerPrefs.HasKey ("plateCount_saladBar")) {
			PlayerPrefs.SetInt ("plateCount_saladBar", 1);
		}
		if (!PlayerPrefs.HasKey ("teaCount_saladBar")) {
			PlayerPrefs.SetInt ("teaCount_saladBar", 1);
		}
		if (!PlayerPrefs.HasKey ("hotTeaCount_saladBar")) {
			PlayerPrefs.SetInt ("hotTeaCount_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("coldrinkCount_saladBar")) {
			PlayerPrefs.SetInt ("coldrinkCount_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("frenchFryCount_saladBar")) {
			PlayerPrefs.SetInt ("frenchFryCount_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("stoveCount_saladBar")) {
			PlayerPrefs.SetInt ("stoveCount_saladBar", 1);
		}
		
		// rotiMakingFunctionality counts one tick per second against these two values. With 8,
		// bread is ready after about 9 seconds and burns about 9 seconds after that.
		if (!PlayerPrefs.HasKey ("stoveMakingTime_saladBar")) {
			PlayerPrefs.SetInt ("stoveMakingTime_saladBar", 8);
		}
		if (!PlayerPrefs.HasKey ("stoveBurningTime_saladBar")) {
			PlayerPrefs.SetInt ("stoveBurningTime_saladBar", 8);
		}
		// The other machines get the same default value of 8.
		if (!PlayerPrefs.HasKey ("teaMakingTime_saladBar")) {
			PlayerPrefs.SetInt ("teaMakingTime_saladBar", 8);
		}
		
		if (!PlayerPrefs.HasKey ("hotTeaMakingTime_saladBar")) {
			PlayerPrefs.SetInt ("hotTeaMakingTime_saladBar", 8);
		}
		
		if (!PlayerPrefs.HasKey ("coldrinkTime_saladBar")) {
			PlayerPrefs.SetInt ("coldrinkTime_saladBar", 8);
		}
		if (!PlayerPrefs.HasKey ("frenchFryTime_saladBar")) {
			PlayerPrefs.SetInt ("frenchFryTime_saladBar", 8);
		}
		
		// Candies start not bought, each with a count of 8.
		if (!PlayerPrefs.HasKey ("isCandy1_Bought_saladBar")) {
			
			PlayerPrefsX.SetBool ("isCandy1_Bought_saladBar", false);
		}
		if (!PlayerPrefs.HasKey ("isCandy2_Bought_saladBar")) {
			
			PlayerPrefsX.SetBool ("isCandy2_Bought_saladBar", false);
		}
		if (!PlayerPrefs.HasKey ("isCandy3_Bought_saladBar")) {
			
			PlayerPrefsX.SetBool ("isCandy3_Bought_saladBar", false);
		}
		if (!PlayerPrefs.HasKey ("isCandy1_count_saladBar")) {
			PlayerPrefs.SetInt ("isCandy1_count_saladBar", 8);
		}
		if (!PlayerPrefs.HasKey ("isCandy2_count_saladBar")) {
			PlayerPrefs.SetInt ("isCandy2_count_saladBar", 8);
		}
		if (!PlayerPrefs.HasKey ("isCandy3_count_saladBar")) {
			PlayerPrefs.SetInt ("isCandy3_count_saladBar", 8);
		}

		// With these set to false, rotiToppings_saladBar ignores clicks on the matching topping
		// until it is bought.
		if (!PlayerPrefs.HasKey ("isSalad_Bought_saladBar")) {
			
			PlayerPrefsX.SetBool ("isSalad_Bought_saladBar", false);
		}
		if (!PlayerPrefs.HasKey ("isNodle_Bought_saladBar")) {
			
			PlayerPrefsX.SetBool ("isNodle_Bought_saladBar", false);
		}
		if (!PlayerPrefs.HasKey ("isNacho_Bought_saladBar")) {
			
			PlayerPrefsX.SetBool ("isNacho_Bought_saladBar", false);
		}
		// Every upgrade level starts at 0, and each key is checked on its own, so a missing key
		// does not reset the others.
		if (!PlayerPrefs.HasKey ("stoveUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("stoveUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("teaMachineUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("teaMachineUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("hotTeaMachineUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("hotTeaMachineUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("fryMachineUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("fryMachineUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("rotiUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("rotiUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("teaUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("teaUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("hotTeaUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("hotTeaUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("fryUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("fryUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("saladUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("saladUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("nodleUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("nodleUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("nachoUpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("nachoUpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("candy1UpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("candy1UpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("candy2UpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("candy2UpgradeNo_saladBar", 0);
		}
		if (!PlayerPrefs.HasKey ("candy3UpgradeNo_saladBar")) {
			
			PlayerPrefs.SetInt ("candy3UpgradeNo_saladBar", 0);
		}
		// The 60 levels: only level 1 is open, and no level has stars yet.
		if (!PlayerPrefs.HasKey ("Level_no_arraySaladBar")) {
			// The new array is stored in the static field as well as in PlayerPrefs, so on first
			// run the in-memory copy matches the saved one.
			levelstardata_saladBar.Level_no_arraySaladBar = new int[60];
			levelstardata_saladBar.Level_no_arraySaladBar [0] = 1;
			PlayerPrefsX.SetIntArray ("Level_no_arraySaladBar", levelstardata_saladBar.Level_no_arraySaladBar);
		}
		// The star array is checked apart from the level array, so either one can be created while
		// the other already exists.
		if (!PlayerPrefs.HasKey ("Level_star_arraySaladBar")) {
			levelstardata_saladBar.Level_star_arraySaladBar = new int[60];
			// Sixty zeros are saved, which means no level has any stars yet.
			PlayerPrefsX.SetIntArray ("Level_star_arraySaladBar", levelstardata_saladBar.Level_star_arraySaladBar);
		}
	}
	
	void Update ()
	{
		
	}
}
