/*
 * Checks the home screen's Google Play hooks through the object in MainPanelActivity.ctx, which
 * Device renews for each test. The tests read its signedIn, unlocked, steps, scores, shownList and
 * savedGames members. Date tests move saved DateTime values back with DaysPass and reload
 * main_home so the scene reads them again. Buttons are pressed through "gui" commands with their
 * labels.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class GooglePlayTests : Device
{
	/// <summary>
	/// The banner is already showing after the first load. A one-day gap since installation_date
	/// sets the streak to 1, and a same-day reload keeps it. A further two-day gap resets it to 0.
	/// </summary>
	[Fact]
	public void Login_streak_rises_by_one_day_and_resets_after_a_gap()
	{
		Assert.NotNull(BannerView.onScreen);
		DaysPass("installation_date", 1);
		Run("scene main_home");
		Assert.Equal(1, PlayerPrefs.GetInt("rowDayCount"));
		Run("scene main_home");
		Assert.Equal(1, PlayerPrefs.GetInt("rowDayCount"));
		DaysPass("installation_date", 2);
		Run("scene main_home");
		Assert.Equal(0, PlayerPrefs.GetInt("rowDayCount"));
	}

	/// <summary>
	/// Thirty days after install, nothing is reported because isTestingId is unset. After setting
	/// it and moving the date 70 more days (100 in total), the celebration achievement is reported
	/// and gameDayCount reads 100.
	/// </summary>
	[Fact]
	public void Thirty_days_after_install_report_the_celebration_and_a_hundred_pin_the_day_count()
	{
		DaysPass("GameInstalled_date", 30);
		Run("scene main_home");
		Assert.Empty(GooglePlay.unlocked);
		PlayerPrefsX.SetBool("isTestingId", true);
		DaysPass("GameInstalled_date", 70);
		Run("scene main_home");
		Assert.Contains("achievement_celebration_time.", GooglePlay.unlocked);
		Assert.Equal(100, PlayerPrefs.GetInt("gameDayCount"));
	}

	/// <summary>
	/// Without a testing id, the counter of 10 is kept and nothing is reported. With one, the
	/// counter becomes one step on the loss achievement and is reset to 0.
	/// </summary>
	[Fact]
	public void Achievements_report_counters_past_their_threshold_only_for_testing_ids()
	{
		PlayerPrefs.SetInt("loss_customerCount", 10);
		PlayerPrefsX.SetBool("firstTymCompleteLevel", true);
		Run("scene main_home");
		Assert.Empty(GooglePlay.unlocked);
		Assert.Equal(10, PlayerPrefs.GetInt("loss_customerCount"));
		PlayerPrefsX.SetBool("isTestingId", true);
		Run("scene main_home");
		Assert.Equal(1, GooglePlay.steps["ACHIEVEMENT_ID_LOSS_CUSTOMERS"]);
		Assert.Equal(0, PlayerPrefs.GetInt("loss_customerCount"));
		Assert.Contains("achievement_first_level", GooglePlay.unlocked);
	}

	/// <summary>
	/// Submitting before sign-in records no score. The score button signs in but shows no list. The
	/// achievement button then shows the list, and the other buttons raise ShowHighestScore from 10
	/// to 110, submit it once and report two achievements.
	/// </summary>
	[Fact]
	public void Buttons_sign_in_before_opening_lists_and_submit_the_raised_score()
	{
		Run("gui submit_score");
		Assert.Empty(GooglePlay.scores);
		Run("gui score");
		Assert.True(GooglePlay.signedIn);
		Assert.Null(GooglePlay.shownList);
		Run("gui achivement", "gui submit_score", "gui sub_ach", "gui inc");
		Assert.Equal("achievements", GooglePlay.shownList);
		Assert.Equal(110, PlayerPrefs.GetInt("ShowHighestScore"));
		Assert.Equal(110, GooglePlay.scores.Single().Value);
		Assert.Contains("achievement_perfect_santorini_island", GooglePlay.unlocked);
		Assert.Equal(3, GooglePlay.steps["achievement_reach_level_50"]);
	}

	/// <summary>
	/// Saving writes the marker-wrapped score to GameData.txt and to BreakfastTest in the cloud. A
	/// load applies the cloud value only after about three seconds: 10 at 2.5 s, then 250 at 3.1 s,
	/// with the file rewritten. Text with no #end# still loads 300.
	/// </summary>
	[Fact]
	public void Game_save_goes_to_the_cloud_and_a_load_writes_it_back_three_seconds_later()
	{
		Run("gui \"game save\"");
		Assert.Equal("#SaveScore#\n10\n#end#\n", File.ReadAllText(DataFile("GameData.txt")));
		Assert.Equal("#SaveScore#\n10\n#end#\n", GooglePlay.savedGames["BreakfastTest"]);
		GooglePlay.savedGames["BreakfastTest"] = "#SaveScore#\n250\n#end#\n";
		Run("gui \"game load\"", "wait 2.5");
		Assert.Equal(10, PlayerPrefs.GetInt("ShowHighestScore"));
		Run("wait 0.6");
		Assert.Equal(250, PlayerPrefs.GetInt("ShowHighestScore"));
		Assert.Contains("250", File.ReadAllText(DataFile("GameData.txt")));
		GooglePlay.savedGames["BreakfastTest"] = "#SaveScore#\n300\n";
		Run("gui \"game load\"", "wait 3.1");
		Assert.Equal(300, PlayerPrefs.GetInt("ShowHighestScore"));
	}

	/// <summary>
	/// Cloud text without #SaveScore# leaves both the score and the local file unchanged.
	/// </summary>
	[Fact]
	public void A_cloud_text_without_the_save_marker_changes_nothing()
	{
		Run("gui \"game save\"");
		GooglePlay.savedGames["BreakfastTest"] = "garbage 99";
		Run("gui \"game load\"", "wait 3.5");
		Assert.Equal(10, PlayerPrefs.GetInt("ShowHighestScore"));
		Assert.DoesNotContain("garbage", File.ReadAllText(DataFile("GameData.txt")));
	}

	/// <summary>
	/// submitScore posts to the "Best Score" board. The save coroutine has not saved right after
	/// StartCoroutine, and one 0.1 s wait later the cloud copy holds 77.
	/// </summary>
	[Fact]
	public void Level_services_reach_google_play_and_save_through_the_engine()
	{
		LeaderboardScript_New lsn = Script<LeaderboardScript_New>("Engine");
		lsn.submitScore(120);
		Assert.Equal("Best Score", GooglePlay.scores.Single().Key);
		PlayerPrefs.SetInt("ShowHighestScore", 77);
		lsn.StartCoroutine(lsn.MakeScreenshotAndSaveGameData());
		Assert.False(GooglePlay.savedGames.ContainsKey("BreakfastTest"));
		Run("wait 0.1");
		Assert.Contains("77", GooglePlay.savedGames["BreakfastTest"]);
	}
}
