/*
 * Tests the main_home scene of a fresh install: the first-run PlayerPrefs defaults, the daily
 * bonus calendar, the coming-soon countdown, how sound effects are routed, and the camera fit.
 * Each test starts in main_home, edits saved values and reloads the scene with "scene main_home"
 * so its start-up code reads them again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HomeTests : Device
{
	/// <summary>
	/// The first load writes Total_Cash 1000 and prints it to Session's output. A saved 42 survives
	/// a reload and reaches manager.totalCash.
	/// </summary>
	[Fact]
	public void Manager_writes_defaults_once_and_reads_saved_values_back()
	{
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Contains("prefs Total_Cash = 1000", output.ToString());
		Assert.True(PlayerPrefs.HasKey("earning_2x") && PlayerPrefs.HasKey("isRateus") && PlayerPrefs.HasKey("xp_value"));
		PlayerPrefs.SetInt("Total_Cash", 42);
		Run("scene main_home");
		Assert.Equal(42, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(42, manager.totalCash);
	}

	/// <summary>
	/// Defaults fill only missing keys: an edited tea count stays 3, while a deleted plate count
	/// comes back as 1.
	/// </summary>
	[Fact]
	public void Salad_bar_defaults_are_written_only_where_missing()
	{
		Assert.Equal(1, PlayerPrefs.GetInt("stoveCount_saladBar"));
		Assert.Equal(8, PlayerPrefs.GetInt("stoveMakingTime_saladBar"));
		Assert.True(PlayerPrefsX.GetBool("isTutorialActive"));
		PlayerPrefs.SetInt("teaCount_saladBar", 3);
		PlayerPrefs.DeleteKey("plateCount_saladBar");
		Run("scene main_home");
		Assert.Equal(3, PlayerPrefs.GetInt("teaCount_saladBar"));
		Assert.Equal(1, PlayerPrefs.GetInt("plateCount_saladBar"));
	}

	/// <summary>
	/// The first day only stamps CurDate3 and keeps the window hidden. A day later, only day 1 is
	/// tagged Claim. Day 2 pays nothing, and day 1 pays 500 (1000 to 1500). DayStatus then marks
	/// day 1 as 2 and day 2 as 1, DayNo becomes 2, and a same-day reload keeps the window closed.
	/// </summary>
	[Fact]
	public void Daily_bonus_stamps_the_first_day_then_pays_the_claim_next_day()
	{
		Assert.False(On("dailyBonus"));
		Assert.True(PlayerPrefs.HasKey("CurDate3"));
		DaysPass("CurDate3", 1);
		Run("scene main_home");
		Assert.True(On("dailyBonus"));
		Assert.Equal("Claim", Text("Page_1/day1/Day_1/Label"));
		Assert.Equal(new[] { "Claim", "Deactivate", "Deactivate", "Deactivate", "Deactivate", "Deactivate" },
			Enumerable.Range(1, 6).Select(i => Obj("Page_1/day" + i + "/Day_" + i).tag));
		Run("send home DailyBonus Page_1/day2/Day_2");
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Cash"));
		Run("send home DailyBonus Page_1/day1/Day_1");
		Assert.Equal(1500, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("1500", Text("coins/total_coins"));
		Assert.Equal("Claimed", Text("Page_1/day1/Day_1/Label"));
		Assert.Equal(2, PlayerPrefs.GetInt("DayNo"));
		Assert.Equal(new[] { 2, 1, 0, 0, 0, 0 }, PlayerPrefsX.GetIntArray("DayStatus"));
		Run("send home dailyBonusCrossBtn");
		Assert.False(On("dailyBonus"));
		Run("scene main_home");
		Assert.False(On("dailyBonus"));
	}

	/// <summary>
	/// A two-day gap resets DayNo to 1 and DayStatus to day one claimable, and day one still pays
	/// 500.
	/// </summary>
	[Fact]
	public void Daily_bonus_restarts_at_day_one_after_a_missed_day()
	{
		PlayerPrefs.SetInt("DayNo", 3);
		PlayerPrefsX.SetIntArray("DayStatus", new[] { 2, 2, 1, 0, 0, 0 });
		DaysPass("CurDate3", 2);
		Run("scene main_home");
		Assert.Equal(1, PlayerPrefs.GetInt("DayNo"));
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0 }, PlayerPrefsX.GetIntArray("DayStatus"));
		Run("send home DailyBonus Page_1/day1/Day_1");
		Assert.Equal(1500, PlayerPrefs.GetInt("Total_Cash"));
	}

	/// <summary>
	/// Three days after UpdateDate2 the label reads 17, so the countdown spans 20 days. Exiting
	/// hides both the prompt and the label within 0.4 s.
	/// </summary>
	[Fact]
	public void Coming_soon_counts_days_down_and_closes()
	{
		DaysPass("UpdateDate2", 3);
		Run("scene main_home", "send home mode4_btn", "wait 1.1");
		Assert.Equal("17 DAYS LEFT", Text("comingsoon/dayLeft"));
		Run("send home comingExitBtn", "wait 0.4");
		Assert.False(On("comingSoonPrompt"));
		Assert.False(Obj("comingsoon/dayLeft").activeSelf);
	}

	/// <summary>
	/// btnclick lands on source0 and popUpin on source1. After a one-second wait with background
	/// sound off, coinCollect plays nowhere. The finally block restores the static flag for later
	/// tests.
	/// </summary>
	[Fact]
	public void Effects_take_the_first_free_source_and_stop_when_sound_is_off()
	{
		NewSoundController.Static.Play_btnclick();
		NewSoundController.Static.Play_popUpin();
		Assert.Equal("btnclick", Script<AudioSource>("SoundController/source0").played.Single().name);
		Assert.Equal("popUpin", Script<AudioSource>("SoundController/source1").played.Single().name);
		Assert.True(Script<AudioSource>("bgMusic").isPlaying);
		gamelogic_engine.isBGSound = false;
		try { Run("wait 1"); NewSoundController.Static.Play_coinCollect(); }
		finally { gamelogic_engine.isBGSound = true; }
		Assert.Single(Script<AudioSource>("SoundController/source0").played);
	}

	/// <summary>
	/// The main camera's orthographic size is 5.4 to three decimal places.
	/// </summary>
	[Fact]
	public void Camera_fits_the_background_sprite()
	{
		Assert.Equal(5.4f, Script<Camera>("Main Camera").orthographicSize, 3);
	}
}
