using UnityEngine;

public static partial class Scenes
{
	/// <summary>levelScreen_saladbar: the salad bar's levels, its item prompts and the time and multiplier offers.</summary>
	static void LevelScreenSaladBar()
	{
		Engine();
		SoundAndCamera();
		InAppOffers();
	}

	/// <summary>The add-time and multiplier prompts of NewInApp.</summary>
	static void InAppOffers()
	{
		NewInApp offers = Node("UI Root/offers").Add<NewInApp>();
		offers.trans = Node("UI Root/offers/trans", false);
		foreach (string b in new[] { "3x_btn", "5x_btn", "10x_btn" }) Label("UI Root/offers/AddTimerPrompt/prompt2/" + b + "/Label");
		foreach (string b in new[] { "2x_btn", "3x_btn", "5x_btn", "10x_btn" }) Label("UI Root/offers/MultipliersPrompt/prompt2/" + b + "/Label");
	}
}
