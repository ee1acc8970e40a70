/*
 * Keeps game-wide progress, rating and purchase state in static fields, and in Start loads each
 * one from PlayerPrefs or writes a default when its key is missing. Each entry follows the same
 * pattern: a HasKey check, then either seeding storage with the default or reading the stored
 * value into the static. The statics therefore reflect storage as of this Start. Tutorial,
 * mode-opening and completion flags are only seeded, never read here, so values written later by
 * other code persist across launches.
 */
using UnityEngine;
using UnityEngine.UI;

public class manager : MonoBehaviour
{
	/// <summary>
	/// Not loaded or saved in Start, so it keeps this initializer unless other code changes it.
	/// </summary>
	public static int totalCustomers = 7;
	/// <summary>
	/// Matches the first-run default below. After Start it holds the value read from Total_Cash,
	/// and code that writes that key directly, such as Daily_Bonus_Controller, leaves this field
	/// unchanged.
	/// </summary>
	public static int totalCash = 1000;
	public static int total_pudding;
    public static bool isDustbinAnim;
	public static int ShowHighestScore;
	/// <summary>
	/// Start reads these from storage; on a first run each is saved from its current value, 0
	/// unless set before Start.
	/// </summary>
	public static int mode1_star, mode2_star, mode3_star;
	public static bool isMode2Unlock, isMode3Unlock;
	public static int levelTarget;
	public static int levelMaximumMoney;
	public static int levelTimeMint;
	public static int levelTimeSec;
	public static bool isTimeOut;
	public static int xp_level;
	public static float xp_value;
	public static int score_multiplier_no;
	public static int earning_2x;
	public static int earning_3x;
	public static int earning_5x;
	public static int earning_10x;
	public static int earning_50x;
	public static int earning_100x;
	public static int earning_3x_24;
	public static int rateUs_counting;
	public static bool isRateus;
	public static bool is_rate10;
	public static bool isCoinBlastBuy;
	public static bool is3x_24_buy;
	public static bool isStoreFree_purchaed;
	public static bool isStoreFree_purchaed_refunded;

    void Start()
    {
        
		// Cleared on every Start and never persisted.
		isDustbinAnim = false;
		// Only seeded as false; no field here is loaded from this key.
		if(!PlayerPrefs.HasKey("isFreeUpgrade"))
		{
			PlayerPrefsX.SetBool("isFreeUpgrade",false);
		}
		// Counters use PlayerPrefs int accessors, while bool flags such as isRateus below go
		// through PlayerPrefsX.
		if(!PlayerPrefs.HasKey("earning_3x_24"))
		{
			earning_3x_24 = 0;
			PlayerPrefs.SetInt("earning_3x_24",earning_3x_24);
		}
		else
		{
			earning_3x_24 = PlayerPrefs.GetInt("earning_3x_24");
		}
		if(!PlayerPrefs.HasKey("isRateus"))
		{
			isRateus = false;
			PlayerPrefsX.SetBool("isRateus",isRateus);
		}
		else
		{
			isRateus = PlayerPrefsX.GetBool("isRateus");
		}
		if(!PlayerPrefs.HasKey("is_rate10"))
		{
			is_rate10 = false;
			PlayerPrefsX.SetBool("is_rate10",is_rate10);
		}
		else
		{
			is_rate10 = PlayerPrefsX.GetBool("is_rate10");
		}
		// Starts at 0 on the first run and is read back on later launches.
		if(!PlayerPrefs.HasKey("rateUs_counting"))
		{
			rateUs_counting = 0;
			PlayerPrefs.SetInt("rateUs_counting",rateUs_counting);
		}
		else
		{
			rateUs_counting = PlayerPrefs.GetInt("rateUs_counting");
		}

		if(PlayerPrefs.HasKey("isRemoveAds"))
		{
		}
		
		// The first run grants 1000 coins; later runs read the stored balance.
		if (!PlayerPrefs.HasKey("Total_Cash"))	//Total mony
		{
			totalCash = 1000;
			PlayerPrefs.SetInt("Total_Cash",totalCash);
		}
		else
		{
			totalCash = PlayerPrefs.GetInt("Total_Cash");
		}
		// Multiplier and earning counters below all start at 0 and are read back unchanged on
		// later runs.
		if (!PlayerPrefs.HasKey("score_multiplier_no"))
		{
			score_multiplier_no = 0;
			PlayerPrefs.SetInt("score_multiplier_no",score_multiplier_no);
		}
		else
		{
			score_multiplier_no = PlayerPrefs.GetInt("score_multiplier_no");
		}
		
		if (!PlayerPrefs.HasKey("earning_2x"))
		{
			earning_2x = 0;
			PlayerPrefs.SetInt("earning_2x",earning_2x);
		}
		else
		{
			 earning_2x = PlayerPrefs.GetInt("earning_2x");
		}
		
		if (!PlayerPrefs.HasKey("earning_3x"))
		{
			earning_3x = 0;
			PlayerPrefs.SetInt("earning_3x",earning_3x);
		}
		else
		{
			 earning_3x = PlayerPrefs.GetInt("earning_3x");
		}
		
		if (!PlayerPrefs.HasKey("earning_5x"))
		{
			earning_5x = 0;
			PlayerPrefs.SetInt("earning_5x",earning_5x);
		}
		else
		{
			earning_5x = PlayerPrefs.GetInt("earning_5x");
		}
		if (!PlayerPrefs.HasKey("earning_10x"))
		{
			earning_10x = 0;
			PlayerPrefs.SetInt("earning_10x",earning_10x);
		}
		else
		{
			earning_10x = PlayerPrefs.GetInt("earning_10x");
		}
		if (!PlayerPrefs.HasKey("earning_50x"))
		{
			earning_50x = 0;
			PlayerPrefs.SetInt("earning_50x",earning_50x);
		}
		else
		{
			earning_50x = PlayerPrefs.GetInt("earning_50x");
		}
		if (!PlayerPrefs.HasKey("earning_100x"))
		{
			earning_100x = 0;
			PlayerPrefs.SetInt("earning_100x",earning_100x);
		}
		else
		{
			 earning_100x = PlayerPrefs.GetInt("earning_100x");
		}
		
		// No explicit default here: the first-run write saves the static's current value, 0 unless
		// something set it before this Start.
		if (!PlayerPrefs.HasKey("ShowHighestScore"))	
		{
			PlayerPrefs.SetInt("ShowHighestScore",ShowHighestScore);
		}
		else
		{
			ShowHighestScore = PlayerPrefs.GetInt("ShowHighestScore");
		}
		// Mode unlock flags start false; the LevelComplete_mode2Open and LevelComplete_mode3Open
		// keys further down are separate entries.
		if(!PlayerPrefs.HasKey("isMode2Unlock"))
		{
			isMode2Unlock = false;
			PlayerPrefsX.SetBool("isMode2Unlock",isMode2Unlock);
		}
		else
		{
			isMode2Unlock = PlayerPrefsX.GetBool("isMode2Unlock");
		}
		if(!PlayerPrefs.HasKey("isMode3Unlock"))
		{
			isMode3Unlock = false;
			PlayerPrefsX.SetBool("isMode3Unlock",isMode3Unlock);
		}
		else
		{
			isMode3Unlock = PlayerPrefsX.GetBool("isMode3Unlock");
		}
		
		// Same pattern as ShowHighestScore, with no explicit default before the first-run write.
		if (!PlayerPrefs.HasKey("mode1_star"))
		{
			PlayerPrefs.SetInt("mode1_star",mode1_star);
		}
		else
		{
			mode1_star = PlayerPrefs.GetInt("mode1_star");
		}
		if (!PlayerPrefs.HasKey("mode2_star"))
		{
			PlayerPrefs.SetInt("mode2_star",mode2_star);
		}
		else
		{
			mode2_star = PlayerPrefs.GetInt("mode2_star");
		}

		if (!PlayerPrefs.HasKey("mode3_star"))
		{
			PlayerPrefs.SetInt("mode3_star",mode3_star);
		}
		else
		{
			mode3_star = PlayerPrefs.GetInt("mode3_star");
		}
		
		// The level is stored as an int, while xp_value below uses the float accessors.
		if (!PlayerPrefs.HasKey("xp_level"))
		{
			xp_level = 0;
			PlayerPrefs.SetInt("xp_level",xp_level);
		}
		else
		{
			xp_level = PlayerPrefs.GetInt("xp_level");
		}
		
		if (!PlayerPrefs.HasKey("xp_value"))
		{
			xp_value = 0;
			PlayerPrefs.SetFloat("xp_value",xp_value);
		}
		else
		{
			xp_value = PlayerPrefs.GetFloat("xp_value");
		}
		
		
		// ask tutorial 1 mode
		if (!PlayerPrefs.HasKey("level_2_butterTut"))	//butter
		{
			// First-mode tutorial flags are written as true only when absent, so a value changed
			// later is kept on every later launch.
			PlayerPrefsX.SetBool("level_2_butterTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_1_butterTut"))	//butter 
		{
			PlayerPrefsX.SetBool("mode_1_butterTut", true);
		}
		if (!PlayerPrefs.HasKey("level_6_jamTut"))	//jam
		{
			PlayerPrefsX.SetBool("level_6_jamTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_1_jamTut"))	//jam 
		{
			PlayerPrefsX.SetBool("mode_1_jamTut", true);
		}
		if (!PlayerPrefs.HasKey("level_8_PuddingTut"))	//pudding
		{
			PlayerPrefsX.SetBool("level_8_PuddingTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_1_PuddingTut"))	//pudding 
		{
			PlayerPrefsX.SetBool("mode_1_PuddingTut", true);
		}
		if (!PlayerPrefs.HasKey("level_11_CakeTut"))	//cake
		{
			PlayerPrefsX.SetBool("level_11_CakeTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_1_CakeTut"))	//cake 
		{
			PlayerPrefsX.SetBool("mode_1_CakeTut", true);
		}
		if (!PlayerPrefs.HasKey("level_16_SaladTut"))	//salad
		{
			PlayerPrefsX.SetBool("level_16_SaladTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_1_SaladTut"))	//Salad 
		{
			PlayerPrefsX.SetBool("mode_1_SaladTut", true);
		}
		if (!PlayerPrefs.HasKey("level_21_CookieTut"))	//cookie
		{
			PlayerPrefsX.SetBool("level_21_CookieTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_1_CookieTut"))	//cookie 
		{
			PlayerPrefsX.SetBool("mode_1_CookieTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_1_coffeeMachine"))	
		{
			PlayerPrefsX.SetBool("mode_1_coffeeMachine", true);
		}
		
		
		
		// ask tutorial mode 2
		if (!PlayerPrefs.HasKey("level_2_SausageTut"))	//Sausauge
		{
			// Second-mode tutorial flags follow the same rule. Keys are spelled exactly as written
			// here (Sas, Muffine, cokie), and any code reading them must use the same strings.
			PlayerPrefsX.SetBool("level_2_SausageTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_2_SasTut"))	//Sausauge
		{
			PlayerPrefsX.SetBool("mode_2_SasTut", true);
		}
		
		if (!PlayerPrefs.HasKey("level_5_VegTut"))	//Veg
		{
			PlayerPrefsX.SetBool("level_5_VegTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_2_VegTut"))	//Veg
		{
			PlayerPrefsX.SetBool("mode_2_VegTut", true);
		}
		
		if (!PlayerPrefs.HasKey("level_7_MuffinTut"))	//Muffine
		{
			PlayerPrefsX.SetBool("level_7_MuffinTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_2_MuffineTut"))	//Muffine
		{
			PlayerPrefsX.SetBool("mode_2_MuffineTut", true);
		}
		
		if (!PlayerPrefs.HasKey("level_10_CupCakeTut"))	//Cupcake
		{
			PlayerPrefsX.SetBool("level_10_CupCakeTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_2_CupCakeTut"))	//Cupcake
		{
			PlayerPrefsX.SetBool("mode_2_CupCakeTut", true);
		}
		
		if (!PlayerPrefs.HasKey("level_13_cokieTut"))	//Cookie
		{
			PlayerPrefsX.SetBool("level_13_cokieTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_2_CookieTut"))	//Cookie
		{
			PlayerPrefsX.SetBool("mode_2_CookieTut", true);
		}
		
		if (!PlayerPrefs.HasKey("level_17_ketchupTut"))	//Ketchup
		{
			PlayerPrefsX.SetBool("level_17_ketchupTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_2_ketchUpTut"))	//Ketchup
		{
			PlayerPrefsX.SetBool("mode_2_ketchUpTut", true);
		}
		
		if (!PlayerPrefs.HasKey("level_22_boiledEggTut"))	//Boiled Egg
		{
			PlayerPrefsX.SetBool("level_22_boiledEggTut", true);
		}
		if (!PlayerPrefs.HasKey("mode_2_boiledEggTut"))	//Boiled Egg
		{
			PlayerPrefsX.SetBool("mode_2_boiledEggTut", true);
		}
		
		if(!PlayerPrefs.HasKey("IsFirstBreadBurnTut"))
		{
			// Seeded true like the tutorial flags, unlike the mode-opening and completion flags
			// below, which start false.
			PlayerPrefsX.SetBool("IsFirstBreadBurnTut",true);
		}
		if(!PlayerPrefs.HasKey("LevelComplete_mode2Open"))
		{
			PlayerPrefsX.SetBool("LevelComplete_mode2Open",false);
		}
		if(!PlayerPrefs.HasKey("LevelComplete_mode3Open"))
		{
			PlayerPrefsX.SetBool("LevelComplete_mode3Open",false);
		}
		// Completion flags are seeded here only for modes 1 and 3.
		if(!PlayerPrefs.HasKey("mode1_completed"))
		{
			PlayerPrefsX.SetBool("mode1_completed",false);	
		}
		if(!PlayerPrefs.HasKey("mode3_completed"))
		{
			PlayerPrefsX.SetBool("mode3_completed",false);	
		}
		// Set true on the first run like the other tutorial flags.
		if(!PlayerPrefs.HasKey("mode1_butterApplyTut"))
		{
			PlayerPrefsX.SetBool("mode1_butterApplyTut",true);
		}
	}

    // Update is called once per frame
    void Update()
    {
		
	}
}
