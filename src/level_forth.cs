using UnityEngine;
using System;

/// <summary>
/// The second mode's level screen. selected_level is the level being played. The mode's first-run
/// defaults are written here, each only when its key is missing.
/// </summary>
public class level_forth : MonoBehaviour {

	public static int selected_level;

	void Awake ()
	{
		// The 60 levels: only level 1 is open, and no level has stars yet.
		if (!PlayerPrefs.HasKey ("Level_no_array_forth")) {
			levelstardata_forth.Level_no_array_forth = new int[60];
			levelstardata_forth.Level_no_array_forth [0] = 1;
			PlayerPrefsX.SetIntArray ("Level_no_array_forth", levelstardata_forth.Level_no_array_forth);
		}
		if (!PlayerPrefs.HasKey ("Level_star_array_forth")) {
			levelstardata_forth.Level_star_array_forth = new int[60];
			PlayerPrefsX.SetIntArray ("Level_star_array_forth", levelstardata_forth.Level_star_array_forth);
		}
		// One pot, one drink machine and one plate come with the mode.
		if (!PlayerPrefs.HasKey ("potCount_forth")) {
			PlayerPrefs.SetInt ("potCount_forth", 1);
		}
		if (!PlayerPrefs.HasKey ("tea_count_forth")) {
			PlayerPrefs.SetInt ("tea_count_forth", 1);
		}
		if (!PlayerPrefs.HasKey ("plateCount_forth")) {
			PlayerPrefs.SetInt ("plateCount_forth", 1);
		}
	}

	/// <summary>
	/// A level button sends this with itself; its name ends with the level number after "_", as
	/// "level_12". An open level starts; a locked level does nothing.
	/// </summary>
	void level_btn(GameObject btn)
	{
		int level = Convert.ToInt32(btn.name.Split('_')[1]);
		levelstardata_forth.Level_no_array_forth = PlayerPrefsX.GetIntArray("Level_no_array_forth");
		if (levelstardata_forth.Level_no_array_forth[level - 1] != 0)
		{
			selected_level = level;
			Application.LoadLevel("forth_gameplay");
		}
	}
}
