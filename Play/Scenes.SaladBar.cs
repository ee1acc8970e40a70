using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>levelScreen_saladbar: the salad bar's levels, its item prompts and the time and multiplier offers.</summary>
	static void LevelScreenSaladBar()
	{
		Engine();
		SoundAndCamera();
		InAppOffers();
		LevelPrompts();
		level_saladBar levels = Node("UI Root/levels").Add<level_saladBar>();
		for (int i = 1; i <= 60; i++) Node("UI Root/levels/Grid/level_" + i);
	}

	/// <summary>level_buy_panel: the item prompts of gated levels, the no-coin prompt and the coin packs.</summary>
	static void LevelPrompts()
	{
		showLevelPrompt_saladBar slp = Node("UI Root/level_buy_panel").Add<showLevelPrompt_saladBar>();
		foreach (var field in typeof(showLevelPrompt_saladBar).GetFields().Where(f => f.FieldType == typeof(UIPanel)))
			field.SetValue(slp, Node("UI Root/level_buy_panel/" + field.Name, false).Add<UIPanel>());
		for (int i = 1; i <= 6; i++) Label("UI Root/level_buy_panel/BuyCoins/Page_1/InApp" + i + "/buy_btn/Label");
		slp.total_coins = Label("UI Root/level_buy_panel/total_coins").gameObject;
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
