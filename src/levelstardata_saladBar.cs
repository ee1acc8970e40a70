/// <summary>
/// The salad bar's 60 levels as saved: Level_no_arraySaladBar holds 1 for each open level (index
/// level-1) and Level_star_arraySaladBar its best stars. setAllKeys_saladBar creates both on the
/// first run.
/// </summary>
public class levelstardata_saladBar {
	public static int[] Level_no_arraySaladBar;
	public static int[] Level_star_arraySaladBar;
}
