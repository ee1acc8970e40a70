/*
 * Checks the level select screen: the saved unlock and star arrays on first run, level buttons
 * that open or ignore a level, the buy panel's item and machine purchases against Total_Cash, and
 * the coin pack prompt. Each test sets PlayerPrefs first, then loads the scene and sends messages
 * to its objects by name.
 */
using UnityEngine;
using Xunit;

public class LevelScreenTests : Device
{
	[Fact]
	public void First_run_opens_level_one_with_no_stars()
	{
		Assert.Equal(60, PlayerPrefsX.GetIntArray("Level_no_arraySaladBar").Length);
		// Sixty levels are stored, only level 1 is open, and every star count is zero.
		Assert.Equal(new[] { 1, 0 }, PlayerPrefsX.GetIntArray("Level_no_arraySaladBar")[0..2]);
		Assert.Equal(new int[60], PlayerPrefsX.GetIntArray("Level_star_arraySaladBar"));
	}

	[Fact]
	public void Open_level_starts_and_locked_level_does_nothing()
	{
		// Level 2 is still locked, so its button leaves the scene as it is.
		Run("scene levelScreen_saladbar", "send levels level_btn level_2");
		Assert.Equal("levelScreen_saladbar", Application.loadedLevelName);
		Run("send levels level_btn level_1");
		Assert.Equal("saladBar_gameplay", Application.loadedLevelName);
		Assert.Equal(1, level_saladBar.selected_level);
	}

	[Fact]
	public void Gated_level_opens_its_item_prompt_and_buying_it_starts_the_level()
	{
		// Four levels are open, and level 4 needs the salad item, which costs 500. With 400 coins
		// only the no coin prompt opens; with 600 the item is bought, 100 is left and level 4
		// starts.
		PlayerPrefsX.SetIntArray("Level_no_arraySaladBar", new[] { 1, 1, 1, 1 });
		PlayerPrefs.SetInt("Total_Cash", 400);
		Run("scene levelScreen_saladbar", "send levels level_btn level_4", "wait 0.1");
		Assert.True(On("prompt_level4") && On("prompt_trans"));
		Run("send level_buy_panel buy_salad");
		Assert.True(On("prompt_nocoin"));
		Assert.False(PlayerPrefsX.GetBool("isSalad_Bought_saladBar"));
		PlayerPrefs.SetInt("Total_Cash", 600);
		Run("send level_buy_panel buy_salad", "wait 0.1");
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Cash"));
		Assert.True(PlayerPrefsX.GetBool("isSalad_Bought_saladBar"));
		Assert.Equal("saladBar_gameplay", Application.loadedLevelName);
		Assert.Equal(4, level_saladBar.selected_level);
	}

	[Fact]
	public void Machine_prompts_charge_without_reloading_and_close()
	{
		PlayerPrefs.SetInt("Total_Cash", 5000);
		Run("scene levelScreen_saladbar", "send level_buy_panel buy_hotTeaMachine", "send level_buy_panel buy_fryMachine");
		// The two machines together take 3500 of the 5000, and the panel's coin label follows
		// without a reload.
		Assert.Equal(1500, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("1500", Text("level_buy_panel/total_coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("hotTeaCount_saladBar"));
		Assert.Equal(1, PlayerPrefs.GetInt("frenchFryCount_saladBar"));
		// Two taps on candy 1 leave its count at 17. After the scene reloads, the next tap opens
		// the no coin prompt.
		Run("send level_buy_panel buy_candy1", "send level_buy_panel buy_candy1", "wait 0.1");
		Assert.Equal(17, PlayerPrefs.GetInt("isCandy1_count_saladBar"));
		Run("scene levelScreen_saladbar", "send level_buy_panel buy_candy1");
		Assert.True(On("prompt_nocoin"));
		Run("send level_buy_panel closeprompt");
		Assert.False(On("prompt_nocoin") || On("prompt_trans"));
	}

	[Fact]
	public void Coin_packs_show_their_prices_and_escape_goes_home()
	{
		Run("scene levelScreen_saladbar", "send level_buy_panel buy_CoinsInAppStore");
		Assert.True(On("BuyCoins"));
		// Pack 6's label shows GooglePrice index 5, and escape from this screen loads main_home.
		Assert.Equal(StoreManagerScript.GooglePrice[5], Text("InApp6/buy_btn/Label"));
		Run("key escape");
		Assert.Equal("main_home", Application.loadedLevelName);
	}
}
