/*
 * Builds main_home, the scene a new Session loads first. A legacy SoundController gets two audio
 * sources and the button sound. The home object carries several scripts, among them the daily
 * bonus controller, wired to the coin label, claim sprites and six day cards, and the coming-soon
 * controller with its prompt.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>main_home: the home screen with the daily bonus and the coming-soon mode.</summary>
	static void MainHome()
	{
		Engine();
		SoundAndCamera();
		GameObject legacy = Node("LegacySoundController");
		SoundController sc = legacy.Add<SoundController>();
		sc.audioSources = new[] { Node("LegacySoundController/source0").Add<AudioSource>(), Node("LegacySoundController/source1").Add<AudioSource>() };
		sc.btn_sound = Clip("btn_sound");

		GameObject home = Node("home");
		home.Add<setAllKeys_saladBar>();
		home.Add<manager>();
		home.Add<Achievements>();
		home.Add<home_new>();

		Daily_Bonus_Controller bonus = home.Add<Daily_Bonus_Controller>();
		bonus.homeCoinLbl = Label("UI Root/coins/total_coins").gameObject;
		bonus.ActiveClaim = Art("ActiveClaim");
		bonus.NotActiveClaim = Art("NotActiveClaim");
		bonus.dailyBonus = Node("UI Root/dailyBonus");
		// Days 1 to 6 each get a coins label, a Day_i sprite and that sprite's label.
		for (int i = 1; i <= 6; i++)
		{
			Label("UI Root/dailyBonus/prompt/Page_1/day" + i + "/coins");
			Node("UI Root/dailyBonus/prompt/Page_1/day" + i + "/Day_" + i).Add<UI2DSprite>();
			Label("UI Root/dailyBonus/prompt/Page_1/day" + i + "/Day_" + i + "/Label");
		}
		Node("UI Root/dailyBonus/prompt/cross_btn");

		comingSoonDayLeft coming = home.Add<comingSoonDayLeft>();
		coming.comingSoonPrompt = Node("UI Root/comingSoonPrompt");
		Node("UI Root/comingSoonPrompt/comingsoon").Add<Animator>();
		Node("UI Root/comingSoonPrompt/comingsoon/salad", false);
		Node("UI Root/comingSoonPrompt/comingsoon/bar", false);
		Label("UI Root/comingSoonPrompt/comingsoon/dayLeft", "", false);
	}
}
