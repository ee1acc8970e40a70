using UnityEngine;
using System;

/// <summary>
/// The salad bar's level screen. selected_level is the level being played.
/// </summary>
public class level_saladBar : MonoBehaviour {

	public static int selected_level;

	/// <summary>
	/// A level button sends this with itself; its name ends with the level number after "_", as
	/// "level_12". An open level starts, or opens the purchase prompt of the item it needs, as the
	/// next button does; a locked level does nothing.
	/// </summary>
	void level_btn(GameObject btn)
	{
		selected_level = Convert.ToInt32(btn.name.Split('_')[1]);
		loadLevels_saladBar.chkLevel(GameObject.Find("level_buy_panel").GetComponent<showLevelPrompt_saladBar>());
	}
}
